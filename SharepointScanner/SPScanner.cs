/*
 * Wraps SPWebSite behind the ISharepointScanner interface so callers can scan a SharePoint site,
 * resume, read individual lists, folders and subsites, and stop a run. The constructor validates
 * the key and credentials. Scan and Resume each build an SPWebSite, pass it through ReadParams
 * with the download parameters and call Getsitecontents on the configured site URL. Events raised
 * by SPWebSite reach the caller through private relay handlers that forward to the public events.
 * State shared between calls and with Stop consists of COMMON.StopProcess, COMMON.m_LastErrorCode,
 * the m_IsComplted flag and the reusable m_objsite.
 */
using ISPReader;
using log4net;
using System;
using System.Data;
using System.Threading;
using TORTEZA.MailExaminerCommon;
using Logger;
using Microsoft.SharePoint.Client;
using TORTEZA.SysMessagingItems.Sharepoint;
using TORTEZA.SPMailboxReader.Common;
using TORTEZA.SPMailboxReader.SPConstants;



namespace TORTEZA.SharepointScanner
{
    public partial class SPScanner : ISharepointScanner
    {
        #region Events

        public event OnReadAttachment eAttchment;
        public event OnSPItemChunk eItemChunk;
        public event OnSPItemVersion eItemVersion;
        public event OnReadPercentage ePercentage;
        public event OnReadFailure eReadFail;
        public event ONSharepointItem eSharepointItem;
        public event OnSharepointList eSharepointList;
        public event OnSharepointSite eSharepointSite;
        public event OnGetMigratedIdsForList eGetMigratedIdsForList;

        #endregion

        #region public Variables

        /// <summary>
        /// Starts true and is false only while Scan or Resume is running; both success and
        /// exception paths set it back to true, and Stop polls it.
        /// </summary>
        internal bool m_IsComplted;
        internal string m_DestinationUrl;
        internal string m_UserId;
        internal string m_PassWord;
        internal string m_SiteUrl;

        private const string ClassName = "SPScanner";

        #endregion

        #region Global Variables

        /// <summary>
        /// Shared by Scan and the GetListItems, GetSubFolders and GetSubSiteItem methods. Scan
        /// replaces it on every call, while Resume uses its own local site and leaves this field as
        /// it was.
        /// </summary>
        internal SPWebSite m_objsite;
        /// <summary>
        /// After Getsitecontents returns, Scan and Resume copy COMMON.m_LastErrorCode into this
        /// field, so errors recorded in COMMON during the walk surface here.
        /// </summary>
        public LastErrorCode m_LastErrorCode;

        internal CheckConnection m_ObjChkConnection;

        #endregion

        #region Main   functions

        /// <summary>
        /// Throws a bare Exception if the parameters or key are null, if the key differs from
        /// COMMON.ReaderKey, or if the user name, password or source path is null or empty. The
        /// destination path is stored without any check.
        /// </summary>
        public SPScanner(CreateParam p_ObjCretParam, string p_strkey)
        {

            m_ObjChkConnection = new CheckConnection();
            m_IsComplted = true;
            if (p_ObjCretParam == null || p_strkey == null) { throw new Exception(); }
            if (p_strkey != COMMON.ReaderKey)
            {
                throw new Exception();
            }

            // Runs before the credential check, so the process-wide demo flag is already set even
            // when the constructor throws on the next check.
            COMMON.IsDemoversion = p_ObjCretParam.m_IsDemoVersion;

            m_DestinationUrl = p_ObjCretParam.m_strDestinationPath;

            if (string.IsNullOrEmpty(p_ObjCretParam.UserName) || string.IsNullOrEmpty(p_ObjCretParam.m_strPassword) || string.IsNullOrEmpty(p_ObjCretParam.m_strSourcePath))
            {
                throw new Exception();
            }

            m_UserId = p_ObjCretParam.UserName;

            m_PassWord = p_ObjCretParam.m_strPassword;

            m_SiteUrl = p_ObjCretParam.m_strSourcePath;
        }

        public void GetItemByID(SharepointItemID p_ItemID, string p_UrlPath)
        {
        }

        public void GetFolderItems(SharepointList p_ObjList)
        {
        }

