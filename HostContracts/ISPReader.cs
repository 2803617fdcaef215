using System;
using System.Data;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;

namespace ISPReader
{
    #region Delegates
    /// <summary>An attachment of a list item was read.</summary>
    public delegate void OnReadAttachment(SPItemAttachment p_ItemAttachment);
    /// <summary>A chunk of a document's content was read.</summary>
    public delegate void OnSPItemChunk(SPItemChunk p_ChunkObj);
    /// <summary>A version of a document or list item was read.</summary>
    public delegate void OnSPItemVersion(SharePointItem p_Version);
    /// <summary>A document, web page or list item was read.</summary>
    public delegate void ONSharepointItem(SharePointItem p_ObjListItem);
    /// <summary>How much of a list has been read.</summary>
    public delegate void OnReadPercentage(SharepointListID p_SpListID, int p_Percent);
    /// <summary>Something could not be read.</summary>
    public delegate void OnReadFailure(SPInfoClass p_ObjInfo);
    /// <summary>A list, library or folder was read.</summary>
    public delegate void OnSharepointList(SharepointList p_ObjSpList);
    /// <summary>A site or sub-site was read.</summary>
    public delegate void OnSharepointSite(SysSharepointSite p_sysSPsite);
    /// <summary>Asks the host for the ids migrated before from a list (incremental reading): col 0 item id, col 1 last version ("0" = done).</summary>
    public delegate void OnGetMigratedIdsForList(out DataTable p_MigratedIdTable, string p_SrcListID);
    #endregion

    /// <summary>Why a scan ended (the scanner's m_LastErrorCode).</summary>
    public enum LastErrorCode
    {
        NoError,
        NetworkNotAvaliable,
        NetConnectionDisconnected,
        Other,
        SharepointConnectionError,
        ScanningCompleted,
        DownloadingStopExplicitly,
        LoginFailed
    }

    /// <summary>Which date of an item the from/to dates of a scan apply to.</summary>
    public enum FilterDateType
    {
        None,
        CreationDateTime,
        ModificationDateTime
    }

    /// <summary>The SharePoint scanner a host creates through its factory with the reader key.</summary>
    public interface ISharepointScanner
    {
        event OnReadAttachment eAttchment;
        event OnSPItemChunk eItemChunk;
        event OnSPItemVersion eItemVersion;
        event OnReadPercentage ePercentage;
        event OnReadFailure eReadFail;
        event ONSharepointItem eSharepointItem;
        event OnSharepointList eSharepointList;
        event OnSharepointSite eSharepointSite;
        event OnGetMigratedIdsForList eGetMigratedIdsForList;

        void GetItemByID(SharepointItemID p_ItemID, string p_UrlPath);
        void GetFolderItems(SharepointList p_ObjList);
        void GetListItems(SharepointList p_ObjList);
        void GetSubFolders(SharepointList p_ObjList);
        void GetSubSiteItem(SysSharepointSite p_objSPSubsite);
        void Scan(SPDownloadParam p_DownParams);
        void Resume(SPDownloadParam p_DownParams);
        void Stop(bool IsDemoCompleted);
    }

    /// <summary>The factory a SharePoint reader plug-in gives its host.</summary>
    public abstract class SharepointFactoryClass
    {
        public abstract ISharepointScanner CreateInstance(CreateParam p_Parmas, string p_strkey);
        public abstract TORTEZA.Reader.IReader CreateInstance(DeSerialiseParams p_objDeSerialiseParams, string p_strKey);
        public abstract TORTEZA.Reader.IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strKey);
        public abstract TORTEZA.Reader.IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strFileType, string p_strKey);
    }
}
