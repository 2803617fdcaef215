using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using ISPReader;
using ISPWriter;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;

namespace MailExaminer
{
    /// <summary>
    /// The migrated-ids table of a destination, kept in a file: one row per list, library or item written
    /// (0 source id, 1 state ("0" = done), 2 destination parent id, 3 destination id, 4 template, 5 source list id).
    /// The scanner reads the rows of a list (incremental reading), the writer the rows of lists (GetRecordsFromDB).
    /// </summary>
    public class MigratedIdsTable
    {
        public readonly string FilePath;
        public readonly DataTable Table;
        private readonly object m_Lock = new object();

        public MigratedIdsTable(string p_FilePath)
        {
            FilePath = Path.GetFullPath(p_FilePath);
            Table = NewTable();
            if (File.Exists(FilePath))
                Table.ReadXml(FilePath);
        }

        private static DataTable NewTable()
        {
            DataTable l_Table = new DataTable("MigratedIds");
            foreach (string l_Name in new[] { "SrcID", "State", "DestParentID", "DestID" })
                l_Table.Columns.Add(l_Name, typeof(string));
            l_Table.Columns.Add("Template", typeof(int));
            l_Table.Columns.Add("SrcListID", typeof(string));
            return l_Table;
        }

        /// <summary>Adds or replaces the row of a source id.</summary>
        public void Record(string p_SrcID, string p_SrcListID, string p_DestParentID, string p_DestID, int p_Template)
        {
            lock (m_Lock)
            {
                DataRow l_Row = Table.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r[0] == p_SrcID && (r[5] as string ?? "") == (p_SrcListID ?? ""));
                if (l_Row == null)
                    l_Row = Table.Rows.Add(p_SrcID, "0", null, null, 0, p_SrcListID ?? "");
                l_Row[2] = p_DestParentID;
                l_Row[3] = p_DestID;
                l_Row[4] = p_Template;
            }
        }

        public bool IsDone(string p_SrcID, string p_SrcListID)
        {
            lock (m_Lock)
                return Table.Rows.Cast<DataRow>().Any(r => (string)r[0] == p_SrcID && (r[5] as string ?? "") == (p_SrcListID ?? "") && (string)r[1] == "0");
        }

        /// <summary>The rows of the items of a source list (the scanner's eGetMigratedIdsForList).</summary>
        public DataTable ForList(string p_SrcListID)
        {
            lock (m_Lock)
            {
                DataTable l_Table = Table.Clone();
                foreach (DataRow l_Row in Table.Rows.Cast<DataRow>().Where(r => (r[5] as string) == p_SrcListID))
                    l_Table.ImportRow(l_Row);
                return l_Table;
            }
        }

        /// <summary>The whole table (the writer's eveGetMigratedIdsTable).</summary>
        public DataTable Copy()
        {
            lock (m_Lock)
                return Table.Copy();
        }

