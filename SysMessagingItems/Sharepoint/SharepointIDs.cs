using System;
using System.Security.Cryptography;
using System.Text;

namespace TORTEZA.SysMessagingItems.Sharepoint
{
    /// <summary>
    /// ID of a SharePoint site (web)
    /// </summary>
    [Serializable]
    public class SharepointSiteID
    {
        public string m_UniqSiteid;
        public string m_ReaderID;
        /// <summary>
        /// Each ID refers to the one above it: an item to its list, a list to its site and parent
        /// folder, a site to its parent site.
        /// </summary>
        public SharepointSiteID m_ParentSiteID;
    }

    /// <summary>
    /// ID of a SharePoint list, library or folder
    /// </summary>
    [Serializable]
    public class SharepointListID
    {
        public string m_SPlistUniqID;
        public SharepointSiteID m_SPSiteID;
        public SharepointListID m_ParentFolderID;
    }

    /// <summary>
    /// ID of a SharePoint list item or document
    /// </summary>
    [Serializable]
    public class SharepointItemID
    {
        public string m_SpItemUniqID;
        public SharepointListID m_SpListID;
    }

    /// <summary>
    /// ID of a version of a SharePoint document
    /// </summary>
    [Serializable]
    public class SharepointItemVersionID
    {
        public int m_FileVersionID;
        public SharepointItemID m_SpListItemID;
    }

    /// <summary>
    /// ID of a chunk of a SharePoint document
    /// </summary>
    [Serializable]
    public class SharepointChunkID
    {
        public string m_UniqueChunkID;
        public SharepointItemID m_SpItemID;

        /// <summary>
        /// Unique id of the chunk from its byte range
        /// </summary>
        public string GetChunkUniqID(long p_StartOffset, long p_EndOffset)
        {
            // For example, offsets 0 and 1048575 give "0-1048575". The fields of this instance
            // take no part in the result.
            return p_StartOffset.ToString() + "-" + p_EndOffset.ToString();
        }
    }

    /// <summary>
    /// ID of an attachment of a SharePoint list item
    /// </summary>
    [Serializable]
    public class SPAttachmentID
    {
        public SharepointItemID m_ParentItemID;
        public string m_UniqGuid;

        /// <summary>
        /// Unique id of the attachment from its url (the same url gives the same id)
        /// </summary>
        public string GetChunkUniqID(string p_Url)
        {
            using (MD5 l_md5 = MD5.Create())
            {
                // MD5 gives exactly the 16 bytes a Guid needs, so each url maps to one fixed GUID
                // string. Null is hashed as the empty string, so null and "" give the same id.
                // Urls that differ only in case give different ids.
                return new Guid(l_md5.ComputeHash(Encoding.UTF8.GetBytes(p_Url ?? string.Empty))).ToString();
            }
        }
    }
}
