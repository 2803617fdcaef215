/*
 * Authenticates a user against a SharePoint site and then hands sites, lists, items, file chunks
 * and versions to a SharepointEngine that does the actual writing. Construction checks credentials
 * and the user's permission level, copies the run options into static CommonClass fields shared
 * with the engine, creates the engine, subscribes to its events and loads the destination library.
 * Engine events come back through private relay handlers that raise this class's public events,
 * catching and logging anything a subscriber throws. Public calls log their exceptions and return
 * false or an empty result instead of throwing. StopWriter raises the shared stop flag and then
 * waits on the engine's busy flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;
using ISPWriter;
using IUserManagement;
using Microsoft.SharePoint.Client;
using User = IUserManagement.User;
using TORTEZA.Writer.SysWriterCommon;
using System.Threading.Tasks;
using System.Security;
namespace SPWriter
{
    /// <summary>
    /// Implements ISharepointWriter by delegating to one SharepointEngine, which ResumeWriter
    /// replaces with a new instance.
    /// </summary>
    internal class SPWriter : ISharepointWriter
    {
        public event OnSPChunkInfo eveChunkInfo;

        public event OnStorageFull eveStorageFull;

        public event OnSPInformation eveUploadInfo;

        public event OnSpVersion eveVersionInfo;
        public event OnNameChange eveNameChange;
        public event OnSiteUserList eveUserIdList;
        public event OnGetMigratedIdsTable eveGetMigratedIdsTable;
        /// <summary>
        /// Source name passed with every error written to CommonClass.ExLogger.
        /// </summary>
        private String ClassName;
        /// <summary>
        /// Used by StopWriter to decide whether to wait for the engine to finish its work.
        /// </summary>
        internal WriterCheckConnection m_ObjChkConnection;
        private string m_SiteUrl;
        private SharepointEngine m_SPEngine;
        /// <summary>
        /// Last chunk-upload task started by UploadChunk, which waits for it before starting the
        /// next one, so at most one chunk upload runs at a time.
        /// </summary>
        private Task WriterFileChunkTask;

        #region FUNCTIONS

        internal SPWriter(CreateMailboxWriterParams p_objCreateParam)
        {
            ClassName = "SPWriter";
            m_ObjChkConnection = new WriterCheckConnection();
            // A null user id, password or site URL throws a bare Exception before any CommonClass
            // state is changed.
            if (p_objCreateParam.UserId == null || p_objCreateParam.Password == null ||
                p_objCreateParam.SiteUrl == null)
            {
                throw new Exception();
            }
            // CommonClass is static, so the stop flag set by an earlier StopWriter would still be
            // raised; it is cleared here before the new writer does any work.
            CommonClass.IsStopProcess = false;
            SPWAutheticator objAuthenticate = new SPWAutheticator();
            var objUserParams = new UserInfoParams();
            // These chained assignments put each credential into both the authentication
            // parameters and the shared CommonClass fields.
            m_SiteUrl = objUserParams.SiteUrl = p_objCreateParam.SiteUrl;
            objUserParams.UserID = CommonClass.UserID = p_objCreateParam.UserId;
            objUserParams.UserPwd = CommonClass.Password = p_objCreateParam.Password;      
            // The SecureString is rebuilt character by character from the plain password and
            // replaces any earlier one.
            CommonClass.SecurePassword = new SecureString();
            foreach (char c in CommonClass.Password)
            {
                CommonClass.SecurePassword.AppendChar(c);
            }
            // A failed login throws, with the user id in the message, so no engine is created.
            if (!objAuthenticate.AuthenticateUser(objUserParams))
            {
                throw new Exception(CommonClass.UserID +
                                    " XXXXXXXXXXX User Authentication Failed XXXXXXXXX");
            }
            // Only the first returned user's permission name is checked. An empty list, or a first
            // entry whose permission name is anything other than FULLMask or ManageWeb, such as
            // Read, throws.
            List<User> lstuser = objAuthenticate.getUserInfoList(objUserParams);
            if (lstuser.Count <= 0 ||
                ((lstuser[0].UserPermissionName != "FULLMask") && (lstuser[0].UserPermissionName != "ManageWeb")))
            {
                throw new Exception(
                    CommonClass.UserID + " XXXXXXXXXXX User dont have sufficient permissions XXXXXXXXX");
            }

            // The engine is created only after authentication passes. Its events are wired before
            // the options are set.
            m_SPEngine = new SharepointEngine(m_SiteUrl);
            RegisterEvents();

            // These options are written to static fields, so they apply to everything in the
            // process that reads CommonClass, not only to this writer.
            CommonClass.IsPermissions = p_objCreateParam.IsPermission;
            CommonClass.IsVersions = p_objCreateParam.IsVerions;
            CommonClass.UserMappings = p_objCreateParam.UserMappingList;
            CommonClass.PermissionMapping = p_objCreateParam.permissionMapping;
            CommonClass.IsIncremental = p_objCreateParam.IsIncremental;
            CommonClass.IsResume = p_objCreateParam.IsResume;
            m_SPEngine.m_DB_TblNames = p_objCreateParam.DBTableEntries;
            // The destination is tried first as a SharepointList. A failed cast throws before
            // anything is assigned, so the SysSharepointSite cast runs next. If that cast also
            // fails, the error is logged and the engine keeps its own destination values.
            if (p_objCreateParam.DestinationFolder != null)
            {
                try
                {
                    m_SPEngine.m_DestiLocationObj = (SharepointList)p_objCreateParam.DestinationFolder;
                    m_SPEngine.m_IsSiteObject = false;
                }
                catch (Exception lStrE)
                {
                    try
                    {
                        m_SPEngine.m_DestiLocationObj = (SysSharepointSite)p_objCreateParam.DestinationFolder;
                        m_SPEngine.m_IsSiteObject = true;
                    }
                    catch (Exception e)
                    {
                        CommonClass.ExLogger.LogError(ClassName, "SPWriter>>CatchBlock", e);
                    }
                }
            }
            // The destination and the migration option are assigned before LoadDestinationLib,
            // which is the last step of construction.
            m_SPEngine.m_MigrationOption = p_objCreateParam.MigrateOption;
            m_SPEngine.LoadDestinationLib();
        }

        /// <summary>
        /// Each handler is removed before it is added, so repeated calls, for example from
        /// ResumeWriter, leave exactly one subscription. Only the name-change, storage-full,
        /// upload-info and migrated-ids events are wired here.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                m_SPEngine.eveNameChange -= eveEngineNameChange;
                m_SPEngine.eveStorageFull -= eveEngineStorageFull;
                m_SPEngine.eveUploadInfo -= eveEngineUploadinfo;
                m_SPEngine.eveGetMigratedIdsTable -= new ISPWriter.OnGetMigratedIdsTable(eveEngineGetMigratedIdsTbl);
                m_SPEngine.eveGetMigratedIdsTable += new ISPWriter.OnGetMigratedIdsTable(eveEngineGetMigratedIdsTbl);
                m_SPEngine.eveNameChange += eveEngineNameChange;
                m_SPEngine.eveStorageFull += eveEngineStorageFull;
                m_SPEngine.eveUploadInfo += eveEngineUploadinfo;
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "RegisterEvents", e);
            }
        }

        /// <summary>
        /// The out table starts as null. With no subscriber, Invoke on the null event throws
        /// NullReferenceException, which is logged, and the engine receives null.
        /// </summary>
        private void eveEngineGetMigratedIdsTbl(string p_SrcListId, string p_TableName, out System.Data.DataTable p_MigratedIdsTable)
        {
            p_MigratedIdsTable = null;
            try
            {
                eveGetMigratedIdsTable.Invoke(p_SrcListId, p_TableName, out p_MigratedIdsTable);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "eveEngineGetMigratedIdsTbl", e);
            }
        }
        /// <summary>
        /// Like every relay here, this swallows and logs exceptions from the subscriber, or from a
        /// missing subscriber, so they never reach the caller.
        /// </summary>
        private void eveEngineUserList(List<string> p_SiteUserList)
        {
            try
            {
                eveUserIdList.Invoke(p_SiteUserList);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "eveEngineUserList", e);
            }
        }

        private void eveEngineVersionInfo(SPInfoClass p_VersionInfo)
        {
            try
            {
                eveVersionInfo.Invoke(p_VersionInfo);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "eveEngineVersionInfo", e);
            }
        }

        private void eveEngineUploadinfo(SPInfoClass p_ObjInfo)
        {
            try
            {
                eveUploadInfo.Invoke(p_ObjInfo);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "eveEngineUpload", e);
            }
        }

        private void eveEngineStorageFull()
        {
            try
            {
                eveStorageFull.Invoke();
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "eveEngineStorageFull", e);
            }
        }

        private void eveEngineNameChange(String p_SourceUrl, String p_DestiUrl)
        {
            try
            {
                eveNameChange.Invoke(p_SourceUrl, p_DestiUrl);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "eveEngineNameChange", e);
            }
        }

        private void eveEngineChunkInfo(SPChunkInfo p_ObjChunkInfo)
        {
            try
            {
                eveChunkInfo.Invoke(p_ObjChunkInfo);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "eveEngineChunkInfo", e);
            }
        }

        /// <summary>
        /// Reuses the engine's context only when its web URL equals the argument exactly as
        /// strings, so a trailing slash or a case difference opens a new context. On any error an
        /// empty list is returned.
        /// </summary>
        public List<string> GetSiteUserList(string p_siteURL)
        {
            List<string> SiteUserList = new List<string>();
            try
            {
                Web lstrWeb = null;
                ClientContext lstrContext = null;
                if (m_SPEngine.m_ClientContext.Web.Url == p_siteURL)
                {
                    lstrContext = m_SPEngine.m_ClientContext;
                }
                else
                {
                    var objSPContext = new SharepointContext();
                    lstrContext = objSPContext.Getclientcontext(p_siteURL, out lstrWeb);
                }
                SiteUserList = m_SPEngine.m_ObjPermissionEngine.GetUsers(lstrContext);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetSiteUserList", e);
            }
            return SiteUserList;
        }

        /// <summary>
        /// The engine receives the result of Clone rather than the caller's object. Returns the
        /// engine's answer, or false when an exception is logged.
        /// </summary>
        public Boolean AddList(SharepointList p_SpList)
        {
            Boolean isAdded = false;
            try
            {
                SharepointList listCopy = new SharepointList();
                listCopy = p_SpList.Clone<SharepointList>();
                isAdded = m_SPEngine.AddNewList(listCopy);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddList", e);
            }
            return isAdded;
        }

        /// <summary>
        /// Hands the item to the engine's queue. Returns the engine's result, or false after
        /// logging an exception.
        /// </summary>
        public Boolean AddSPItem(SharePointItem p_SPItem)
        {
            Boolean isAdded = false;
            try
            {
                isAdded = m_SPEngine.AddtoQueue(p_SPItem);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddSPItem", e);
            }
            return isAdded;
        }

        /// <summary>
        /// In incremental runs, the first table entry whose value reads List names the table. For
        /// example, if T1 is paired with Site and T2 with List, T2 is requested. The migrated-ids
        /// table is fetched through the event into the engine before AddNewSite runs.
        /// </summary>
        public Boolean AddSPSite(SysSharepointSite p_SpSite)
        {
            Boolean isAdded = false;
            try
            {
                if (CommonClass.IsIncremental == true && m_SPEngine.m_DB_TblNames != null && m_SPEngine.m_DB_TblNames.Count > 0)
                {
                    var lObjListJob =
                        m_SPEngine.m_DB_TblNames.Where(pair => pair.Value.ToString() == "List").FirstOrDefault();
                    // The event is raised directly, so a missing subscriber throws here. The catch
                    // then logs it and the method returns false without adding the site.
                    eveGetMigratedIdsTable(null, lObjListJob.Key, out m_SPEngine.m_MigratedIdTbl);
                }
                isAdded = m_SPEngine.AddNewSite(p_SpSite);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddSPSite", e);
            }
            return isAdded;
        }

        public void PauseWriter()
        {
          
        }

        /// <summary>
        /// Repeats the constructor's validation and setup with a new engine, then rebuilds the
        /// engine's id and list mappings from the supplied migration table. Credential and
        /// permission failures are caught and logged here rather than thrown. IsIncremental,
        /// IsResume, the table names and the stop flag are not set here.
        /// </summary>
        private void ResumeWriter(CreateMailboxWriterParams p_objCreateParam,System.Data.DataTable p_MigrateInfoTable)
        {
            try
            {
                if (p_objCreateParam.UserId == null || p_objCreateParam.Password == null ||
                    p_objCreateParam.SiteUrl == null)
                {
                    throw new Exception();
                }

                SPWAutheticator objAuthenticate = new SPWAutheticator();
                var objUserParams = new UserInfoParams();
                m_SiteUrl = objUserParams.SiteUrl = p_objCreateParam.SiteUrl;
                objUserParams.UserID = CommonClass.UserID = p_objCreateParam.UserId;
                objUserParams.UserPwd = CommonClass.Password = p_objCreateParam.Password;
                CommonClass.SecurePassword = new SecureString();
                foreach (char c in CommonClass.Password)
                {
                    CommonClass.SecurePassword.AppendChar(c);
                }
                if (!objAuthenticate.AuthenticateUser(objUserParams))
                {
                    throw new Exception(CommonClass.UserID +
                                        " XXXXXXXXXXX User Authentication Failed XXXXXXXXX");
                }
                List<User> lstuser = objAuthenticate.getUserInfoList(objUserParams);
                if (lstuser.Count <= 0 ||
                    ((lstuser[0].UserPermissionName != "FULLMask") && (lstuser[0].UserPermissionName != "ManageWeb")))
                {
                    throw new Exception(
                        CommonClass.UserID + " XXXXXXXXXXX User dont have sufficient permissions XXXXXXXXX");
                }

                m_SPEngine = new SharepointEngine(m_SiteUrl);
                RegisterEvents();

                CommonClass.IsPermissions = p_objCreateParam.IsPermission;
                CommonClass.IsVersions = p_objCreateParam.IsVerions;
                CommonClass.UserMappings = p_objCreateParam.UserMappingList;
                CommonClass.PermissionMapping = p_objCreateParam.permissionMapping;
                if (p_objCreateParam.DestinationFolder != null)
                {
                    try
                    {
                        m_SPEngine.m_DestiLocationObj = (SharepointList)p_objCreateParam.DestinationFolder;
                        m_SPEngine.m_IsSiteObject = false;
                    }
                    catch (Exception lStrE)
                    {
                        try
                        {
                            m_SPEngine.m_DestiLocationObj = (SysSharepointSite)p_objCreateParam.DestinationFolder;
                            m_SPEngine.m_IsSiteObject = true;
                        }
                        catch (Exception e)
                        {
                            CommonClass.ExLogger.LogError(ClassName, "SPWriter>>CatchBlock", e);
                        }
                    }
                }
                m_SPEngine.m_MigrationOption = p_objCreateParam.MigrateOption;
                m_SPEngine.LoadDestinationLib();

                // Opens a separate context for the site, used only to look up its default document
                // library.
                Web lstrWeb = null;
                ClientContext lstrContext = null;
                SharepointContext spContext = new SharepointContext();
                lstrContext = spContext.Getclientcontext(m_SiteUrl, out lstrWeb);

                ResumeOperation objResumeOperation = new ResumeOperation();
                objResumeOperation.m_resumableInfoTable = p_MigrateInfoTable;
                SPWebsiteEngine webEngine = new SPWebsiteEngine();
                var defaultDocLib = webEngine.GetDefaultDocLibForSite(lstrContext, lstrWeb);
                // With no default library found, the resume operation's default library id stays
                // unset.
                if (defaultDocLib != null)
                {
                    objResumeOperation.m_strWebDefaultDocLib = defaultDocLib.Id.ToString();
                }

                // Both engine dictionaries are filled by ref from the resume table, and the list
                // map uses the new context.
                objResumeOperation.FillListItemIdMapping(ref m_SPEngine.m_ListItemIdMapping);
                objResumeOperation.FillListMapDictionary(ref m_SPEngine.m_ListInfoDictonary, lstrContext);
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "ResumeWriter", ex);
            }
        }

        /// <summary>
        /// The stop flag is set first. When no internet connection is detected, the method returns
        /// without waiting. Otherwise it polls each engine busy flag every 100 ms in turn, with no
        /// timeout. A flag raised again after its loop has passed is not waited on.
        /// </summary>
        public void StopWriter(Boolean IsDemoCompleted)
        {
            CommonClass.IsStopProcess = true;
            if (m_ObjChkConnection.InternetConnectionCheck())
            {
                // A completed demo clears all three busy flags, so the wait loops below exit at
                // once.
                if (IsDemoCompleted)
                {
                    m_SPEngine.m_IsAddingNewList = false;
                    m_SPEngine.m_IsSpChunks = false;
                    m_SPEngine.m_IsSpItem = false;
                }

                while (m_SPEngine.m_IsAddingNewList)
                {
                    System.Threading.Thread.Sleep(100);
                }
                while (m_SPEngine.m_IsSpChunks)
                {
                    System.Threading.Thread.Sleep(100);
                }
                while (m_SPEngine.m_IsSpItem)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Always returns false and passes nothing to the engine.
        /// </summary>
        public Boolean UploadAttachment(SPItemAttachment p_SpAttachment)
        {        
            return false;
        }

        /// <summary>
        /// Blocks until the previous chunk task completes, then starts the engine's AddFileChunk on
        /// a clone in a new task. True means only that the task started; failures inside that task
        /// surface at the next call's Wait.
        /// </summary>
        public Boolean UploadChunk(SPItemChunk p_SPItemChunk)
        {
            bool isAdded = false;
            try
            {
                if (WriterFileChunkTask != null && !WriterFileChunkTask.IsCompleted)
                {
                    // If the previous task faulted, Wait throws AggregateException. The catch logs
                    // it and returns false, and this chunk is not started.
                    WriterFileChunkTask.Wait();
                }
                WriterFileChunkTask = new Task(()=> m_SPEngine.AddFileChunk(p_SPItemChunk.Clone<SPItemChunk>()));
                WriterFileChunkTask.Start();
                isAdded = true;
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadChunk", e);
            }
            return isAdded;
        }

        /// <summary>
        /// Forwards the version to the engine. Returns its result, or false when an exception is
        /// logged.
        /// </summary>
        public Boolean UploadVersion(SharePointItem p_SPFileVersion)
        {
            Boolean isAdded = false;
            try
            {
                isAdded = m_SPEngine.UploadVersion(p_SPFileVersion);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadVersion", e);
            }
            return isAdded;
        }

        #endregion
    }
}
