namespace LicenceFramwork.CloudLicenceServiceClient
{
    using TORTEZA.MailExaminerCommon;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// The cloud licence service's contract, as CloudLicenceServiceClient calls it (the actions come from the names).
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(ConfigurationName = "CloudLicenceServiceClient.ICloudLicenceService")]
    public interface ICloudLicenceService
    {
        [OperationContract]
        CloudLicenceParam ValidateLicence(string P_CustomerID, string p_CustEmailID);
        [OperationContract]
        CloudLicenceParam AddUserList(string[] P_userlist, string P_CustomerID);
        [OperationContract]
        bool ChangeStatusOfRagisteredUser(string[] P_UserID, string P_customerId);
        [OperationContract]
        Registereduserparam CheckifUserIsragisteredornot(string P_UserID, int p_productID);
        [OperationContract]
        bool AddnewClient(CloudLicenceParam p_ClientInfo);
        [OperationContract]
        CloudLicenceParam SearchClient(string p_Searchstring, bool ISemailID);
        [OperationContract]
        bool EditClientInfo(CloudLicenceParam p_param);
        [OperationContract]
        Registereduserparam[] Replaceragistereduser(string P_customerId, Dictionary<string, string> P_userdict);
        [OperationContract]
        bool Editliccount(string p_userlic, string p_orderid);
        [OperationContract]
        bool RagisterUpdateUrl(int p_productid, string p_updateurl);
        [OperationContract]
        Dictionary<string, int> GetProductList();
    }
}
