using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security;
using Microsoft.SharePoint.Client;
using TORTEZA.SysMessagingItems.Sharepoint;
using TORTEZA.MailExaminerCommon;
using ISPReader;

namespace TORTEZA.SharepointScanner
{
    /// <summary>Asks the site walker to raise the list event of a generic list; returns the list sent.</summary>
    internal delegate SharepointList OnSendList(List p_objList, ConcurrentDictionary<string, SPListFields> p_Fields, SharepointSiteID p_SiteID, ConcurrentBag<SPRoleDefinations> p_Permissions, string parentUrl, bool p_IsFolder, string p_WebSiteURl, bool p_IsValidDateRange, out DataTable p_MigratedIDTable);

    /// <summary>
    /// Reads the generic lists of a site: a list event for each, then its items with their field values, versions,
    /// attachments and permissions.
    /// </summary>
    class SPListItem
    {
        #region Private Members
        /// <summary>
        /// Used as the source name in every error logged by this class.
        /// </summary>
        private string ClassName;
        #endregion

        #region Events
        internal event OnReadAttachment eve_attachment;
        internal event ONSharepointItem eve_OnSharepointItem;
        internal event OnSPItemVersion eve_OnSharepointItemVersion;
        internal event OnReadFailure eve_OnReadFail;
        internal event OnSendList eve_OnSendList;
        internal event OnReadPercentage eve_Percentage;
        #endregion

        #region Members
        internal string m_Userid;
        internal SecureString m_SecurePassword;
        internal string m_VersionNumbers;
        internal ConcurrentDictionary<string, SysFolderSelectionInfo> m_IncludeItemList;
        internal bool m_IsIncludeLists;
        internal CheckConnection m_ObjChkConnection;
        #endregion

        #region Constructor
        internal SPListItem()
        {
            ClassName = "SPListItem";
            m_ObjChkConnection = new CheckConnection();
        }
        #endregion

        #region Lists
        /// <summary>Reads every generic list of the collection that the selection (if any) includes.</summary>
        internal void ReadListCollection(ClientContext p_ClientContext, ListCollection p_ListCollection, DateTime p_FromDate, DateTime p_ToDate, int p_TimeBias, SharepointSiteID p_SiteID, string p_ParentUrl)
        {
            try
            {
                // Each list has its own try, so a failed list is logged and the rest are still
                // read. The outer catch covers failures while enumerating the collection itself.
                foreach (List l_list in p_ListCollection)
                {
                    try
                    {
                        // A stop request or a lost network ends the whole walk, not just this
                        // list. ReadListItems repeats the same checks for each item.
                        if (COMMON.StopProcess || COMMON.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable) { break; }
                        if (COMMON.IsDemoversion && COMMON.IsDemoListExceed) { break; }
                        // Only generic lists are read here; lists of any other template are
                        // skipped.
                        if (l_list.BaseTemplate != (int)SPTemplateType.GenericList) { continue; }
                        // While a selection is active, a list is read only if its Id string is a
                        // key of m_IncludeItemList.
                        if (IsSelectionActive() && !m_IncludeItemList.ContainsKey(l_list.Id.ToString())) { continue; }

                        // Fields, role assignments and default view are loaded in one round trip,
                        // before GetListFields and GetListPermissions use them.
                        p_ClientContext.Load(l_list, list => list.Fields, list => list.RoleAssignments, list => list.DefaultView);
                        p_ClientContext.ExecuteQuery();

                        // This is the date check for the list as a whole, from its created and
                        // last-item-modified dates. It goes out with the list event; items are
                        // still filtered one by one later.
                        bool l_isValidDateRange = IsValidDate(l_list.Created, l_list.LastItemModifiedDate, p_FromDate, p_ToDate, p_TimeBias);
                        ConcurrentDictionary<string, SPListFields> l_fields = new SPFieldsClass().GetListFields(p_ClientContext, l_list);
                        ConcurrentBag<SPRoleDefinations> l_permissions = null;
                        // Permissions stay null when they are not asked for.
                        if (COMMON.IsPermissions)
                        {
                            l_permissions = new SPPermissions().GetListPermissions(p_ClientContext, l_list.RoleAssignments, l_list, null);
                        }

                        DataTable l_migratedIDTable = null;
                        // The handler returns the list to read into, and through the out parameter
                        // the IDs migrated before. A null result skips this list's items.
                        SharepointList l_spList = eve_OnSendList(l_list, l_fields, p_SiteID, l_permissions, p_ParentUrl, false, p_ClientContext.Web.Url, l_isValidDateRange, out l_migratedIDTable);
                        if (l_spList == null) { continue; }

                        ReadListItems(p_ClientContext, l_list, l_spList, l_fields, p_FromDate, p_ToDate, p_TimeBias, l_migratedIDTable);
                    }
                    catch (Exception eX)
                    {
                        COMMON.ExLogger.LogError(ClassName, "ReadListCollection::foreach", eX);
                    }
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "ReadListCollection", eX);
            }
        }
        #endregion

