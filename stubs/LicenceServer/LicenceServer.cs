// Stand-in for the cloud licence service (the WCF service behind ICloudLicenceService that LicUtil calls),
// which cannot be had here. It hosts the contract on 127.0.0.1 with BasicHttpBinding and refuses every call
// with a fault: no customer ID, key, setting or date makes it accept.
// Run: mono LicenceServer.exe [port]   (default 18733; serves http://127.0.0.1:<port>/CloudLicenceService)
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using LicenceFramwork.CloudLicenceServiceClient;
using TORTEZA.MailExaminerCommon;

namespace LicenceServer
{
    // IncludeExceptionDetailInFaults: Mono's dispatcher otherwise sends every fault as "internal error", losing the refusal text.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class RefusingLicenceService : ICloudLicenceService
    {
        private const string Refusal = "The licence service refuses the request: ";

        private static FaultException Refuse(string p_strOperation)
        {
            Console.WriteLine("refused " + p_strOperation);
            return new FaultException(Refusal + p_strOperation);
        }

        public CloudLicenceParam ValidateLicence(string P_CustomerID, string p_CustEmailID) { throw Refuse("ValidateLicence"); }
        public CloudLicenceParam AddUserList(string[] P_userlist, string P_CustomerID) { throw Refuse("AddUserList"); }
        public bool ChangeStatusOfRagisteredUser(string[] P_UserID, string P_customerId) { throw Refuse("ChangeStatusOfRagisteredUser"); }
        public Registereduserparam CheckifUserIsragisteredornot(string P_UserID, int p_productID) { throw Refuse("CheckifUserIsragisteredornot"); }
        public bool AddnewClient(CloudLicenceParam p_ClientInfo) { throw Refuse("AddnewClient"); }
        public CloudLicenceParam SearchClient(string p_Searchstring, bool ISemailID) { throw Refuse("SearchClient"); }
        public bool EditClientInfo(CloudLicenceParam p_param) { throw Refuse("EditClientInfo"); }
        public Registereduserparam[] Replaceragistereduser(string P_customerId, Dictionary<string, string> P_userdict) { throw Refuse("Replaceragistereduser"); }
        public bool Editliccount(string p_userlic, string p_orderid) { throw Refuse("Editliccount"); }
        public bool RagisterUpdateUrl(int p_productid, string p_updateurl) { throw Refuse("RagisterUpdateUrl"); }
        public Dictionary<string, int> GetProductList() { throw Refuse("GetProductList"); }
    }

    internal static class Program
    {
        private static int Main(string[] p_args)
        {
            int iPort = p_args.Length > 0 ? int.Parse(p_args[0]) : 18733;
            Uri objAddress = new Uri("http://127.0.0.1:" + iPort + "/CloudLicenceService");
            ServiceHost objHost = new ServiceHost(new RefusingLicenceService(), objAddress);
            objHost.AddServiceEndpoint(typeof(ICloudLicenceService), new BasicHttpBinding(), "");
            objHost.Open();
            Console.WriteLine("LicenceServer listening on " + objAddress);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
