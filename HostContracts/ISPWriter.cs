using System;
using System.Collections.Generic;
using System.Data;
using TORTEZA.SysMessagingItems.Sharepoint;
using TORTEZA.Writer.SysWriterCommon;

namespace ISPWriter
{
    #region Delegates
    /// <summary>Progress of a chunk upload (never raised by the writer).</summary>
    public delegate void OnSPChunkInfo(SPChunkInfo p_objChunkInfo);
    /// <summary>The destination is full (never raised by the writer).</summary>
    public delegate void OnStorageFull();
    /// <summary>What the writer wrote: source and destination of a site, list, item, version or chunk.</summary>
    public delegate void OnSPInformation(SPInfoClass p_objInfo);
    /// <summary>What the writer wrote for a version (never raised by the writer).</summary>
    public delegate void OnSpVersion(SPInfoClass p_objInfo);
    /// <summary>A document or list was written under another name than the source's.</summary>
    public delegate void OnNameChange(string p_SourceUrl, string p_DestiUrl);
    /// <summary>The users and groups of the destination site (never raised by the writer).</summary>
    public delegate void OnSiteUserList(List<string> p_SiteUserList);
    /// <summary>Asks the host for the table of the ids migrated before (incremental runs).</summary>
    public delegate void OnGetMigratedIdsTable(string p_SrcListId, string p_TableName, out DataTable p_MigratedIdsTable);
    #endregion

    /// <summary>The SharePoint writer a host creates through its factory.</summary>
    public interface ISharepointWriter
    {
        event OnSPChunkInfo eveChunkInfo;
        event OnStorageFull eveStorageFull;
        event OnSPInformation eveUploadInfo;
        event OnSpVersion eveVersionInfo;
        event OnNameChange eveNameChange;
        event OnSiteUserList eveUserIdList;
        event OnGetMigratedIdsTable eveGetMigratedIdsTable;

        List<string> GetSiteUserList(string p_siteURL);
        bool AddList(SharepointList p_SpList);
        bool AddSPItem(SharePointItem p_SPItem);
        bool AddSPSite(SysSharepointSite p_SpSite);
        void PauseWriter();
        void StopWriter(bool IsDemoCompleted);
        bool UploadAttachment(SPItemAttachment p_SpAttachment);
        bool UploadChunk(SPItemChunk p_SPItemChunk);
        bool UploadVersion(SharePointItem p_SPFileVersion);
    }

    /// <summary>Creates a SharePoint writer; the plug-in's own factory derives from it.</summary>
    public abstract class ISPWriterFactory
    {
        public abstract ISharepointWriter CreateInstance(CreateMailboxWriterParams p_objCreateParam);
    }
}