        #region Items
        /// <summary>Reads the items of a list: versions first, then the item with its attachments, then the read percentage.</summary>
        private void ReadListItems(ClientContext p_ClientContext, List p_List, SharepointList p_SpList, ConcurrentDictionary<string, SPListFields> p_Fields, DateTime p_FromDate, DateTime p_ToDate, int p_TimeBias, DataTable p_MigratedIDTable)
        {
            // The all-items query brings back every item in one call. Its count is the base for
            // the read percentage.
            ListItemCollection l_items = p_List.GetItems(CamlQuery.CreateAllItemsQuery());
            p_ClientContext.Load(l_items);
            p_ClientContext.ExecuteQuery();

            int l_read = 0;
            int l_total = l_items.Count;
            foreach (ListItem l_item in l_items)
            {
                SharePointItem l_spItem = null;
                if (COMMON.StopProcess || COMMON.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable) { break; }
                if (COMMON.IsDemoversion && COMMON.IsDemoListExceed) { break; }
                try
                {
                    // Every item reached is counted, skipped ones included, so the percentage
                    // still reaches 100 when items are filtered out.
                    l_read++;

                    string l_itemID = l_item.Id.ToString(CultureInfo.InvariantCulture);
                    // Item selection is looked up by the list's unique ID, not by the list title.
                    if (!IsItemSelected(p_SpList.m_ListID.m_SPlistUniqID, l_itemID)) { continue; }

                    // One round trip per item loads everything used below.
                    p_ClientContext.Load(l_item, item => item.DisplayName, item => item.FieldValuesAsHtml, item => item.FieldValuesAsText,
                        item => item.AttachmentFiles, item => item.RoleAssignments, item => item.Versions);
                    p_ClientContext.ExecuteQuery();

                    // A missing Created or Modified value becomes DateTime.MinValue.
                    DateTime l_created = ReadDate(l_item["Created"]);
                    DateTime l_modified = ReadDate(l_item["Modified"]);
                    if (!IsValidDate(l_created, l_modified, p_FromDate, p_ToDate, p_TimeBias)) { continue; }

                    l_spItem = new SharePointItem();
                    l_spItem.m_ListItemID = new SharepointItemID() { m_SpItemUniqID = l_itemID, m_SpListID = p_SpList.m_ListID };
                    l_spItem.m_TemplateType = SPTemplateType.GenericList;
                    l_spItem.m_DisplayName = l_item.DisplayName;
                    l_spItem.m_Title = Convert.ToString(l_item["Title"]);
                    l_spItem.m_ParentUrl = p_SpList.m_UrlPath;
                    l_spItem.m_UrlPath = p_SpList.m_UrlPath + "/" + l_itemID;
                    l_spItem.m_CreatedDT = l_created;
                    l_spItem.m_ModifiedDate = l_modified;

                    // A value of "0" means the item was fully migrated before. It is raised with
                    // m_IsPreviouslyMigrated set and without fields, versions, permissions or
                    // attachments. Any other value is the last migrated version label, and only
                    // later versions are sent.
                    string l_migratedVersion = MigratedVersion(p_MigratedIDTable, l_itemID);
                    if (l_migratedVersion == "0")
                    {
                        l_spItem.m_IsPreviouslyMigrated = true;
                        eve_OnSharepointItem(l_spItem);
                        continue;
                    }

                    if (p_Fields != null)
                    {
                        // Each item gets its own copy of the field definitions, so its values
                        // never land in the dictionary shared by the list.
                        l_spItem.m_FieldValues = CopyFields(p_Fields);
                        new SPFieldsClass().ReadItemFieldValue(p_ClientContext, l_item, ref l_spItem.m_FieldValues);
                    }
                    // Versions are read only when they are asked for and the list has versioning
                    // enabled.
                    if (COMMON.IsVersioning && p_List.EnableVersioning)
                    {
                        ReadItemVersions(l_item, l_spItem, p_Fields, l_migratedVersion);
                    }
                    if (COMMON.IsPermissions)
                    {
                        l_spItem.m_Permissions = new SPPermissions().GetListPermissions(p_ClientContext, l_item.RoleAssignments, null, l_item);
                    }
                    if (p_List.EnableAttachments && l_item.AttachmentFiles.Count > 0)
                    {
                        l_spItem.m_Attachments = new SPAttachmentClass().GetListItemAttachments(p_ClientContext, l_item.AttachmentFiles, l_spItem.m_ListItemID, l_spItem.m_UrlPath, p_SpList.m_UrlPath);
                    }

                    // The item is raised before its attachments, so every attachment event follows
                    // the item it belongs to.
                    eve_OnSharepointItem(l_spItem);

                    if (l_spItem.m_Attachments != null)
                    {
                        foreach (SPItemAttachment l_attachment in l_spItem.m_Attachments)
                        {
                            eve_attachment(l_attachment);
                        }
                    }

                    // Only fully read items count toward the demo limit. With a limit of 10, the
                    // tenth item sets IsDemoListExceed and both loops stop at their next check.
                    if (COMMON.IsDemoversion)
                    {
                        COMMON.ListItemCount = COMMON.ListItemCount + 1;
                        if (COMMON.ListItemCount >= COMMON.DemoListitemLimit)
                            COMMON.IsDemoListExceed = true;
                    }
                }
                catch (Exception eX)
                {
                    COMMON.ExLogger.LogError(ClassName, "ReadListItems::foreach", eX);
                    // l_spItem is still null if the failure came before it was built; the failure
                    // is then reported against the list.
                    RaiseReadFail(p_SpList, l_item, l_spItem);
                }
                finally
                {
                    try
                    {
                        // The guard prevents division by zero. The percentage is integer division,
                        // so 7 of 9 read gives 77. This finally block runs on continue as well, so
                        // skipped items still advance the percentage.
                        if (l_total > 0)
                            eve_Percentage(p_SpList.m_ListID, l_read * 100 / l_total);
                    }
                    catch (Exception eX)
                    {
                        COMMON.ExLogger.LogError(ClassName, "ReadListItems::Percentage", eX);
                    }
                }
            }
        }

