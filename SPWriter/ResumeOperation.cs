/*
 * Rebuilds in-memory state for resuming a SharePoint write from a DataTable of recorded progress,
 * m_resumableInfoTable, which the caller must assign (with m_strWebDefaultDocLib) before calling
 * either fill method. FillListItemIdMapping turns table rows into a key-to-item-ID map, while
 * FillListMapDictionary re-queries SharePoint for each folder or list recorded in the table and
 * stores a ListMetaInfo per key. Both methods log exceptions through CommonClass.ExLogger instead
 * of throwing, so a failure leaves the caller's dictionaries partly filled or unchanged. Columns
 * are read by position: 0 is the key, 2 a folder or list GUID, 3 the mapped item ID, 4 the
 * template type as an int.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using TORTEZA.SysMessagingItems.Sharepoint;
using Microsoft.SharePoint.Client;
using System.Runtime.CompilerServices;

namespace SPWriter
{
    internal class ResumeOperation
    {
        internal string ClassName;
        /// <summary>
        /// Represents WebDefaultDocumentLibrary
        /// </summary>
        internal string m_strWebDefaultDocLib;
        /// <summary>
        /// Datatable to represent the Resumable Info
        /// </summary>
        internal DataTable m_resumableInfoTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResumeOperation()
        {
            // ClassName is passed as the source name to every LogError call in this class.
            this.ClassName = "ResumeOperation";
        }

        /// <summary>
        /// Filling up Map List ID Dictionary
        /// </summary>
        /// <param name="p_ListItemIDmapping"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillListItemIdMapping(ref ConcurrentDictionary<string, string> p_ListItemIDmapping)
        {
            try
            {
                // With no table or no rows the method returns before touching the ref argument, so
                // the caller keeps whatever dictionary it already had.
                if (m_resumableInfoTable == null || m_resumableInfoTable.Rows.Count <= 0) return;
                // ToDictionary throws if two rows share the same column 0 text; the catch below
                // logs it and the caller's dictionary stays as it was, because the replacement is
                // assigned only after the whole map is built.
                var dictionary =
                    m_resumableInfoTable.AsEnumerable().ToDictionary(row => row[0].ToString(), row => row[3].ToString());
                // The caller's reference is replaced by a new dictionary rather than merged into,
                // so any entries it held before are discarded.
                p_ListItemIDmapping = new ConcurrentDictionary<string, string>(dictionary);
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Filling list meta data
        /// </summary>
        /// <param name="m_ListMapDictonary"></param>
        /// <param name="p_Context"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillListMapDictionary(ref ConcurrentDictionary<string, ListMetaInfo> m_ListMapDictonary, ClientContext p_Context)
        {
            try
            {
                // Only rows whose column 4 is FileDocument, ListGeneric or ListDataDocument and
                // whose key contains no ">>" are processed. Field<int> throws on a DBNull type
                // cell, and a null table also throws here; either case lands in the outer catch
                // and ends the whole method.
                foreach (var dr in m_resumableInfoTable.AsEnumerable().Where(dr => (dr.Field<int>(4) == (int)SPTemplateType.FileDocument || dr.Field<int>(4) == (int)SPTemplateType.ListGeneric || dr.Field<int>(4) == (int)SPTemplateType.ListDataDocument) && !dr[0].ToString().Contains(@">>")).AsEnumerable())
                {
                    // Each row has its own try, so an unparsable GUID or a missing folder or list
                    // is logged and the loop moves on to the next row.
                    try
                    {
                        string key = null, strListId = null;
                        Folder folder = null;
                        var listMetaInfo = new ListMetaInfo();
                        var spMediaUpload = new SpMediaUpload();
                        Microsoft.SharePoint.Client.List list = null;
                        key = dr[0].ToString();
                        strListId = dr[2].ToString();
                        var spType = (SPTemplateType)dr[4];
                        listMetaInfo.m_StrWebDocLibId = m_strWebDefaultDocLib;
                        switch (spType)
                        {
                            case SPTemplateType.FileDocument:
                                // A FileDocument row stores a folder GUID; Load requests only Name
                                // and UniqueId, and ExecuteQuery makes one server round trip per
                                // row. m_listFields stays null for these entries.
                                folder = p_Context.Web.GetFolderById(Guid.Parse(strListId));
                                p_Context.Load(folder, folder1 => folder1.Name, folder1 => folder1.UniqueId);
                                p_Context.ExecuteQuery();
                                listMetaInfo.m_ListID = folder.UniqueId.ToString();
                                listMetaInfo.m_TemplateType = SPTemplateType.FileDocument;
                                listMetaInfo.m_Title = folder.Name;
                                listMetaInfo.m_WebUrl = p_Context.Web.Url;
                                break;
                            case SPTemplateType.ListGeneric:
                            case SPTemplateType.ListDataDocument:
                                list = p_Context.Web.Lists.GetById(Guid.Parse(strListId));
                                p_Context.Load(list, list1 => list1.Title, list1 => list1.Id);
                                p_Context.ExecuteQuery();
                                // Field information comes from SpMediaUpload.GetListFields, called
                                // after the list's Title and Id have been fetched.
                                listMetaInfo.m_listFields = spMediaUpload.GetListFields(p_Context, list);
                                listMetaInfo.m_ListID = list.Id.ToString();
                                listMetaInfo.m_TemplateType = spType == SPTemplateType.ListDataDocument
                                    ? SPTemplateType.ListDataDocument
                                    : SPTemplateType.ListGeneric;
                                listMetaInfo.m_Title = list.Title;
                                listMetaInfo.m_WebUrl = p_Context.Web.Url;
                                break;
                        }
                        // TryAdd leaves an existing entry in place, so a key already in the map is
                        // not overwritten.
                        m_ListMapDictonary.TryAdd(key, listMetaInfo);
                    }
                    catch (Exception ex)
                    {
                        CommonClass.ExLogger.LogError(ClassName, MethodInfo.GetCurrentMethod().Name + "::foreach loop::", ex);
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, MethodInfo.GetCurrentMethod().Name, ex);
                return;
            }
        }
    }
}
