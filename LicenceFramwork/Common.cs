/*
 * Holds the state the licence framework shares across the process: the WCF proxy to the cloud
 * licence service, a log4net logger, and the path of a local XML file that keeps the customer's
 * order ID and email. init builds the proxy and sets the certificate callback. ServiceManager
 * calls init whenever it is constructed, so each new ServiceManager replaces the shared proxy.
 * WriteIDtoXML appends an ID record to the file and GetIDFromXml reads the newest one back.
 */
using TORTEZA.MailExaminerCommon;
using System;
using System.Net;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Xml;
using LicenceFramwork.CloudLicenceServiceClient;

namespace LicenceFramwork
{
    internal class Common
    {
        /// <summary>
        /// Folder of the executing assembly, so the XML path below resolves beside the DLL rather
        /// than in the working directory.
        /// </summary>
        internal static string Directorypath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static string AppName = "Cloud Licence Manager";
        public static CloudLicenceParam m_CloudLicenceParam = new CloudLicenceParam();
        public static CloudLicenceServiceClient.CloudLicenceServiceClient m_objCloudLicenceServiceClient = null;
        /// <summary>
        /// Resolves to &lt;assembly folder&gt;\XML\CustomerID.xml; the file and its root element
        /// must already exist, because both the reader and the writer load it first.
        /// </summary>
        public static string strxmlpath = System.IO.Path.Combine(Directorypath, "XML", "CustomerID.xml");
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("");
        public static string CleintID = null;

        public static void init()
        {
            // Any exception is discarded and the proxy field keeps its earlier value, which is
            // null on the first call; the ServiceManager wrappers then fail and log when they use
            // it.
            try
            {
                m_objCloudLicenceServiceClient = new CloudLicenceServiceClient.CloudLicenceServiceClient();
                // The callback is set on the static ServicePointManager, so it applies to every
                // HTTPS connection in the process and accepts a server certificate only when there
                // are no SSL policy errors.
                ServicePointManager.ServerCertificateValidationCallback =
                        (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
               
            }
            catch (Exception) 
            { }
        }

        public static string GetIDFromXml()
        {
            string ID = "";
            try
            {
                XmlDocument objXml = new XmlDocument();
                objXml.Load(strxmlpath);
                XmlNodeList nodelist = objXml.GetElementsByTagName("ID");
                if (nodelist.Count != 0)
                {
                    // Each match overwrites ID, so the last ID element wins; with records for
                    // orders "A" then "B", the result is "B," followed by B's email.
                    foreach (XmlNode node in nodelist)
                    {
                        // An ID element without an orderID attribute makes Attributes["orderID"]
                        // null and throws; the catch logs it, and the value from an earlier
                        // element, or "", is returned.
                        ID = node.Attributes["orderID"].Value + "," + node.InnerText;
                    }
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " Common -> GetIDFromXml() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
            }
            return ID;
        }

        public static void  WriteIDtoXML(string p_clientID, string p_emailID)
        {
            try
            {
                XmlDocument XmlFileDoc = new XmlDocument();

                XmlFileDoc.Load(strxmlpath);

                XmlElement elementID = XmlFileDoc.CreateElement("ID");
                elementID.InnerText = p_emailID;
                elementID.SetAttribute("orderID", p_clientID);
                // Appends under the root and leaves earlier records in place, so repeated calls
                // accumulate and GetIDFromXml sees only the newest.
                XmlFileDoc.DocumentElement.AppendChild(elementID);

                XmlFileDoc.Save(strxmlpath);
                

            }
            catch (Exception objException)
            {
                m_objLogFile.Error
                 (System.DateTime.Now.ToString() + " Common -> WriteIDtoXML() ->  " + objException.StackTrace + Environment.NewLine + objException.Message);
            }
        }

    }
}