        public void Save()
        {
            lock (m_Lock)
                Table.WriteXml(FilePath, XmlWriteMode.WriteSchema);
        }
    }

    /// <summary>
    /// Joins a scanner of the source site to a writer of the destination site: the scanner's events go to the
    /// writer (site, list, item, version, chunk), a chunk only once the writer has written its item; the writer's
    /// info events are printed and recorded in the migrated-ids table.
    /// </summary>
    public class SiteMigration
    {
        /// <summary>How long to wait for the writer to write an item or the last chunk.</summary>
        public static TimeSpan WaitLimit = TimeSpan.FromMinutes(1);

        public readonly ISharepointScanner Scanner;
        public readonly ISharepointWriter Writer;
        public readonly MigratedIdsTable Ids;
        public readonly bool IsIncremental;
        public int WrittenCount, FailedCount, SkippedCount;
        /// <summary>The source site's date order and separator, for lists the scanner sends without them.</summary>
        public SPDateTimeFormat SourceDateFormat;
        public string SourceDateSeparator;
        /// <summary>Every info event of the writer, after it is printed and recorded.</summary>
        public event OnSPInformation eveWritten;

        private readonly object m_Lock = new object();
        /// <summary>Per source item id: the items and versions given to the writer that it has not yet answered with an info event.</summary>
        private readonly Dictionary<string, int> m_Pending = new Dictionary<string, int>();
        private readonly Dictionary<string, string> m_WrittenItems = new Dictionary<string, string>();
        /// <summary>A list the scanner sent without its fields (ScanType Item), given to the writer with its first item's fields.</summary>
        private SharepointList m_WaitingList;
        private int m_EofSubmitted, m_EofWritten;
        private volatile bool m_IsStopped;

        public SiteMigration(ISharepointScanner p_Scanner, ISharepointWriter p_Writer, MigratedIdsTable p_Ids, bool p_IsIncremental)
        {
            Scanner = p_Scanner;
            Writer = p_Writer;
            Ids = p_Ids;
            IsIncremental = p_IsIncremental;

            Scanner.eSharepointSite += p_Site => { if (!m_IsStopped) Writer.AddSPSite(p_Site); };
            Scanner.eSharepointList += p_List =>
            {
                if (m_IsStopped) return;
                WaitPending();
                // the scanner tags a library's folder NewDocumentLibraryTemplate; the writer makes a folder of a DocumentLibrary
                if (p_List.ListTemplateType == SPTemplateType.NewDocumentLibraryTemplate)
                    p_List.ListTemplateType = SPTemplateType.DocumentLibrary;
                AddWaitingList(null);
                if (p_List.ListTemplateType == SPTemplateType.GenericList && p_List.m_ListFields == null)
                {
                    // ScanType Item: the list comes without its fields, date format and migrated-ids request
                    p_List.m_DateTimeFormat = SourceDateFormat;
                    p_List.m_DateTimeSeperator = SourceDateSeparator;
                    m_WaitingList = p_List;
                    return;
                }
                Writer.AddList(p_List);
            };
            Scanner.eSharepointItem += p_Item => Submit(p_Item, false);
            Scanner.eItemVersion += p_Item => Submit(p_Item, true);
            Scanner.eItemChunk += Chunk;
            Scanner.eReadFail += p_Info => Console.WriteLine("read failed  " + p_Info.m_SourceUrl + " " + p_Info.m_SrcParentUrl);
            Scanner.eGetMigratedIdsForList += (out DataTable p_Table, string p_ListID) => p_Table = Ids.ForList(p_ListID);

            Writer.eveUploadInfo += Info;
            Writer.eveNameChange += (p_Src, p_Dest) => Console.WriteLine("renamed      " + p_Src + " -> " + p_Dest);
            Writer.eveGetMigratedIdsTable += (string p_SrcListId, string p_TableName, out DataTable p_Table) => p_Table = Ids.Copy();
        }

        /// <summary>The writer's table names: the migrated-ids table file, of kind "List".</summary>
        public static Dictionary<string, string> TableEntries(MigratedIdsTable p_Ids)
        {
            return new Dictionary<string, string> { { p_Ids.FilePath, "List" } };
        }

        /// <summary>
        /// Scans the source into the writer, waits for the writer to finish, ends with StopWriter. The scanner reads
        /// documents with their content as ScanType Scanning and list items with their fields as ScanType Item, so the
        /// libraries and the lists are two scans.
        /// </summary>
        public void Run(SPDownloadParam p_Param)
        {
            try
            {
                bool l_ReadList = p_Param.ReadList;
                p_Param.ReadList = false;
                p_Param.ScanType = ScanType.Scanning;
                if (p_Param.ReadDocLib)
                    Scanner.Scan(p_Param);
                p_Param.ReadDocLib = false;
                p_Param.ReadList = l_ReadList;
                p_Param.ScanType = ScanType.Item;
                if (p_Param.ReadList && !m_IsStopped)
                    Scanner.Scan(p_Param);
                AddWaitingList(null);
                WaitPending();
                DateTime l_Until = DateTime.Now + WaitLimit;
                while (!m_IsStopped && m_EofWritten < m_EofSubmitted && DateTime.Now < l_Until)
                    Thread.Sleep(100);
                if (!m_IsStopped)
                    Writer.StopWriter(false);
            }
            finally
            {
                Ids.Save();
            }
        }

        /// <summary>Stops the writer mid-run (StopWriter); the rest of the scan is not written.</summary>
        public void Stop()
        {
            m_IsStopped = true;
            lock (m_Lock)
                Monitor.PulseAll(m_Lock);
            Writer.StopWriter(false);
            Console.WriteLine("stopped      the writer was stopped");
        }

        /// <summary>Gives the writer the list waiting for its fields, with the fields of its first item (or none).</summary>
        private void AddWaitingList(SharePointItem p_Item)
        {
            SharepointList l_List = m_WaitingList;
            if (l_List == null) return;
            m_WaitingList = null;
            if (p_Item != null && p_Item.m_FieldValues != null)
                l_List.m_ListFields = p_Item.m_FieldValues;
            Writer.AddList(l_List);
        }

        private void Submit(SharePointItem p_Item, bool p_IsVersion)
        {
            if (m_IsStopped) return;
            AddWaitingList(p_Item);
            string l_ID = p_Item.m_ListItemID.m_SpItemUniqID;
            if (p_Item.m_IsPreviouslyMigrated || (IsIncremental && Ids.IsDone(l_ID, p_Item.m_ListItemID.m_SpListID.m_SPlistUniqID)))
            {
                SkippedCount++;
                return;
            }
            lock (m_Lock)
                m_Pending[l_ID] = (m_Pending.ContainsKey(l_ID) ? m_Pending[l_ID] : 0) + 1;
            if (p_IsVersion)
                Writer.UploadVersion(p_Item);
            else
                Writer.AddSPItem(p_Item);
        }

        private void Chunk(SPItemChunk p_Chunk)
        {
            if (m_IsStopped) return;
            string l_ID = p_Chunk.m_ChunkID.m_SpItemID.m_SpItemUniqID;
            lock (m_Lock)
            {
                Wait(l_ID);
                if (!m_WrittenItems.ContainsKey(l_ID))
                    return;
                if (p_Chunk.m_IsEOF)
                    m_EofSubmitted++;
            }
            Writer.UploadChunk(p_Chunk);
        }

        /// <summary>Waits until the writer has answered every item given to it.</summary>
        private void WaitPending()
        {
            lock (m_Lock)
                foreach (string l_ID in m_Pending.Keys.ToList())
                    Wait(l_ID);
        }

        /// <summary>Waits (holding m_Lock) for the writer's info on the items of an id; one that never comes is waited for once.</summary>
        private void Wait(string p_ID)
        {
            DateTime l_Until = DateTime.Now + WaitLimit;
            int l_Count;
            while (!m_IsStopped && m_Pending.TryGetValue(p_ID, out l_Count) && l_Count > 0)
            {
                TimeSpan l_Left = l_Until - DateTime.Now;
                if (l_Left <= TimeSpan.Zero)
                {
                    Console.WriteLine("no answer  the writer said nothing about " + p_ID + " within " + WaitLimit.TotalSeconds + " s");
                    m_Pending[p_ID] = 0;
                    break;
                }
                Monitor.Wait(m_Lock, l_Left);
            }
        }

        private void Info(SPInfoClass p_Info)
        {
            string l_Kind;
            bool l_IsDone = false;
            string l_SrcID = null, l_SrcListID = null, l_DestID = p_Info.m_DestUniqueID;
            SharepointListID l_ListID = p_Info.m_SrcID as SharepointListID;
            SharepointItemID l_ItemID = p_Info.m_SrcID as SharepointItemID;
            SharepointChunkID l_ChunkID = p_Info.m_SrcID as SharepointChunkID;
            if (l_ListID != null)
            {
                l_Kind = p_Info.m_TemplateType == (int)SPTemplateType.GenericList ? "list" : "library";
                l_SrcID = l_ListID.m_SPlistUniqID;
                l_IsDone = p_Info.m_IsWriteSucess;
            }
            else if (l_ItemID != null)
            {
                bool l_IsDocument = p_Info.m_TemplateType == (int)SPTemplateType.Document;
                l_Kind = p_Info.m_IsVersionData ? "version" : l_IsDocument ? "document" : "item";
                l_SrcID = l_ItemID.m_SpItemUniqID;
                l_SrcListID = l_ItemID.m_SpListID.m_SPlistUniqID;
                lock (m_Lock)
                {
                    if (p_Info.m_IsWriteSucess)
                        m_WrittenItems[l_SrcID] = l_DestID;
                    int l_Count;
                    if (m_Pending.TryGetValue(l_SrcID, out l_Count) && l_Count > 0)
                        m_Pending[l_SrcID] = l_Count - 1;
                    Monitor.PulseAll(m_Lock);
                }
                l_IsDone = p_Info.m_IsWriteSucess && !p_Info.m_IsVersionData && !l_IsDocument;
            }
            else if (l_ChunkID != null)
            {
                l_Kind = "content";
                l_SrcID = l_ChunkID.m_SpItemID.m_SpItemUniqID;
                l_SrcListID = l_ChunkID.m_SpItemID.m_SpListID.m_SPlistUniqID;
                lock (m_Lock)
                {
                    if (p_Info.m_IsEOF)
                        m_EofWritten++;
                    m_WrittenItems.TryGetValue(l_SrcID, out l_DestID);
                }
                l_IsDone = p_Info.m_IsWriteSucess && p_Info.m_IsEOF && !p_Info.m_IsVersionData;
                if (!p_Info.m_IsEOF)
                    return;
            }
            else
            {
                l_Kind = "other";
            }

            if (p_Info.m_IsWriteSucess)
                Interlocked.Increment(ref WrittenCount);
            else
                Interlocked.Increment(ref FailedCount);
            Console.WriteLine("{0,-7} {1,-8} {2}{3} -> {4}", p_Info.m_IsWriteSucess ? "written" : "FAILED", l_Kind,
                p_Info.m_SourceUrl ?? p_Info.m_SrcParentUrl, p_Info.m_VersionID == null || p_Info.m_VersionID == "" ? "" : " (" + p_Info.m_VersionID + ")", p_Info.m_DestUrl);
            if (l_IsDone)
                Ids.Record(l_SrcID, l_SrcListID, p_Info.m_DestParentID, l_DestID, p_Info.m_TemplateType);
            OnSPInformation l_Handler = eveWritten;
            if (l_Handler != null)
                l_Handler(p_Info);
        }
    }
}
