using System;
using System.Runtime.CompilerServices;
using TORTEZA.SysMessagingItems.Sharepoint;
using Microsoft.SharePoint.Client;

namespace SPWriter
{
    /// <summary>
    /// The other part of VersionEngine: loads the destination item a version is written onto,
    /// and takes the source list's date format for the version's date fields.
    /// </summary>
    internal partial class VersionEngine
    {
        /// <summary>
        /// Loads the destination document (by its unique id) or list item (by "listId>>itemId" or the item id)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CheckNLoadDestinationItem(ClientContext p_Context, ref ListItem p_Item, ref Microsoft.SharePoint.Client.File p_FileItem,
            ref List p_List, string p_DestID, SPTemplateType p_VersionTemplate)
        {
            try
            {
                // A null or empty id loads nothing and leaves the ref arguments as the caller
                // passed them.
                if (string.IsNullOrEmpty(p_DestID))
                {
                    return;
                }
                if (p_VersionTemplate == SPTemplateType.Document)
                {
                    p_FileItem = p_Context.Web.GetFileById(Guid.Parse(p_DestID));
                    p_Context.Load(p_FileItem,
                        file => file.ListItemAllFields,
                        file => file.ServerRelativeUrl,
                        file => file.Name,
                        file => file.Versions);
                }
                else
                {
                    string l_ItemID = p_DestID;
                    // An id of the form "listId>>itemId" gives the list GUID before ">>" and the
                    // item id after it. A plain item id needs p_List to be set already by the
                    // caller.
                    if (p_DestID.Contains(">>"))
                    {
                        p_List = p_Context.Web.Lists.GetById(Guid.Parse(p_DestID.Substring(0, p_DestID.IndexOf(">>"))));
                        l_ItemID = p_DestID.Substring(p_DestID.IndexOf(">>") + 2);
                    }
                    p_Item = p_List.GetItemById(l_ItemID);
                    p_Context.Load(p_Item);
                }
                // One round trip loads whatever was queued. A malformed GUID or a missing item is
                // only logged, never thrown.
                p_Context.ExecuteQuery();
            }
            catch (Exception TaskEx)
            {
                CommonClass.ExLogger.LogError(ClassName, "CheckNLoadDestinationItem", TaskEx);
            }
        }

        /// <summary>
        /// Takes the source list's date format and separator, which GetDateTime reads
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSourceDateFormat(SPDateTimeFormat p_SrcDTFormat, string p_DTSeperator)
        {
            m_SrcDTFormat = p_SrcDTFormat;
            // Only the first character of the separator is kept. A null or empty separator keeps
            // the previous one.
            if (!string.IsNullOrEmpty(p_DTSeperator))
            {
                m_DTSeperator = p_DTSeperator[0];
            }
        }
    }
}
