namespace LicenceFramwork.CloudLicenceServiceClient
{
    using TORTEZA.MailExaminerCommon;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.ServiceModel;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class CloudLicenceServiceClient : ClientBase<ICloudLicenceService>, ICloudLicenceService
    {
        public CloudLicenceServiceClient()
        {
        }
        public CloudLicenceServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }
        public CloudLicenceServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }
        public CloudLicenceServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }
        public CloudLicenceServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }
        public TORTEZA.MailExaminerCommon.CloudLicenceParam ValidateLicence(string P_CustomerID, string p_CustEmailID)
        {
            return base.Channel.ValidateLicence(P_CustomerID, p_CustEmailID);
        }
        public TORTEZA.MailExaminerCommon.CloudLicenceParam AddUserList(string[] P_userlist, string P_CustomerID)
        {
            return base.Channel.AddUserList(P_userlist, P_CustomerID);
        }
        public bool ChangeStatusOfRagisteredUser(string[] P_UserID, string P_customerId)
        {
            return base.Channel.ChangeStatusOfRagisteredUser(P_UserID, P_customerId);
        }
        public Registereduserparam CheckifUserIsragisteredornot(string P_UserID, int p_productID)
        {
            return base.Channel.CheckifUserIsragisteredornot(P_UserID, p_productID);
        }
        public bool AddnewClient(TORTEZA.MailExaminerCommon.CloudLicenceParam p_ClientInfo)
        {
            return base.Channel.AddnewClient(p_ClientInfo);
        }
        public TORTEZA.MailExaminerCommon.CloudLicenceParam SearchClient(string p_Searchstring, bool ISemailID)
        {
            return base.Channel.SearchClient(p_Searchstring, ISemailID);
        }
        public bool EditClientInfo(TORTEZA.MailExaminerCommon.CloudLicenceParam p_param)
        {
            return base.Channel.EditClientInfo(p_param);
        }
        public Registereduserparam[] Replaceragistereduser(string P_customerId, Dictionary<string, string> P_userdict)
        {
            return base.Channel.Replaceragistereduser(P_customerId, P_userdict);
        }
        public bool Editliccount(string p_userlic, string p_orderid)
        {
            return base.Channel.Editliccount(p_userlic, p_orderid);
        }
        public bool RagisterUpdateUrl(int p_productid, string p_updateurl)
        {
            return base.Channel.RagisterUpdateUrl(p_productid, p_updateurl);
        }

        public Dictionary<string, int> GetProductList()
        {
            return base.Channel.GetProductList();
        }
    }
}