        /// <summary>Raises a version event for each older version of an item (past the version numbers asked for and those migrated before).</summary>
        private void ReadItemVersions(ListItem p_Item, SharePointItem p_SpItem, ConcurrentDictionary<string, SPListFields> p_Fields, string p_MigratedVersion)
        {
            // An empty or unparsable m_VersionNumbers leaves 0, which means no lower bound.
            decimal l_fromVersion = 0;
            decimal.TryParse(m_VersionNumbers, NumberStyles.Number, CultureInfo.InvariantCulture, out l_fromVersion);
            // Likewise, with no migrated version the bound stays 0.
            decimal l_migrated = 0;
            decimal.TryParse(p_MigratedVersion, NumberStyles.Number, CultureInfo.InvariantCulture, out l_migrated);

            foreach (ListItemVersion l_version in p_Item.Versions)
            {
                SharepointFileVersion l_fileVersion = new SharepointFileVersion();
                l_fileVersion.m_FileVersionId = l_version.VersionId.ToString(CultureInfo.InvariantCulture);
                l_fileVersion.m_VersionLabel = l_version.VersionLabel;
                l_fileVersion.m_IsCurrentVersion = l_version.IsCurrentVersion;
                l_fileVersion.m_ID = new SharepointItemVersionID() { m_FileVersionID = l_version.VersionId, m_SpListItemID = p_SpItem.m_ListItemID };
                // The current version is not raised as a version event; it becomes the item's own
                // m_Version.
                if (l_version.IsCurrentVersion)
                {
                    p_SpItem.m_Version = l_fileVersion;
                    continue;
                }

                // Labels are parsed in the invariant culture, so "2.5" compares below "3.0".
                decimal l_label = decimal.Parse(l_version.VersionLabel, CultureInfo.InvariantCulture);
                // With m_VersionNumbers "2.0" and migrated version "3.0", versions 1.0 to 3.0 are
                // skipped and 4.0 is raised.
                if (l_label < l_fromVersion || l_label <= l_migrated) { continue; }
                if (COMMON.StopProcess) { break; }

                SharePointItem l_spVersion = new SharePointItem();
                l_spVersion.m_ListItemID = p_SpItem.m_ListItemID;
                l_spVersion.m_TemplateType = p_SpItem.m_TemplateType;
                l_spVersion.m_DisplayName = p_SpItem.m_DisplayName;
                l_spVersion.m_Title = p_SpItem.m_Title;
                l_spVersion.m_ParentUrl = p_SpItem.m_ParentUrl;
                // A version's path is the item path plus its label, so item 12 version 3.0 gets
                // ".../12/3.0".
                l_spVersion.m_UrlPath = p_SpItem.m_UrlPath + "/" + l_version.VersionLabel;
                l_spVersion.m_CreatedDT = p_SpItem.m_CreatedDT;
                // A version's modified date is the time that version was created.
                l_spVersion.m_ModifiedDate = l_version.Created;
                l_spVersion.m_IsVersionData = true;
                l_spVersion.m_Version = l_fileVersion;
                if (p_Fields != null)
                {
                    l_spVersion.m_FieldValues = CopyFields(p_Fields);
                    // Only version values whose key matches a list field are kept; the rest are
                    // dropped. Values are converted in the invariant culture.
                    foreach (KeyValuePair<string, object> l_value in l_version.FieldValues)
                    {
                        SPListFields l_field;
                        if (l_spVersion.m_FieldValues.TryGetValue(l_value.Key, out l_field))
                            l_field.m_value = Convert.ToString(l_value.Value, CultureInfo.InvariantCulture);
                    }
                }
                eve_OnSharepointItemVersion(l_spVersion);
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// A selection applies only when the include flag is set and the dictionary is non-empty;
        /// otherwise everything is read.
        /// </summary>
        private bool IsSelectionActive()
        {
            return m_IsIncludeLists && m_IncludeItemList != null && m_IncludeItemList.Count > 0;
        }

        private bool IsItemSelected(string p_ListID, string p_ItemID)
        {
            SysFolderSelectionInfo l_selection;
            if (!IsSelectionActive()) return true;
            if (!m_IncludeItemList.TryGetValue(p_ListID, out l_selection)) return false;
            // The list's entry selects either all of its items or only the IDs in its list.
            return l_selection.IsAllItems || (l_selection.SelectedItemsList != null && l_selection.SelectedItemsList.Contains(p_ItemID));
        }

        /// <summary>Whether the created or modified date (as COMMON.DateFilterType says) is in the filter's range.</summary>
        private bool IsValidDate(DateTime p_Created, DateTime p_Modified, DateTime p_FromDate, DateTime p_ToDate, int p_TimeBias)
        {
            // With no filter type, or with both bounds at MinValue (no dates given, see
            // ReadParams), everything passes.
            if (COMMON.DateFilterType == FilterDateType.None || (p_FromDate == DateTime.MinValue && p_ToDate == DateTime.MinValue))
                return true;
            DateTime l_date = COMMON.DateFilterType == FilterDateType.CreationDateTime ? p_Created : p_Modified;
            return new SPFieldsClass().CheckValidDateRange(l_date, p_FromDate, p_ToDate, p_TimeBias);
        }

        private static DateTime ReadDate(object p_Value)
        {
            if (p_Value == null) return DateTime.MinValue;
            if (p_Value is DateTime) return (DateTime)p_Value;
            // Strings are parsed in the invariant culture. An unparsable value throws, and the
            // caller's catch reports the item as a read failure.
            return DateTime.Parse(Convert.ToString(p_Value), CultureInfo.InvariantCulture);
        }

        /// <summary>The last version migrated before of an item ("0" = done), or null.</summary>
        private static string MigratedVersion(DataTable p_MigratedIDTable, string p_ItemID)
        {
            // Returns null unless reading is incremental and the table has at least two columns:
            // column 0 holds the item ID, column 1 the version.
            if (!COMMON.IsIncremental || p_MigratedIDTable == null || p_MigratedIDTable.Columns.Count < 2) return null;
            // If an ID appears in more than one row, the first row wins.
            DataRow l_row = p_MigratedIDTable.AsEnumerable().FirstOrDefault(dr => dr[0].ToString() == p_ItemID);
            return l_row == null || l_row[1] == null ? null : l_row[1].ToString();
        }

        /// <summary>A copy of the list's fields for one item (or version), to hold that item's values.</summary>
        private static ConcurrentDictionary<string, SPListFields> CopyFields(ConcurrentDictionary<string, SPListFields> p_Fields)
        {
            ConcurrentDictionary<string, SPListFields> l_copy = new ConcurrentDictionary<string, SPListFields>();
            foreach (KeyValuePair<string, SPListFields> l_pair in p_Fields)
            {
                SPListFields l_field = new SPListFields();
                // Public fields are copied by reflection, so fields added to SPListFields are
                // copied too. The copy is shallow: reference-typed fields stay shared.
                foreach (FieldInfo l_info in typeof(SPListFields).GetFields())
                    l_info.SetValue(l_field, l_info.GetValue(l_pair.Value));
                // The value is cleared so that nothing carries over from the shared definition.
                l_field.m_value = null;
                l_copy.TryAdd(l_pair.Key, l_field);
            }
            return l_copy;
        }

        private void RaiseReadFail(SharepointList p_SpList, ListItem p_Item, SharePointItem p_SpItem)
        {
            try
            {
                SPInfoClass l_spInfo = new SPInfoClass();
                l_spInfo.m_SrcParentUrl = p_SpList.m_UrlPath;
                l_spInfo.m_TemplateType = (int)SPTemplateType.GenericList;
                // The failure is reported against the item when it was built, otherwise against
                // the list.
                l_spInfo.m_SrcID = p_SpItem != null ? (object)p_SpItem.m_ListItemID : p_SpList.m_ListID;
                l_spInfo.m_SourceUrl = p_SpItem != null ? p_SpItem.m_UrlPath : p_SpList.m_UrlPath;
                eve_OnReadFail(l_spInfo);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "RaiseReadFail", eX);
            }
        }
        #endregion
    }
}
