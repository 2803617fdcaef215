#region USING DIRECTIVES

using System;
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.SharePoint.Client;
using SP = TORTEZA.SysMessagingItems.Sharepoint;

#endregion USING DIRECTIVES

namespace SPWriter
{
    /// <summary>
    /// The other part of SharepointEngine: the migrated-ids table of incremental runs, the destination
    /// list item of a versioned list item, and the destination folder of a library.
    /// </summary>
    internal partial class SharepointEngine
    {
        /// <summary>
        /// Looks the source list up in the migrated-ids table (columns: 0 source id, 1 state, 2 destination parent id,
        /// 3 destination id, 4 template) and, when it was migrated before, maps it to its destination list or folder.
        /// </summary>
        /// <param name="p_SpList">source list</param>
        /// <param name="p_Context">destination client context</param>
        /// <returns>true when the list exists on the destination</returns>
        internal bool GetRecordsFromDB(SP.SharepointList p_SpList, ClientContext p_Context)
        {
            bool l_IsExists = false;
            try
            {
                // A missing or empty table means nothing was migrated before, so every list counts
                // as new.
                if (m_MigratedIdTbl == null || m_MigratedIdTbl.Rows.Count <= 0)
                {
                    return false;
                }
                // Compares column 0 as text with the source list's unique id. Only the first
                // matching row is used.
                DataRow l_Row = m_MigratedIdTbl.AsEnumerable().Where(dr => dr[0].ToString() == p_SpList.m_ListID.m_SPlistUniqID).FirstOrDefault();
                // A row with an empty destination id is treated as not migrated.
                if (l_Row != null && !string.IsNullOrEmpty(l_Row[3].ToString()))
                {
                    ListMetaInfo l_MetaInfo = new ListMetaInfo();
                    l_MetaInfo.m_ListID = l_Row[3].ToString();
                    // Column 4 must convert to an integer. Otherwise an exception is thrown, and
                    // the list is reported as not existing.
                    l_MetaInfo.m_TemplateType = (SP.SPTemplateType)Convert.ToInt32(l_Row[4]);
                    l_MetaInfo.m_Title = p_SpList.m_Title;
                    l_MetaInfo.m_WebUrl = p_Context.Web.Url;
                    if (m_DefaultWebDocLib != null)
                    {
                        l_MetaInfo.m_StrWebDocLibId = m_DefaultWebDocLib.Id.ToString();
                    }
                    // Overwrites any earlier entry for this source list.
                    m_ListInfoDictonary[p_SpList.m_ListID.m_SPlistUniqID] = l_MetaInfo;
                    l_IsExists = true;
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetRecordsFromDB", ex);
            }
            return l_IsExists;
        }

        /// <summary>
        /// Finds the destination item of a versioned list item through the item-id map, or creates it and maps it
        /// </summary>
        /// <param name="p_Context">destination client context</param>
        /// <param name="p_DestList">destination list</param>
        /// <param name="p_SrcItemKey">source key "listId>>itemId"</param>
        /// <param name="p_DestListItem">returns the destination item</param>
        /// <param name="p_SpItem">source item</param>
        internal void CheckListItemExist(ClientContext p_Context, ref List p_DestList, StringBuilder p_SrcItemKey, ref ListItem p_DestListItem, SP.SharePointItem p_SpItem)
        {
            try
            {
                string l_DestId = null;
                // Mapped values may be "listId>>itemId" or a bare item id. Only the part after
                // ">>" is used; for example, "abc>>17" gives "17".
                if (m_ListItemIdMapping.TryGetValue(p_SrcItemKey.ToString(), out l_DestId) && !string.IsNullOrEmpty(l_DestId))
                {
                    if (l_DestId.Contains(">>"))
                    {
                        l_DestId = l_DestId.Substring(l_DestId.IndexOf(">>") + 2);
                    }
                    p_DestListItem = p_DestList.GetItemById(l_DestId);
                    p_Context.Load(p_DestListItem);
                    p_Context.ExecuteQuery();
                }
                else
                {
                    // With no mapped item, an empty item is created and its id is stored, so later
                    // versions of the same source item reuse it instead of adding another.
                    p_DestListItem = p_DestList.AddItem(new ListItemCreationInformation());
                    p_DestListItem.Update();
                    p_Context.Load(p_DestListItem, li => li.Id);
                    p_Context.ExecuteQuery();
                    m_ListItemIdMapping[p_SrcItemKey.ToString()] = p_DestListItem.Id.ToString();
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "CheckListItemExist", ex);
            }
        }

        /// <summary>
        /// Loads a destination folder with its files
        /// </summary>
        /// <param name="p_Context">holds clientcontext</param>
        /// <param name="p_web">holds web</param>
        /// <param name="p_FolderId">holds the folder's unique id</param>
        /// <returns>the folder</returns>
        internal Folder LoadSpFolder(ClientContext p_Context, Web p_web, string p_FolderId)
        {
            Folder l_Folder = null;
            try
            {
                if (!(string.IsNullOrEmpty(p_FolderId)))
                {
                    // No request is sent once the connection is marked lost or a stop is
                    // requested. Null is returned then, as it is for an empty id.
                    if (CommonClass.m_LastErrorCode != LastErrorCode.NetConnectionDisconnected && CommonClass.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable && !CommonClass.IsStopProcess)
                    {
                        // Guid.Parse throws on a malformed id. That exception is caught and null
                        // is returned.
                        l_Folder = p_web.GetFolderById(System.Guid.Parse(p_FolderId));
                        p_Context.Load(l_Folder, _folder => _folder.Files
                            , _folder => _folder.ServerRelativeUrl
                            , _folder => _folder.UniqueId
                            , _folder => _folder.Name);
                        p_Context.ExecuteQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                l_Folder = null;
                CommonClass.ExLogger.LogError(ClassName, "LoadSpFolder", ex);
            }
            return l_Folder;
        }
    }
}
