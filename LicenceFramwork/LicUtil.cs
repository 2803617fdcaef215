/*
 * Public entry point of the licence framework. Each method forwards to a ServiceManager, which
 * calls the cloud licence service proxy held in Common. Every call is wrapped in a catch that logs
 * a timestamp, class and method name, then returns a fallback: null, false, an empty
 * Registereduserparam or an empty ID string. Callers therefore test the result rather than catch
 * exceptions. Because ServiceManager already catches service failures, the catches here mostly see
 * exceptions raised in this class, such as lowercasing a null email.
 */
using TORTEZA.MailExaminerCommon;
using System;
using System.Collections.Generic;
using LicenceFramwork.CloudLicenceServiceClient;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace LicenceFramwork
{
    public class LicUtil
    {
        /// <summary>
        /// Created once per LicUtil; all service calls go through it.
        /// </summary>
        ServiceManager m_objservermanager;

        /// <summary>
        /// Building a LicUtil replaces the static proxy in Common, which also affects every other
        /// LicUtil or ServiceManager in the process.
        /// </summary>
        public LicUtil()
        {
            m_objservermanager = null;
            init();
        }

        private void init()
        {
            m_objservermanager = new ServiceManager();
        }

        /// <summary>
        /// Returns "orderID,email" from the last record in the local XML file, or "" when none can
        /// be read; Common.GetIDFromXml already logs its own failures.
        /// </summary>
        public string getID()
        {
            string ID = "";
            try
            {
                ID = Common.GetIDFromXml();
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> getID() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
            }
            return ID;
        }

        public Registereduserparam CheckifUserIsragisteredornot(string P_mailid, int p_productID)
        {
            // Preset so a failure returns an empty object instead of null; a null reply from the
            // service still comes through as null.
            Registereduserparam objParam = new Registereduserparam();
            try
            {
                objParam = m_objservermanager.CheckifUserIsragisteredornot(P_mailid, p_productID);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> CheckifUserIsragisteredornot() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
            }
            return objParam;
        }

        public CloudLicenceParam ValidateClient(string p_ClienID, string P_ClientEmailID)
        {
            try
            {
                // Only the email is lowercased here, using the current culture; a null email
                // throws NullReferenceException, which is logged and becomes a null result.
                return m_objservermanager.ValidateClient(p_ClienID, P_ClientEmailID.ToLower());
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> ValidateClient() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }

        /// <summary>
        /// Sends the user list to the service's AddUserList operation for the given customer; null
        /// means the call failed or the service itself returned null.
        /// </summary>
        public CloudLicenceParam Ragisternewuser(string[] p_userlist,string p_customerID)
        {
            try
            {
                return m_objservermanager.Ragisternewuser(p_userlist, p_customerID);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> Ragisternewuser() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }

        /// <summary>
        /// The dictionary is passed through unchanged; null is returned on any failure.
        /// </summary>
        public Registereduserparam[] Replaceragistereduser(string P_customerId, Dictionary<string, string> P_userdict)
        {
            try
            {
                return m_objservermanager.Replaceragistereduser(P_customerId, P_userdict);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> Replaceragistereduser() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }

        /// <summary>
        /// false covers both a refusal from the service and a failed call, so callers cannot tell
        /// the two apart from the result.
        /// </summary>
        public bool AddnewClient(TORTEZA.MailExaminerCommon.CloudLicenceParam p_ClientInfo)
        {
            try
            {
                return m_objservermanager.AddnewClient(p_ClientInfo);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> AddnewClient() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return false;
            }
        }

        /// <summary>
        /// ISemailID is passed through unchanged, and the search string is not lowercased here,
        /// unlike the email in ValidateClient.
        /// </summary>
        public TORTEZA.MailExaminerCommon.CloudLicenceParam SearchClient(string p_Searchstring, bool ISemailID)
        {
            try
            {
                return m_objservermanager.SearchClient(p_Searchstring, ISemailID);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> SearchClient() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }

        public bool EditClientInfo(TORTEZA.MailExaminerCommon.CloudLicenceParam p_param)
        {
            try
            {
                return m_objservermanager.EditClientInfo(p_param);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> EditClientInfo() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return false;
            }
        }

        /// <summary>
        /// p_OrderID becomes the orderID attribute and p_EmailID the element text, which getID
        /// later returns in that order, joined by a comma.
        /// </summary>
        public void WriteIDtoXML(string p_OrderID, string p_EmailID)
        {
            try
            {
                Common.WriteIDtoXML(p_OrderID, p_EmailID);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> WriteIDtoXML() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
            }
        }

        /// <summary>
        /// Calls the service's Editliccount with the same two strings in the same order.
        /// </summary>
        public bool UpdateLicCount(string p_clientlic,string p_Orderid)
        {
            try
            {
                return m_objservermanager.UpdateLicCount(p_clientlic, p_Orderid);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> UpdateLicCount() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return false;
            }
        }

        public bool RagisterUpdateUrl(int p_productid,string p_updateurl)
        {
            try
            {
                return m_objservermanager.RagisterUpdateUrl(p_productid, p_updateurl);
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> RagisterUpdateUrl() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return false;
            }
        }
        /// <summary>
        /// null on failure, so callers must check it before enumerating.
        /// </summary>
        public Dictionary<string, int> GetProductList()
        {
            try
            {
                return m_objservermanager.GetProductList();
            }
            catch (Exception objException)
            {
                Common.m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " LicUtil -> GetProductList() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
                return null;
            }
        }
        
    }
   
}
