/*
 * Thin layer between LicUtil and the WCF proxy held in Common.m_objCloudLicenceServiceClient. The
 * constructor runs Common.init, which creates a fresh proxy and sets the process-wide certificate
 * callback; each method then forwards its arguments to one proxy operation. Any exception is
 * logged with timestamp, class, method, stack trace and message, then turned into a fallback
 * result. The exception may be a service fault, a communication error or a null proxy left by a
 * failed init. The fallback is null or false, or for the registration check an empty
 * Registereduserparam. Only CheckifUserIsragisteredornot changes an argument before sending it.
 */
using TORTEZA.MailExaminerCommon;
using System;
using System.Collections.Generic;
using LicenceFramwork.CloudLicenceServiceClient;

namespace LicenceFramwork
{
    public class ServiceManager
    {
        /// <summary>
        /// Common.init swallows its own exceptions; this catch also covers a
        /// TypeInitializationException thrown while Common's static fields are first set up.
        /// </summary>
        public ServiceManager()
        {
            try
            {
                Common.init();
            }
            catch (Exception)
            { }
        }

        public CloudLicenceParam ValidateClient(string p_ClienID, string P_ClientEmailID)
        {
            try
            {
                // A WCF channel that faults on one call keeps failing on later calls; constructing
                // a new ServiceManager rebuilds the proxy through Common.init.
                return Common.m_objCloudLicenceServiceClient.ValidateLicence(p_ClienID, P_ClientEmailID);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> ValidateClient() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }

        public CloudLicenceParam Ragisternewuser(string[] p_userlist,string p_customerid)
        {
            try
            {
                // Registers a batch of users through the service's AddUserList; null means the
                // call failed or the service returned null.
                return Common.m_objCloudLicenceServiceClient.AddUserList(p_userlist, p_customerid);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> Ragisternewuser() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }

        public bool ChangeStatus(string[] p_userlist,string p_customerID)
        {
            try
            {
                // false means either that the service declined the change or that the call failed.
                return Common.m_objCloudLicenceServiceClient.ChangeStatusOfRagisteredUser(p_userlist, p_customerID);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> ChangeStatus() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return false;
            }
        }

        public Registereduserparam CheckifUserIsragisteredornot(string p_mailid, int p_productID)
        {
            // Preset so an exception returns an empty object rather than null.
            Registereduserparam objCloudLicenceParam = new Registereduserparam();
            try
            {
                // The email is lowercased with the current culture before sending; a null p_mailid
                // throws here and is logged like a service error.
                objCloudLicenceParam = Common.m_objCloudLicenceServiceClient.CheckifUserIsragisteredornot(p_mailid.ToLower(), p_productID);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> CheckifUserIsragisteredornot() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
            }
            return objCloudLicenceParam;
        }

        public Registereduserparam[] Replaceragistereduser(string P_customerId, Dictionary<string, string> P_userdict)
        {
            try
            {
                // The dictionary is sent as given; null is returned on failure.
                return Common.m_objCloudLicenceServiceClient.Replaceragistereduser(P_customerId, P_userdict);

            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> Replaceragistereduser() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }

        public bool AddnewClient(TORTEZA.MailExaminerCommon.CloudLicenceParam p_ClientInfo)
        {
            try
            {
                return Common.m_objCloudLicenceServiceClient.AddnewClient(p_ClientInfo);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> AddnewClient() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return false;
            }
        }

        public TORTEZA.MailExaminerCommon.CloudLicenceParam SearchClient(string p_Searchstring, bool ISemailID)
        {
            try
            {
                return Common.m_objCloudLicenceServiceClient.SearchClient(p_Searchstring, ISemailID);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> SearchClient() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }

        public bool EditClientInfo(TORTEZA.MailExaminerCommon.CloudLicenceParam p_param)
        {
            try
            {
                return Common.m_objCloudLicenceServiceClient.EditClientInfo(p_param);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> EditClientInfo() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return false;
            }
        }

        public bool UpdateLicCount(string p_clientlic,string p_Orderid)
        {
            try
            {
                // The service operation is named Editliccount; the arguments keep their order.
                return Common.m_objCloudLicenceServiceClient.Editliccount(p_clientlic,p_Orderid);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> UpdateLicCount() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return false;
            }
        }

        public bool RagisterUpdateUrl(int p_productid,string p_updateurl)
        {
            try
            {
                return Common.m_objCloudLicenceServiceClient.RagisterUpdateUrl(p_productid, p_updateurl);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> RagisterUpdateUrl() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return false;
            }
        }

        public Dictionary<string, int> GetProductList()
        {
            try
            {
                // null on failure; an empty dictionary can only come from the service itself.
                return Common.m_objCloudLicenceServiceClient.GetProductList();
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " ServiceManager -> GetProductList() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }
      
    }
}
