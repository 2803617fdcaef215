using System;
using System.Collections.Concurrent;
using System.Data;
using System.Threading.Tasks;
using ISPReader;
using Microsoft.SharePoint.Client;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;
using File = Microsoft.SharePoint.Client.File;

namespace TORTEZA.SharepointScanner
{
    partial class SPDocumentLibrary
    {
        #region Document libraries
        /// <summary>
        /// Reads the document libraries of a list collection: a list event for each library, then (when the site is
        /// expanded) its documents and its folders.
        /// </summary>
        internal void IterateDocLib(ClientContext p_ClientContext, SharepointSiteID p_SpSiteID, string p_ParentUrlPath, ListCollection p_ListCollection, int p_TimeBias, bool p_IsExpanded)
        {
            try
            {
                foreach (List _DocLibrary in p_ListCollection)
                {
                    try
                    {
                        // A stop request or a recorded network loss ends the walk over all
                        // remaining libraries, not only the current one.
                        if (COMMON.StopProcess || COMMON.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable) { break; }
                        if (COMMON.IsDemoversion == true && COMMON.IsDemoDocExceed == true) { break; }
                        // Only lists built on the document library template are read; every other
                        // list is skipped.
                        if (_DocLibrary.BaseTemplate != (int)SPTemplateType.DocumentLibrary) { continue; }

                        // Loads everything later steps read, in one round trip: the root folder
                        // with its files and folders (for ReadDocumets and GetSubFolders) and the
                        // role assignments (for the permission read).
                        p_ClientContext.Load(_DocLibrary, _list => _list.RootFolder, _list => _list.RootFolder.Files, _list => _list.RootFolder.Folders, _list => _list.RoleAssignments);
                        p_ClientContext.ExecuteQuery();

                        // validDateRange is a shared field. It is reset for each library, and
                        // CheckDate can only clear it. SendFolderEvent copies it into every folder
                        // of this library, so it must be set before the folders are walked.
                        validDateRange = true;
                        CheckDate(_DocLibrary, m_FromDate, m_ToDate, p_TimeBias);

                        SharepointList _spDocList = null;
                        DataTable _MigratedIDsTable = null;
                        RaiseDocLibraryEvent(p_ClientContext, _DocLibrary, out _spDocList, p_SpSiteID, p_ParentUrlPath, validDateRange, out _MigratedIDsTable);
                        // A library that is not expanded, or whose list event threw, is reported
                        // without its documents or folders.
                        if (!p_IsExpanded || _spDocList == null) { continue; }

                        ReadDocumets(_DocLibrary.RootFolder.Files, p_ClientContext, _spDocList.m_ListID, _spDocList.m_UrlPath, p_TimeBias, _MigratedIDsTable);
                        GetSubFolders(_DocLibrary, p_ClientContext, _spDocList.m_UrlPath, _spDocList, p_TimeBias, p_IsExpanded);
                    }
                    catch (Exception ex)
                    {
                        COMMON.ExLogger.LogError(ClassName, "IterateDocLib::foreach", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "IterateDocLib", ex);
            }
        }

        /// <summary>
        /// Reads a folder of a library: a list event for it (NewDocumentLibraryTemplate), its documents, then its sub-folders.
        /// </summary>
        internal void ReadSubFolders(ClientContext p_ClientContext, Folder p_Folder, string p_Url, SharepointListID p_ParentID, int p_TimeBias)
        {
            try
            {
                if (COMMON.StopProcess || COMMON.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable) { return; }
                if (COMMON.IsDemoversion == true && COMMON.IsDemoDocExceed == true) { return; }

                p_ClientContext.Load(p_Folder, _folder => _folder.Files, _folder => _folder.Folders, _folder => _folder.Name,
                    _folder => _folder.UniqueId, _folder => _folder.ServerRelativeUrl);
                p_ClientContext.ExecuteQuery();

                //a selected folder that reads its sub-folders selects them
                SysFolderSelectionInfo _ParentSelection = null;
                // When the parent's selection has ReadSubFolder, this folder is added as an
                // all-items selection. SendFolderEvent then raises its event, and ReadDocumets
                // takes every file in it. Because each child becomes a selected parent, the grant
                // passes down one level at a time. TryAdd keeps an entry that already exists for
                // the folder.
                if (m_IncludeItemsList != null && m_IncludeItemsList.Count > 0 && m_IncludeItemsList.TryGetValue(p_ParentID.m_SPlistUniqID, out _ParentSelection) && _ParentSelection.ReadSubFolder)
                {
                    m_IncludeItemsList.TryAdd(p_Folder.UniqueId.ToString(), new SysFolderSelectionInfo() { IsAllItems = true });
                }

                DataTable _MigratedIDsTable = null;
                SharepointList _spFolder = SendFolderEvent(p_ClientContext, p_Folder, p_Url, p_ParentID, out _MigratedIDsTable);
                // Null only when building the folder object threw; the folder's documents and
                // sub-folders are then not read.
                if (_spFolder == null) { return; }

                ReadDocumets(p_Folder.Files, p_ClientContext, _spFolder.m_ListID, _spFolder.m_UrlPath, p_TimeBias, _MigratedIDsTable);

                foreach (Folder _subFolder in p_Folder.Folders)
                {
                    if (COMMON.StopProcess) { break; }
                    // Skips folders whose list item is reported as null on the server. A folder
                    // whose ServerObjectIsNull has no value is still read.
                    if (!(_subFolder.ListItemAllFields.ServerObjectIsNull.HasValue == true && _subFolder.ListItemAllFields.ServerObjectIsNull.Value))
                    {
                        ReadSubFolders(p_ClientContext, _subFolder, _spFolder.m_UrlPath, _spFolder.m_ListID, p_TimeBias);
                    }
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "ReadSubFolders", ex);
            }
        }

        /// <summary>
        /// Raises the list event of a folder (unless a selection leaves it out) and returns it; asks for the ids migrated
        /// from it before when reading incrementally.
        /// </summary>
        internal SharepointList SendFolderEvent(ClientContext p_ClientContext, Folder p_Folder, string p_Url, SharepointListID p_ParentID, out DataTable p_MigratedIDTable)
        {
            // Assigned first, so the caller gets null for the migrated table when an exception is
            // thrown before the lookup.
            p_MigratedIDTable = null;
            SharepointList _spFolder = null;
            try
            {
                _spFolder = new SharepointList();
                _spFolder.m_ListID = new SharepointListID();
                _spFolder.m_ListID.m_SPlistUniqID = p_Folder.UniqueId.ToString();
                _spFolder.m_ListID.m_SPSiteID = p_ParentID.m_SPSiteID;
                _spFolder.m_ListID.m_ParentFolderID = p_ParentID;
                _spFolder.ListTemplateType = SPTemplateType.NewDocumentLibraryTemplate;
                _spFolder.m_Title = p_Folder.Name;
                // Example: p_Url "/site/Docs" and folder "A" give "/site/Docs/A". This path
                // becomes the parent URL for the folder's files and sub-folders.
                _spFolder.m_UrlPath = p_Url + "/" + p_Folder.Name;
                _spFolder.m_ParentUrl = p_Url;
                _spFolder.m_WebsiteUrl = p_ClientContext.Web.Url;
                _spFolder.m_CreatedDT = p_Folder.TimeCreated;
                _spFolder.m_ModifiedDate = p_Folder.TimeLastModified;
                _spFolder.m_ItemCount = p_Folder.ItemCount;
                _spFolder.m_IsValidDateRange = validDateRange;

                if (COMMON.IsPermissions)
                {
                    ListItem _folderItem = p_Folder.ListItemAllFields;
                    p_ClientContext.Load(_folderItem, _item => _item.RoleAssignments);
                    p_ClientContext.ExecuteQuery();
                    _spFolder.m_Permissions = new SPPermissions().GetListPermissions(p_ClientContext, _folderItem.RoleAssignments, null, _folderItem);
                }
                // Migrated ids are fetched before the include filter is applied. A folder left out
                // of the selection still gets its table, for the documents read from it.
                if (COMMON.IsIncremental)
                    OnGetMigratedIdsForListEve(out p_MigratedIDTable, _spFolder.m_ListID.m_SPlistUniqID);

                // A non-empty include list works as a filter on raising the event only. The folder
                // object is still returned, so its documents and sub-folders are read. A null or
                // empty list lets every folder through.
                if (m_IncludeItemsList != null && m_IncludeItemsList.Count > 0 && !m_IncludeItemsList.ContainsKey(_spFolder.m_ListID.m_SPlistUniqID))
                    return _spFolder;

                OnSharepointListEve(_spFolder);
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "SendFolderEvent", ex);
            }
            return _spFolder;
        }
        #endregion

        #region Permissions
        /// <summary>Starts reading the permissions of a document; returns the task (also given through f_RoleTask).</summary>
        internal Task<ConcurrentBag<SPRoleDefinations>> GetPermissionForDoc(ClientContext p_Context, out Task<ConcurrentBag<SPRoleDefinations>> f_RoleTask, File p_File)
        {
            f_RoleTask = null;
            try
            {
                ListItem _docItem = p_File.ListItemAllFields;
                p_Context.Load(_docItem, _item => _item.RoleAssignments);
                p_Context.ExecuteQuery();
                SPPermissions _objSppermission = new SPPermissions();
                // The role assignments are loaded synchronously on p_Context; only building the
                // permission bag runs on the task. The caller must wait on the task. On an
                // exception both the result and f_RoleTask are null.
                f_RoleTask = Task.Factory.StartNew(() => _objSppermission.GetListPermissions(p_Context, _docItem.RoleAssignments, null, _docItem));
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetPermissionForDoc", ex);
            }
            return f_RoleTask;
        }
        #endregion
    }
}
