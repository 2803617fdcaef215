using System;
using System.Linq.Expressions;
using Microsoft.SharePoint.Client;
using TORTEZA.SysMessagingItems.Sharepoint;
using ISPReader;

namespace TORTEZA.SharepointScanner
{
    partial class SPWebSite
    {
        #region List collections
        /// <summary>
        /// Loads the lists of a site with what a full scan reads of them; the caller picks those of the template
        /// (p_TemplateID returns it).
        /// </summary>
        internal ListCollection GetListCollection(ClientContext p_ClientContext, Web p_web, int p_BaseTemplate, int p_TimeBias, ref int p_TemplateID)
        {
            // A full scan loads every list property that SendListEvent copies for Full and Normal
            // scans. A new property read there needs its expression added here.
            return LoadListCollection(p_ClientContext, p_web, p_BaseTemplate, ref p_TemplateID, "GetListCollection",
                list => list.Id, list => list.Title, list => list.BaseTemplate, list => list.Created,
                list => list.LastItemModifiedDate, list => list.ItemCount, list => list.Description, list => list.RootFolder,
                list => list.EnableAttachments, list => list.EnableFolderCreation, list => list.EnableMinorVersions,
                list => list.EnableVersioning, list => list.ForceCheckout, list => list.Hidden, list => list.MultipleDataList,
                list => list.NoCrawl, list => list.OnQuickLaunch, list => list.ReadSecurity, list => list.WriteSecurity,
                list => list.MajorVersionLimit, list => list.MajorWithMinorVersionsLimit, list => list.ValidationFormula,
                list => list.ValidationMessage, list => list.DataSource);
        }

        /// <summary>
        /// Loads the lists of a site with only what a quick scan shows of them; the caller picks those of the template
        /// (p_TemplateID returns it).
        /// </summary>
        internal ListCollection GetQuickListCollection(ClientContext p_ClientContext, Web p_web, int p_BaseTemplate, int p_TimeBias, ref int p_TemplateID)
        {
            // A quick scan loads only what SendListEvent reads for every scan type, plus
            // RootFolder. Reading any other property of these lists throws, because the client
            // library has not loaded it.
            return LoadListCollection(p_ClientContext, p_web, p_BaseTemplate, ref p_TemplateID, "GetQuickListCollection",
                list => list.Id, list => list.Title, list => list.BaseTemplate, list => list.Created,
                list => list.LastItemModifiedDate, list => list.ItemCount, list => list.RootFolder);
        }

        /// <summary>Loads the site's lists, each with the properties given; p_Method names the caller in the log.</summary>
        private ListCollection LoadListCollection(ClientContext p_ClientContext, Web p_web, int p_BaseTemplate, ref int p_TemplateID, string p_Method,
            params Expression<Func<List, object>>[] p_Retrievals)
        {
            ListCollection l_ListCollection = null;
            try
            {
                // The collection is assigned before any query, so even after a failed query the
                // caller gets a non-null collection whose lists may not be loaded.
                l_ListCollection = p_web.Lists;
                p_ClientContext.Load(l_ListCollection);
                p_ClientContext.ExecuteQuery();
                foreach (List l_list in l_ListCollection)
                {
                    p_ClientContext.Load(l_list, p_Retrievals);
                }
                // Two round trips: the first fills the collection, and the second loads the
                // requested properties of every list in one batch.
                p_ClientContext.ExecuteQuery();
                // p_TemplateID is set only when both queries succeed; otherwise it keeps the
                // caller's value.
                p_TemplateID = p_BaseTemplate;
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, p_Method, eX);
                // A failure is logged as NetworkNotAvaliable only when the connection check also
                // fails. Other failures leave the error code as it was.
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                }
            }
            return l_ListCollection;
        }
        #endregion

        #region Sub folders
        /// <summary>
        /// Raises a list event for each sub-folder of a selected library (its root folder) or folder
        /// (NewDocumentLibraryTemplate: the list id is the folder's id).
        /// </summary>
        internal void GetDocLibrarySubFolder(SharepointList p_list)
        {
            try
            {
                Folder l_folder = null;
                ClientContext l_objTempContext = null;

                if (COMMON.StopProcess)
                {
                    return;
                }
                if (!m_SiteContextDictionary.TryGetValue(p_list.m_WebsiteUrl, out l_objTempContext))
                {
                    int l_retry = 0;
                    l_objTempContext = Getclientcontext(p_list.m_WebsiteUrl, ref l_retry);
                    if (l_objTempContext != null)
                        m_SiteContextDictionary.TryAdd(p_list.m_WebsiteUrl, l_objTempContext);
                }

                // For NewDocumentLibraryTemplate the stored id is a folder id; for other templates
                // it is a list id, and the list's root folder is used.
                if (p_list.ListTemplateType == SPTemplateType.NewDocumentLibraryTemplate)
                {
                    l_folder = l_objTempContext.Web.GetFolderById(Guid.Parse(p_list.m_ListID.m_SPlistUniqID));
                }
                else
                {
                    l_folder = l_objTempContext.Web.Lists.GetById(new Guid(p_list.m_ListID.m_SPlistUniqID)).RootFolder;
                }
                l_objTempContext.Load(l_folder, folder => folder.Folders, folder => folder.ServerRelativeUrl);
                l_objTempContext.ExecuteQuery();

                SPDocumentLibrary l_spDocLib = GetDocLibObject();
                if (l_spDocLib == null)
                {
                    return;
                }
                // Stop is checked before each sub-folder, and the migrated-id table that is
                // returned is not kept.
                foreach (Folder l_subFolder in l_folder.Folders)
                {
                    if (COMMON.StopProcess)
                    {
                        break;
                    }
                    System.Data.DataTable l_MigratedIDsTable;
                    l_spDocLib.SendFolderEvent(l_objTempContext, l_subFolder, p_list.m_UrlPath, p_list.m_ListID, out l_MigratedIDsTable);
                }
                l_spDocLib = null;
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "GetDocLibrarySubFolder", eX);
            }
        }
        #endregion
    }
}
