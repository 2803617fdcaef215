using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems.Sharepoint
{
    /// <summary>
    /// A SharePoint site (web)
    /// </summary>
    [Serializable]
    public class SysSharepointSite
    {
        public SharepointSiteID m_SiteID;
        public string m_UrlPath;
        public string m_ParentUrl;
        public string m_Description;
        public string m_Title;
        public string m_Webtemplate;
        public uint m_Language;
        public bool m_IsMainSite;
    }

    /// <summary>
    /// A SharePoint list, document library or folder
    /// </summary>
    [Serializable]
    public class SharepointList
    {
        public SharepointListID m_ListID;
        /// <summary>
        /// Filled by casting List.BaseTemplate, so it may hold a number that has no name in
        /// SPTemplateType.
        /// </summary>
        public SPTemplateType ListTemplateType;

        public string m_UrlPath;
        public string m_WebsiteUrl;
        public string m_ParentUrl;
        public string m_Title;
        public string m_DisplayName;
        public string m_Description;
        public string m_ValidationFormula;
        public string m_ValidationMsg;
        public string m_DateTimeSeperator;

        /// <summary>
        /// DateTime fields left unset read as DateTime.MinValue.
        /// </summary>
        public DateTime m_CreatedDT;
        public DateTime m_ModifiedDate;

        public int m_ItemCount;
        public int m_majorVersionLimit;
        public int m_MajorwithMinorVersion;
        public int m_readSecurity;
        public int m_writerSecurity;

        public bool m_EnableAttachments;
        public bool m_EnableFolders;
        public bool m_EnableMinorVersion;
        public bool m_EnableVersioning;
        public bool m_Hidden;
        public bool m_ForcedCheckOut;
        public bool m_MultiDataList;
        public bool m_IsNoCrawl;
        public bool m_OnQuickLaunch;
        public bool m_IsValidDateRange;

        /// <summary>
        /// There is no constructor, so these collections stay null until whoever fills the list
        /// creates them. A ConcurrentBag keeps no order, so the order of permissions is not
        /// preserved.
        /// </summary>
        public ConcurrentDictionary<string, SPListFields> m_ListFields;
        public ConcurrentBag<SPRoleDefinations> m_Permissions;
        public SPDateTimeFormat m_DateTimeFormat;
        public Dictionary<string, string> m_DataSourceProperties;
    }

    /// <summary>
    /// A SharePoint document, web page or list item
    /// </summary>
    [Serializable]
    public class SharePointItem
    {
        public SharepointItemID m_ListItemID;
        public SPTemplateType m_TemplateType;

        public string m_UrlPath;
        public string m_ParentUrl;
        public string m_DisplayName;
        public string m_Title;
        public string m_TempFilepath;
        public string m_CheckInComment;
        public string m_Level;
        public string m_CheckOuttype;

        public long m_Length;
        public long m_Size;
        public int m_MajorVersion;
        public int m_MinorVersion;
        public DateTime m_CreatedDT;
        public DateTime m_ModifiedDate;

        public ConcurrentBag<SPRoleDefinations> m_Permissions;
        public SharepointUser m_CheckedBy;
        public SharepointUser m_LockedByUser;
        public SharepointUser m_ModifiedBy;
        public bool m_IsVersionData;
        public bool m_IsPreviouslyMigrated;
        public byte[] m_FileData;
        public SharepointFileVersion m_Version;

        public ConcurrentDictionary<string, SPListFields> m_FieldValues;
        public ConcurrentBag<SPItemAttachment> m_Attachments;
    }

    /// <summary>
    /// A version of a SharePoint document or list item
    /// </summary>
    [Serializable]
    public class SharepointFileVersion
    {
        public string m_FileVersionId;
        public string m_VersionLabel;
        public string m_CreatedByUser;
        public SharepointItemVersionID m_ID;
        public bool m_IsCurrentVersion;
    }

    /// <summary>
    /// A chunk of the content of a SharePoint document
    /// </summary>
    [Serializable]
    public class SPItemChunk
    {
        /// <summary>
        /// SharepointChunkID.GetChunkUniqID can form m_ChunkID from these offsets; for example, 0
        /// and 4095 give "0-4095".
        /// </summary>
        public long m_StartOffset;
        public long m_EndOffset;
        public long m_DocSize;
        public byte[] m_Data;
        public SharepointChunkID m_ChunkID;

        public int m_ChunkIndex;
        public int m_TemplateType;
        public bool m_IsReadSucess;
        public bool m_IsVersionData;
        public bool m_IsEOF;

        public string m_lastVersionId;
        public string m_FileName;
        public string m_VersionID;
        public string m_SourceUrl;
        public string m_SrcParentUrl;
    }

    /// <summary>
    /// Information about an item read (reader) or written (writer)
    /// </summary>
    [Serializable]
    public class SPInfoClass
    {
        public string m_SrcParentUrl;
        public string m_SourceUrl;
        public int m_TemplateType;
        /// <summary>
        /// Typed as object, so a consumer must cast it to the ID class it expects.
        /// </summary>
        public object m_SrcID;
        public string m_VersionID;

        public string m_DestParentID;
        public string m_DestUniqueID;
        public string m_DestUrl;
        public string m_DestParentUrl;
        public string m_ErrorMsg;

        public bool m_IsReadSucess;
        public bool m_IsSourceInfo;
        public bool m_IsVersionData;
        public bool m_IsWriteSucess;
        public bool m_IsEOF;
    }

    /// <summary>
    /// Information about a written chunk
    /// </summary>
    [Serializable]
    public class SPChunkInfo
    {
    }

    /// <summary>
    /// An attachment of a SharePoint list item
    /// </summary>
    [Serializable]
    public class SPItemAttachment
    {
        public string m_AttchmentURL;
        public string m_FileName;
        public string m_parentItemUrl;
        public string m_ListUrl;
        public string m_tempFilePath;
        public SPAttachmentID m_AttachmentID;
        public byte[] m_AttachData;
    }

    /// <summary>
    /// A field of a SharePoint list, with the value it has on an item
    /// </summary>
    [Serializable]
    public class SPListFields
    {
        public bool m_IsViewField;
        public bool m_autoIndexed;
        public bool m_CanBeDeleted;
        public bool m_EnforceUniqueValues;
        public bool m_Filterable;
        public bool m_FromBaseType;
        public bool m_Hidden;
        public bool m_Indexed;
        public bool m_PinnedToFiltersPane;
        public bool m_ReadOnlyField;
        public bool m_Required;
        public bool m_Sealed;

        public string m_displayTitle;
        public string m_ComponentProperties;
        public string m_CustomFormatter;
        public string m_DefaultFormula;
        public string m_DefaultValue;
        public string m_Description;
        public string m_Direction;
        public string m_EntityPropertyName;
        public string m_Group;
        public string m_InternalName;
        public string m_Scope;
        public string m_SchemaXml;
        public string m_ValidationFormula;
        public string m_value;

        public SPItemFieldType m_FieldType;
        public Guid m_ComponentId;
        public Guid m_Id;
        public ConcurrentDictionary<string, string> m_ItemMediaDictionary;
    }
}
