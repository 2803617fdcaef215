/*
 * Holds the shared scanner state and helpers for reading SharePoint list item attachments through
 * the client object model. The factory hands out a scanner only when it is given the matching key.
 * GetListItemAttachments walks an attachment collection and calls ReadAttachment for each entry.
 * ReadAttachment builds an SPItemAttachment, then copies its content into memory in fast scan mode
 * or into a temp file otherwise; each copy path downloads the file a second time by
 * server-relative URL if the first copy throws. The static COMMON fields act as process-wide
 * flags: StopProcess and a network-lost error code are checked between steps so a running read can
 * end early, and CheckConnection both sets and clears that error code.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using TORTEZA;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;
using TORTEZA.SysMessagingItems.Sharepoint.Json_Classes;
using ISPReader;
using Logger;
using Microsoft.SharePoint.Client;

namespace TORTEZA.SharepointScanner
{
    /// <summary>
    /// Process-wide settings and flags, read and written by every class below; only the two
    /// dictionaries are concurrent collections.
    /// </summary>
    static class COMMON
    {
        public static ExceptionLogger ExLogger = new ExceptionLogger("ErrorWarning.log");

        /// <summary>
        /// SharepointFactory.CreateInstance compares the caller's key against this value, and any
        /// other key makes creation throw.
        /// </summary>
        internal static string ReaderKey = "a091c2a7-dc86-4a00-a02d-f1591b11bcf4";

        internal static MailExaminerCommon.ScanType ScanType = ScanType.NNTP_POP3;
        /// <summary>
        /// ReadAttachment branches on this mode: FastScanMode keeps attachment bytes in memory, and
        /// any other mode writes them to a file under TempFolder.
        /// </summary>
        internal static MailExaminerCommon.Mode ScanMode = MailExaminerCommon.Mode.FastScanMode;

        internal static bool IsDemoversion = false;
        internal static bool IsPermissions = false;
        internal static bool IsIncremental = false;
        internal static bool IsVersioning = false;
        /// <summary>
        /// Read before each attachment and before each copy; once true, the copy helpers return
        /// false without reading and the attachment loop breaks.
        /// </summary>
        internal static bool StopProcess = false;
        internal static bool ReadInprogress = false;

        internal static bool IsIncludeList = false;

        internal static string ImgSrc = @"src\s*=\s*""(.*?)""";
        internal static string ImgRegx = @"<[img|IMG].+?[""'](.+?)[""'].*?>";
        internal static string SipRegx = @"sip\s*=\s*'(.*?)'";
        internal static string UrlRegx = @"^http(s)?";
        /// <summary>
        /// Read once from the application settings; UrlEncode percent-encodes exactly the
        /// characters that appear in this list.
        /// </summary>
        private static readonly string reservedCharacters = System.Configuration.ConfigurationManager.AppSettings["reservedCharactersList"];
        /// <summary>
        /// CheckConnection resolves this host through DNS as its connectivity probe; the fixed
        /// default is used when the setting is absent.
        /// </summary>
        internal static readonly string ConnectivityCheckHost = System.Configuration.ConfigurationManager.AppSettings["connectivityCheckHost"] ?? "www.google.com";
        /// <summary>
        /// ReadAttachment creates this folder on demand and names each temp file with a new GUID,
        /// so concurrent reads never share a path.
        /// </summary>
        internal static string TempFolder = AppDomain.CurrentDomain.BaseDirectory + "Temp";
        internal static string JsonFolder = AppDomain.CurrentDomain.BaseDirectory + "JSON";

        internal static int VersionNumber = 0;


        internal static bool IsDemoDocExceed = false;
        internal static bool IsDemoListExceed = false;
        internal static long DemoDocSizeLimit = 500 * 1024 * 1024; // 500 MB WHich is equal to : 524288000 (500 *1024 *1024
        internal static long DemoListitemLimit = 100;
        internal static long tempFilesize = 0;

        internal static DateTime FromDate = DateTime.MinValue;
        internal static DateTime ToDate = DateTime.MinValue;
        internal static ISPReader.FilterDateType DateFilterType;

        internal static long DocFileSize = 0;
        internal static long ListItemCount = 0;

        internal static ConcurrentDictionary<string, string> MigratedIds = new ConcurrentDictionary<string, string>();
        internal static ConcurrentDictionary<string, UserCollection> GroupUsers = new ConcurrentDictionary<string, UserCollection>();
        //Added on 25-oct-2017, MailExaminer user can identify the exact error
        internal static ISPReader.LastErrorCode m_LastErrorCode;

        /// <summary>
        /// Null or empty input gives an empty string. Each character found in the reserved list
        /// becomes '%' plus its character code in at least two uppercase hex digits, and all other
        /// characters are copied unchanged. For example, if '#' is listed, "a#b" becomes "a%23b".
        /// ReadAttachment applies this to the server-relative URL before the direct download.
        /// </summary>
        public static String UrlEncode(String value)
        {
            if (String.IsNullOrEmpty(value))
                return String.Empty;

            var sb = new StringBuilder();

            foreach (char @char in value)
            {
                if (reservedCharacters.IndexOf(@char) == -1)
                    sb.Append(@char);
                else
                    sb.AppendFormat("%{0:X2}", (int)@char);
            }
            return sb.ToString();
        }
    }

    class CheckConnection
    {

        /// <summary>
        /// Makes a single DNS lookup. On success it downgrades a network-related last error to
        /// Other, so the attachment loop stops treating the network as lost. On failure, if the
        /// code already records a network loss it returns false at once without retrying; otherwise
        /// it logs the error and defers to CheckInternet's retries.
        /// </summary>
        internal bool InternetConnectionCheck()
        {
            try
            {
                System.Net.Dns.GetHostEntry(COMMON.ConnectivityCheckHost);
                if (COMMON.m_LastErrorCode == ISPReader.LastErrorCode.NetworkNotAvaliable || COMMON.m_LastErrorCode == ISPReader.LastErrorCode.NetConnectionDisconnected)
                    COMMON.m_LastErrorCode = ISPReader.LastErrorCode.Other;

                return true;

            }
            catch (Exception ex)
            {
                if (COMMON.m_LastErrorCode == ISPReader.LastErrorCode.NetworkNotAvaliable || COMMON.m_LastErrorCode == ISPReader.LastErrorCode.NetConnectionDisconnected)
                    return false;

                COMMON.ExLogger.LogError("CheckConnection", "InternetConnectionCheck", ex);
                return CheckInternet();
            }
        }

        /// <summary>
        /// Tries the lookup up to 3 times and sleeps 10 seconds after each failure, so a full
        /// outage blocks the caller for about 30 seconds. If all tries fail it sets
        /// NetworkNotAvaliable, and GetListItemAttachments checks that code to stop its loop.
        /// </summary>
        private bool CheckInternet()
        {
            bool isInternetAvailable = false;

            try
            {

                int intTimes = 0;
                object ObjLock = new object();
                while (intTimes < 3)
                {
                    try
                    {
                        System.Net.Dns.GetHostEntry(COMMON.ConnectivityCheckHost);
                        isInternetAvailable = true;
                        break;
                    }
                    catch (Exception)
                    {
                        COMMON.ExLogger.LogError("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<", "NO INTERNET", ">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");

                        Thread.Sleep(10000);
                        intTimes += 1;

                    }
                }

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<", "NO INTERNET", ">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");

                COMMON.ExLogger.LogError("CheckConnection", "checkInternet", ex);


            }


            if (!isInternetAvailable)
            {
                COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                COMMON.ExLogger.LogError("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<", "NO INTERNET", ">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
            }
            return isInternetAvailable;
        }

    }

    /// <summary>
    /// Plain holder for a user ID, password, site URL and the matching SharePoint Online
    /// credentials object; it has no logic.
    /// </summary>
    class SPCredential
    {
        internal string m_UserID;
        internal string m_PassWord;
        internal string m_SiteUrl;
        internal SharePointOnlineCredentials m_SpCred;
    }
    public class SharepointFactory : ISPReader.SharepointFactoryClass
    {
        #region IReaderFactory Members


        /// <summary>
        /// The key must be non-empty and equal COMMON.ReaderKey, or a plain Exception is thrown.
        /// This is the only overload that creates an object; the reader overloads below all throw
        /// NotSupportedException.
        /// </summary>
        public override ISharepointScanner CreateInstance(CreateParam p_Parmas, string p_strkey)
        {
            if (string.IsNullOrEmpty(p_strkey) || p_strkey != COMMON.ReaderKey)
                throw new Exception();

            return new SPScanner(p_Parmas, p_strkey);
        }

        public override TORTEZA.Reader.IReader CreateInstance(DeSerialiseParams p_objDeSerialiseParams, string p_strKey)
        {
            throw new NotSupportedException();
        }

        public override TORTEZA.Reader.IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strKey)
        {
            throw new NotSupportedException();
        }

        public override TORTEZA.Reader.IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strFileType, string p_strKey)
        {
            throw new NotSupportedException();
        }

        #endregion
    }


    class SPAttachmentClass
    {
        string ClassName;

        internal event OnReadAttachment eve_Attachment;
        internal event OnReadFailure eveReadFail;

        internal CheckConnection m_ObjChkConnection;
        internal bool m_ReturnFileBytes;

        public SPAttachmentClass()
        {
            ClassName = "SPAttachmentClass";
            m_ObjChkConnection = new CheckConnection();
            m_ReturnFileBytes = true;
        }

        /// <summary>
        /// Per-attachment exceptions are logged and the loop moves on to the next entry. An
        /// exception from the enumeration itself lands in the outer catch, which returns whatever
        /// the bag holds at that point. The loop breaks before reading the next entry when a stop
        /// is requested or the network is marked lost.
        /// </summary>
        internal ConcurrentBag<TORTEZA.SysMessagingItems.Sharepoint.SPItemAttachment> GetListItemAttachments(ClientContext p_ClientContext, AttachmentCollection p_attchcollection, dynamic p_ParentID, string p_ParentPath, string p_ListPath)
        {
            ConcurrentBag<TORTEZA.SysMessagingItems.Sharepoint.SPItemAttachment> lstSpItemAttachmnt = null;

            try
            {
                lstSpItemAttachmnt = new ConcurrentBag<TORTEZA.SysMessagingItems.Sharepoint.SPItemAttachment>();
                foreach (var objAttachment in p_attchcollection)
                {
                    try
                    {
                        TORTEZA.SysMessagingItems.Sharepoint.SPItemAttachment SpItmAttchmnt = null;
                        if (COMMON.StopProcess || COMMON.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable)
                            break;

                        // Because of the stop check, a failed read is skipped only while no stop
                        // has been requested.
                        if (!(ReadAttachment(p_ClientContext, objAttachment, p_ParentID, p_ParentPath, p_ListPath, ref SpItmAttchmnt)) && !COMMON.StopProcess)
                            continue;

                        lstSpItemAttachmnt.Add(SpItmAttchmnt);
                    }
                    catch (Exception ex)
                    {
                        COMMON.ExLogger.LogError(ClassName, "GetListItemAttachments::foreach", ex);

                    }
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetListItemAttachments", ex);
            }

            return lstSpItemAttachmnt;
        }

        /// <summary>
        /// Returns true once the copy helper returns without throwing. Any exception is logged and
        /// followed by a connectivity check, and the method returns false whether or not the
        /// network turns out to be down.
        /// </summary>
        internal bool ReadAttachment(ClientContext p_ClientContext, Attachment p_attachment, dynamic p_ParentID, string p_ParentUrl, string p_ListUrl, ref TORTEZA.SysMessagingItems.Sharepoint.SPItemAttachment f_SpAttachment)
        {
            bool result = false;
            try
            {
                try
                {
                    // Runs any requests the caller left queued before the direct download starts,
                    // so that download begins with an empty request queue; failures of this flush
                    // are ignored.
                    if (p_ClientContext.HasPendingRequest)
                    {
                        p_ClientContext.ExecuteQuery();
                    }

                }
                catch (Exception)
                {
                }


                // The path is computed for every attachment but is only written in non-fast mode.
                string tmpPath = Path.Combine(Directory.CreateDirectory(COMMON.TempFolder).FullName, Guid.NewGuid().ToString());
                f_SpAttachment = new TORTEZA.SysMessagingItems.Sharepoint.SPItemAttachment();
                f_SpAttachment.m_AttchmentURL = p_attachment.ServerRelativeUrl;
                f_SpAttachment.m_FileName = p_attachment.FileName;
                SPAttachmentID ObjAttchmnt = new SPAttachmentID()
                {
                    m_ParentItemID = p_ParentID
                };
                // The attachment ID pairs the parent item's ID with a value computed by
                // GetChunkUniqID from the attachment's server-relative URL.
                ObjAttchmnt.m_UniqGuid = ObjAttchmnt.GetChunkUniqID(p_attachment.ServerRelativeUrl);
                f_SpAttachment.m_AttachmentID = ObjAttchmnt;
                f_SpAttachment.m_parentItemUrl = p_ParentUrl;
                f_SpAttachment.m_ListUrl = p_ListUrl;

                List<byte> lstBytes = new List<byte>();
                // The file information and its stream stay open until the chosen copy helper
                // returns, and both are disposed when this block exits.
                using (var attachmentFileInformation = Microsoft.SharePoint.Client.File.OpenBinaryDirect(p_ClientContext, COMMON.UrlEncode(p_attachment.ServerRelativeUrl)))
                using (var stream = attachmentFileInformation.Stream) // attachmentFileInformation.Stream is binary data stream of file.
                {
                    if (COMMON.ScanMode == MailExaminerCommon.Mode.FastScanMode)
                    {
                        GetattachmentintoStream(stream, ref f_SpAttachment, p_ClientContext, p_attachment);
                    }
                    else
                    {
                        GetFileStream(tmpPath, stream, p_attachment, p_ClientContext, ref f_SpAttachment);
                    }

                }
                result = true;
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "ReadAttachment", ex);
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the entire download into a byte array held in memory. If a stop has been
        /// requested it returns false without reading. If the copy throws, the file is fetched
        /// again by server-relative URL. Exceptions from that second fetch are not caught here and
        /// reach ReadAttachment's catch block.
        /// </summary>
        internal bool GetattachmentintoStream(Stream stream, ref TORTEZA.SysMessagingItems.Sharepoint.SPItemAttachment f_SpAttachment, ClientContext p_ClientContext, Attachment p_attachment)
        {
            try
            {
                if (!(COMMON.StopProcess))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        stream.CopyTo(ms);
                        f_SpAttachment.m_AttachData = ms.ToArray();
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                //sometimes file seems to on different server, in this case ReadFile method will not helpful
                COMMON.ExLogger.LogError(ClassName, "ReadAttachment::BLOCK1", ex);

                using (MemoryStream ms = new MemoryStream())
                {
                    // Load and OpenBinaryStream are only queued at this point. ExecuteQuery sends
                    // them in a single round trip, and objMsgFileStream.Value can only be read
                    // after it completes.
                    Microsoft.SharePoint.Client.File objMsgFile = p_ClientContext.Web.GetFileByServerRelativeUrl(p_attachment.ServerRelativeUrl);
                    p_ClientContext.Load(objMsgFile);
                    ClientResult<System.IO.Stream> objMsgFileStream = objMsgFile.OpenBinaryStream();
                    p_ClientContext.ExecuteQuery();

                    if (!(COMMON.StopProcess))
                    {
                        objMsgFileStream.Value.CopyTo(ms);
                        f_SpAttachment.m_AttachData = ms.ToArray();
                    }
                    else
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the download to f_tmpPath and records that path on the attachment only after the
        /// copy has finished. The fallback mirrors GetattachmentintoStream: it fetches the file
        /// again by server-relative URL, and any exception it raises reaches ReadAttachment.
        /// </summary>
        internal bool GetFileStream(string f_tmpPath, Stream stream, Attachment p_attachment, ClientContext p_ClientContext, ref TORTEZA.SysMessagingItems.Sharepoint.SPItemAttachment f_SpAttachment)
        {
            try
            {
                if (!(COMMON.StopProcess))
                {
                    using (FileStream fs = System.IO.File.Create(f_tmpPath))
                    {
                        stream.CopyTo(fs);
                        fs.Flush();
                        fs.Close();
                        f_SpAttachment.m_tempFilePath = f_tmpPath;
                    }

                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetFileStream", ex);

                Microsoft.SharePoint.Client.File objMsgFile = p_ClientContext.Web.GetFileByServerRelativeUrl(p_attachment.ServerRelativeUrl);
                p_ClientContext.Load(objMsgFile);
                ClientResult<System.IO.Stream> objMsgFileStream = objMsgFile.OpenBinaryStream();
                p_ClientContext.ExecuteQuery();

                if (!(COMMON.StopProcess))
                {
                    // File.Create truncates a file left partly written by the failed first
                    // attempt, so the fallback overwrites it rather than appending.
                    using (FileStream fs = System.IO.File.Create(f_tmpPath))
                    {
                        objMsgFileStream.Value.CopyTo(fs);
                        fs.Flush();
                        fs.Close();
                        f_SpAttachment.m_tempFilePath = f_tmpPath;
                    }
                }
                else
                    return false;

            }

            return true;
        }

    }
}