        /// <summary>
        /// Builds a site with all nine relay handlers attached on first use if none exists, then
        /// asks it for the contents of the given list.
        /// </summary>
        public void GetListItems(SharepointList p_ObjList)
        {
            try
            {
                // The handlers are attached only when the site is created here, so repeated calls
                // add no duplicate subscriptions. A site left behind by Scan is reused as it is,
                // without adding handlers.
                if (m_objsite == null)
                {
                    m_objsite = new SPWebSite(m_UserId, m_PassWord);
                    m_objsite.eve_MigratedIDTable += eveGetMigratedIdTable;
                    m_objsite.eve_OnSharepointList += eventSharepointList;
                    m_objsite.eve_OnSharepointSite += eventSharepointSite;
                    m_objsite.eve_Attachment += eveSpAttachment;
                    m_objsite.eve_ItemVersion += eveSpItemversion;
                    m_objsite.eve_OnSpItemChunk += eveSpItemChunk;
                    m_objsite.eve_Percentage += evePercentage;
                    m_objsite.eve_ReadFail += eveReadFail;
                    m_objsite.eve_SharePointItem += eveSpItem;
                }
                m_objsite.GetSelectedListContents(p_ObjList);
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "Resume", ex);
            }
        }

        /// <summary>
        /// Uses the same lazy creation and wiring as GetListItems, then asks the site for the
        /// subfolders of the given list.
        /// </summary>
        public void GetSubFolders(SharepointList p_ObjList)
        {
            try
            {
                if (m_objsite == null)
                {
                    m_objsite = new SPWebSite(m_UserId, m_PassWord);
                    m_objsite.eve_MigratedIDTable += eveGetMigratedIdTable;
                    m_objsite.eve_OnSharepointList += eventSharepointList;
                    m_objsite.eve_OnSharepointSite += eventSharepointSite;
                    m_objsite.eve_Attachment += eveSpAttachment;
                    m_objsite.eve_ItemVersion += eveSpItemversion;
                    m_objsite.eve_OnSpItemChunk += eveSpItemChunk;
                    m_objsite.eve_Percentage += evePercentage;
                    m_objsite.eve_ReadFail += eveReadFail;
                    m_objsite.eve_SharePointItem += eveSpItem;
                }
                m_objsite.GetSelectedListSubFolder(p_ObjList);
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetSubFolders", ex);
            }
        }


        /// <summary>
        /// Uses the same lazy creation and wiring as GetListItems, then reads the items of the
        /// given subsite.
        /// </summary>
        public void GetSubSiteItem(SysSharepointSite p_objSPSubsite)
        {
            try
            {
                if (m_objsite == null)
                {
                    m_objsite = new SPWebSite(m_UserId, m_PassWord);
                    m_objsite.eve_MigratedIDTable += eveGetMigratedIdTable;
                    m_objsite.eve_OnSharepointList += eventSharepointList;
                    m_objsite.eve_OnSharepointSite += eventSharepointSite;
                    m_objsite.eve_Attachment += eveSpAttachment;
                    m_objsite.eve_ItemVersion += eveSpItemversion;
                    m_objsite.eve_OnSpItemChunk += eveSpItemChunk;
                    m_objsite.eve_Percentage += evePercentage;
                    m_objsite.eve_ReadFail += eveReadFail;
                    m_objsite.eve_SharePointItem += eveSpItem;
                }

                m_objsite.GetSelectedSubSiteItem(p_objSPSubsite);
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "Resume", ex);
            }
        }


        private void eveGetMigratedIdTable(out DataTable p_MigratedIdTable, string p_SrcListID)
        {
            // An out parameter must be assigned on every path, so it is set to null first. The
            // caller therefore receives null if the subscriber throws.
            p_MigratedIdTable = null;
            try
            {
                eGetMigratedIdsForList(out p_MigratedIdTable, p_SrcListID);

            }
            catch (Exception p_err)
            {
                COMMON.ExLogger.LogError(ClassName, "eveGetMigratedIdTable", p_err);

            }
        }

        /// <summary>
        /// Works like Scan but skips the internet check and uses a local SPWebSite, so m_objsite is
        /// not replaced.
        /// </summary>
        public void Resume(SPDownloadParam p_DownParams)
        {
            try
            {
                m_IsComplted = false;

                COMMON.m_LastErrorCode = m_LastErrorCode = LastErrorCode.NoError;
                // Clears the stop flag that a previous Stop may have left set.
                COMMON.StopProcess = false;

                SPWebSite l_objsite = new SPWebSite(m_UserId, m_PassWord);

                ReadParams(ref l_objsite, p_DownParams);

                // m_IsComplted becomes true only after this call returns, which is what a waiting
                // Stop depends on.
                l_objsite.Getsitecontents(m_SiteUrl, null);

                m_LastErrorCode = COMMON.m_LastErrorCode;

                m_IsComplted = true;


            }
            catch (Exception ex)
            {
                // Every exception is reported as SharepointConnectionError, whatever its cause.
                // m_IsComplted is reset so that a waiting Stop does not loop forever.
                m_LastErrorCode = COMMON.m_LastErrorCode = LastErrorCode.SharepointConnectionError;
                m_IsComplted = true;

                COMMON.ExLogger.LogError(ClassName, "Resume", ex);

            }
        }


        public void Scan(SPDownloadParam p_DownParams)
        {
            try
            {
                // When offline, Scan sets the error code and returns without touching m_IsComplted
                // or m_objsite.
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    m_LastErrorCode = COMMON.m_LastErrorCode = LastErrorCode.SharepointConnectionError;
                    return;
                }
                m_IsComplted = false;

                COMMON.m_LastErrorCode = m_LastErrorCode = LastErrorCode.NoError;

                COMMON.StopProcess = false;

                m_objsite = new SPWebSite(m_UserId, m_PassWord);

                // m_objsite is passed by ref, so anything ReadParams assigns to it replaces the
                // shared site.
                ReadParams(ref m_objsite, p_DownParams);
                m_objsite.Getsitecontents(m_SiteUrl, null);
                m_LastErrorCode = COMMON.m_LastErrorCode;
                m_IsComplted = true;
            }
            catch (Exception ex)
            {

                m_LastErrorCode = COMMON.m_LastErrorCode = LastErrorCode.SharepointConnectionError;
                m_IsComplted = true;
                COMMON.ExLogger.LogError(ClassName, "Scan", ex);
            }
        }

        private void eveSpItem(SharePointItem p_ObjListItem)
        {
            try
            {
                eSharepointItem(p_ObjListItem);

            }
            catch (Exception p_err)
            {
                COMMON.ExLogger.LogError(ClassName, "eveSpItem", p_err);

            }
        }

        private void eveReadFail(SPInfoClass p_ObjInfo)
        {
            try
            {
                eReadFail(p_ObjInfo);

            }
            catch (Exception p_err)
            {
                COMMON.ExLogger.LogError(ClassName, "eveReadFail", p_err);

            }
        }

        /// <summary>
        /// Unlike the other relays, this handler has no try/catch, so an exception thrown by a
        /// subscriber propagates back into SPWebSite.
        /// </summary>
        private void evePercentage(SharepointListID p_SpListID, int p_Percent)
        {
            ePercentage(p_SpListID, p_Percent);
        }

        private void eveSpItemChunk(SPItemChunk p_ChunkObj)
        {
            try
            {
                eItemChunk(p_ChunkObj);
            }
            catch (Exception p_err)
            {
                COMMON.ExLogger.LogError(ClassName, "eveSpItemChunk", p_err);
            }
        }

        private void eveSpItemversion(SharePointItem p_Version)
        {
            try
            {
                eItemVersion(p_Version);

            }
            catch (Exception p_err)
            {
                COMMON.ExLogger.LogError(ClassName, "eveSpItemversion", p_err);
            }
        }

        private void eveSpAttachment(SPItemAttachment p_ItemAttachment)
        {
            try
            {
                eAttchment(p_ItemAttachment);

            }
            catch (Exception p_err)
            {
                COMMON.ExLogger.LogError(ClassName, "eveSpAttachment", p_err);

            }
        }

        private void eventSharepointSite(SysSharepointSite p_sysSPsite)
        {
            try
            {
                eSharepointSite(p_sysSPsite);
            }
            catch (Exception p_err)
            {
                COMMON.ExLogger.LogError(ClassName, "eventSharepointSite", p_err);

            }
        }

        private void eventSharepointList(SharepointList p_ObjSpList)
        {
            try
            {
                eSharepointList(p_ObjSpList);

            }
            catch (Exception p_err)
            {
                COMMON.ExLogger.LogError(ClassName, "eventSharepointList", p_err);

            }
        }

        /// <summary>
        /// With IsDemoCompleted true, m_IsComplted is forced to true first, so the wait loop below
        /// ends at once. With false, Stop waits for the running Scan or Resume to finish. Only the
        /// instance error code is set; COMMON.m_LastErrorCode is left unchanged.
        /// </summary>
        public void Stop(bool IsDemoCompleted)
        {
            try
            {
                if (IsDemoCompleted)
                {
                    m_IsComplted = true;
                }
                // This sets the same process-wide flag that Scan and Resume clear when they start.
                COMMON.StopProcess = true;
                // The wait happens only when the connection check passes. When offline, Stop
                // returns immediately even if a scan is still marked as running.
                if (m_ObjChkConnection.InternetConnectionCheck())
                {
                    while (m_IsComplted == false)
                    {
                        // Polls every 200 ms with no timeout. If m_IsComplted never becomes true,
                        // this loop blocks the caller indefinitely.
                        Thread.Sleep(200);
                    }
                }
                if (IsDemoCompleted)
                {
                    COMMON.IsDemoDocExceed = true;
                    m_LastErrorCode = LastErrorCode.ScanningCompleted;
                }
                else
                {
                    m_LastErrorCode = LastErrorCode.DownloadingStopExplicitly;
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "Stop", ex);
            }
        }
        #endregion
    }
}
