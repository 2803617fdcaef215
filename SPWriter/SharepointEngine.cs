/*
 * Writes migrated SharePoint content into a destination site through the client object model and
 * reports every outcome as an SP.SPInfoClass on eveUploadInfo. AddNewSite must run first for the
 * main site: it sets m_ClientContext and m_DefaultWebDocLib. AddNewList then creates or finds the
 * destination list or folder, stores its ListMetaInfo in m_ListInfoDictonary and marks it in
 * m_ListCreationStatus. AddtoQueue and UploadVersion run AddItem on a background task, one item at
 * a time, and AddItem hands off to AddItemToList, AddDocument or VersionEngine. File content
 * follows as chunks through AddFileChunk or DequeSpChunks into OperateDataChunk, which finds the
 * target file through m_ListItemIdMapping. All paths stop early when CommonClass.IsStopProcess is
 * set or CommonClass.m_LastErrorCode reports a lost network, and they coordinate through
 * m_CurrentItemID and m_CurrentProcessingListId, which other threads poll in sleep loops.
 */
#region USING DIRECTIVES

using System;
using System.Threading;
using System.Collections.Concurrent;
using System.Security;
using Microsoft.SharePoint.Client;
using System.Data;
using ISPWriter;
using log4net;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SP = TORTEZA.SysMessagingItems.Sharepoint;

#endregion USING DIRECTIVES

namespace SPWriter
{
    internal partial class SharepointEngine
    {
        /// <summary>
        /// Set in the constructor from GetType().Name and passed as the source name to every
        /// CommonClass.ExLogger.LogError call in this class.
        /// </summary>
        internal string ClassName;
        /// <summary>
        /// Raised through eventStoragefull; a handler must be attached before that path runs,
        /// because the event is invoked without a null check.
        /// </summary>
        internal event OnStorageFull eveStorageFull;
        /// <summary>
        /// Receives every success and failure report: directly from RaiseInfoEvent and AddNewList,
        /// and forwarded from VersionEngine through eventUploadinfo.
        /// </summary>
        internal event OnSPInformation eveUploadInfo;
        /// <summary>
        /// Raised by AddDocument when a file was stored under a different name, and forwarded from
        /// SPWebsiteEngine and ListUploader through eventNamechnage, with the source URL and the
        /// new destination URL.
        /// </summary>
        internal event OnNameChange eveNameChange;
        internal event OnGetMigratedIdsTable eveGetMigratedIdsTable;
        /// <summary>
        /// Maps a source site id to the destination web URL; AddNewSite adds the main site's entry,
        /// and TryAdd keeps the first value if the id repeats.
        /// </summary>
        internal ConcurrentDictionary<string, string> m_WebSiteMapping;
        /// <summary>
        /// Maps a source item key to a destination id. For StandardList items the key is
        /// "sourceListId&gt;&gt;sourceItemId" and the value is the numeric destination list item
        /// Id; for documents the key is the bare source item id and the value is the destination
        /// file UniqueId, which OperateDataChunk parses as a Guid. Entries are removed once an item
        /// and its chunks are finished, so the dictionary only holds items still in progress.
        /// </summary>
        internal ConcurrentDictionary<string, string> m_ListItemIdMapping;
        /// <summary>
        /// Keyed by source list id; each ListMetaInfo carries the destination web URL, destination
        /// list or folder id, template, field map and default document library id. Item and chunk
        /// code read it with the indexer, which throws KeyNotFoundException for a list AddNewList
        /// has not handled.
        /// </summary>
        internal ConcurrentDictionary<string, ListMetaInfo> m_ListInfoDictonary;
        internal ConcurrentQueue<SP.SharePointItem> m_SpItemQueue;
        /// <summary>
        /// Created lazily by DequeSpChunks when it is still null; that loop is the only consumer
        /// shown here.
        /// </summary>
        internal ConcurrentQueue<SP.SPItemChunk> m_SpChunkQueue;
        internal ConcurrentBag<SP.SharePointItem> m_SpItemBag;
        internal SP.SharepointList m_UserSelectedDestList;
        /// <summary>
        /// Filled one character at a time in the constructor from CommonClass.Password.
        /// </summary>
        internal SecureString m_SecurePassword;
        internal WriterCheckConnection m_ObjChkConnection;
        /// <summary>
        /// Context for the main destination site, set by AddNewSite. AddItem and AddNewList start
        /// from it, so both depend on AddNewSite having run first.
        /// </summary>
        internal ClientContext m_ClientContext;
        internal ListUploader m_ObjListUpload;
        internal AttachmentEngine m_ObjAttachEngine;
        internal SPWebsiteEngine m_ObjWebsiteEng;
        /// <summary>
        /// Web returned by the latest ListUploader.CreateList call; AddItem falls back to
        /// m_ClientContext.Web when it is still null.
        /// </summary>
        internal Web m_CurrentWeb;
        /// <summary>
        /// Destination list filled by ListCreationTask. FillupInfoObjects reads its Title,
        /// BaseTemplate and Id, and CheckListAndContext reuses it when its id and context match the
        /// target.
        /// </summary>
        internal List m_DestList;
        /// <summary>
        /// Default document library of the main web, loaded in AddNewSite. FillupInfoObjects reads
        /// its Id for every created or existing list, and AddItem reuses it for media fields when
        /// id and context match.
        /// </summary>
        internal List m_DefaultWebDocLib;
        internal Folder m_DestFolder;
        internal DocumentUploader m_DocUploader;
        internal string m_SiteURL;
        /// <summary>
        /// Unique id of the source item AddItem is handling right now, or "" between items.
        /// OperateDataChunk waits while a chunk belongs to this item, so chunks are not uploaded
        /// before the destination file exists and its mapping entry has been written.
        /// </summary>
        internal string m_CurrentItemID;
        /// <summary>
        /// Id of the destination folder or list loaded by LoadDestinationLib;
        /// CalculateParentForList uses it as the parent for libraries whose source parent was not
        /// migrated.
        /// </summary>
        internal string m_DestListId;
        /// <summary>
        /// Source list id that AddNewList is creating, or null otherwise. AddItem blocks on it so
        /// that items never run against a list whose metadata is still being built.
        /// </summary>
        internal string m_CurrentProcessingListId;
        /// <summary>
        /// Set to 1 after AddItemToList writes an item and back to 0 after the versions of a list
        /// item are done; VersionEngine.UploadVersion receives the current value.
        /// </summary>
        internal int m_flag = 0;
        /// <summary>
        /// 1024 * 1024 * 10 = 10,485,760 bytes, that is 10 MiB.
        /// </summary>
        internal long m_MaxFileSize = 1024 * 1024 * 10;
        /// <summary>
        /// Starts as the user-chosen location object, which exposes ListTemplateType and m_ListID
        /// and is read through dynamic binding. LoadDestinationLib replaces it with the loaded
        /// Folder or List, so its shape changes after that call.
        /// </summary>
        internal dynamic m_DestiLocationObj;
        /// <summary>
        /// Stays Unknown until LoadDestinationLib sets DocumentLibrary or DocLibrary; AddNewList
        /// uses it as the default destination template for every new list.
        /// </summary>
        internal SP.SPTemplateType m_DestListTemplate = SP.SPTemplateType.Unknown;
        internal bool m_IsSiteObject;
        /// <summary>
        /// Together with m_SrcDTSeperator, copied from each source list in AddNewList and handed to
        /// ListItemUploader and VersionEngine to read source date values.
        /// </summary>
        internal SP.SPDateTimeFormat m_SrcDTFormat;
        internal string m_SrcDTSeperator;
        internal TORTEZA.Writer.SysWriterCommon.MigrationOption m_MigrationOption;
        /// <summary>
        /// Source list id mapped to true once ListCreationTask created or found the destination.
        /// Items and chunks of lists without an entry are skipped, because TryGetValue then yields
        /// false.
        /// </summary>
        internal ConcurrentDictionary<string, bool> m_ListCreationStatus;
        internal DataTable m_MigratedIdTbl;
        /// <summary>
        /// Handed to VersionEngine.UploadVersion and cleared straight after each call, so version
        /// data never carries from one item to the next.
        /// </summary>
        internal ConcurrentDictionary<string, string> m_DestItemVersions;
        /// <summary>
        /// This second WriterCheckConnection instance does the InternetConnectionCheck calls in the
        /// catch blocks; m_ObjChkConnection is only created in the constructor.
        /// </summary>
        internal WriterCheckConnection m_objchkconnection;
        internal PermissionEngine m_ObjPermissionEngine;
        internal Dictionary<string, string> m_DB_TblNames;
        /// <summary>
        /// One upload session id shared by all chunks of a file and replaced at chunk index 0. With
        /// a single id and a single offset per engine, chunks of one file must arrive in order,
        /// index 0 first, before the next file starts.
        /// </summary>
        private Guid m_uploadId = Guid.NewGuid();
        /// <summary>
        /// Byte offset passed by ref to DocumentUploader.UploadDocChunk, which moves it on as
        /// content is written; OperateDataChunk resets it to 0 after an end-of-file chunk.
        /// </summary>
        private long m_UploadOffset = 0;
        /// <summary>
        /// Logger class object
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("SharepointEngine");
        /// <summary>
        /// m_IsSpChunks, m_IsSpItem and m_IsAddingNewList are true while DequeSpChunks, AddItem and
        /// AddNewList run; each is cleared in that method's finally block, so other code can poll
        /// them as busy flags.
        /// </summary>
        internal bool m_IsSpChunks;
        internal bool m_IsSpItem;
        internal bool m_IsAddingNewList;
        /// <summary>
        /// The single AddItem task in flight. AddtoQueue waits on it before starting the next one,
        /// so items are written strictly one after another.
        /// </summary>
        private System.Threading.Tasks.Task WriterSpItemTask;
        /// <summary>
        /// Initializes a new instance of the designate class.
        /// </summary>
        /// <param name="siteurl">Holds site url of the destination</param>
        public SharepointEngine(string siteurl)
        {
            this.ClassName = GetType().Name;
            // All shared dictionaries and child engines are created here, before RegisterEvents
            // subscribes to the child engines' events.
            m_WebSiteMapping = new ConcurrentDictionary<string, string>();
            m_ListItemIdMapping = new ConcurrentDictionary<string, string>();
            this.m_ListInfoDictonary = new ConcurrentDictionary<string, ListMetaInfo>();
            m_SecurePassword = new SecureString();
            m_ObjChkConnection = new WriterCheckConnection();
            m_ObjListUpload = new ListUploader();
            m_ObjAttachEngine = new AttachmentEngine();
            m_ObjWebsiteEng = new SPWebsiteEngine();
            m_DocUploader = new DocumentUploader();
            m_ObjPermissionEngine = new PermissionEngine();
            this.m_SiteURL = siteurl;
            this.m_ListCreationStatus = new ConcurrentDictionary<string, bool>();
            this.m_DestItemVersions = new ConcurrentDictionary<string, string>();
            m_objchkconnection = new WriterCheckConnection();
            //To hold user selected password from connectivity setting screen
            //SecureString can't be converted to string directly
            if (!string.IsNullOrEmpty(CommonClass.Password))
            {
                // A null or empty password leaves m_SecurePassword empty; otherwise every
                // character is appended in order.
                foreach (char item in CommonClass.Password)
                {
                    m_SecurePassword.AppendChar(item);
                }
            }
            // Child name-change events are wired before the engine is handed out, so renames from
            // list or site creation reach eveNameChange from the first call.
            RegisterEvents();
            RunDequeThread();
        }
        /// <summary>
        /// Register events from child engines to parent engine
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                //Registering eventnamechange event to Website engine
                this.m_ObjWebsiteEng.eveNameChange -= new OnNameChange(eventNamechnage);
                this.m_ObjWebsiteEng.eveNameChange += new OnNameChange(eventNamechnage);
                //Registering eventnamechange event to list engine
                this.m_ObjListUpload.eveNameChange -= new OnNameChange(eventNamechnage);
                this.m_ObjListUpload.eveNameChange += new OnNameChange(eventNamechnage);
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "RegisterEvents", ex);
            }
        }
        /// <summary>
        /// Run Threads to dequeue spitems and chunks
        /// </summary>
        internal void RunDequeThread()
        {
        }
        /// <summary>
        /// Adding file chunks to destination
        /// </summary>
        /// <param name="p_Chunk">Holds file chunk</param>
        internal void AddFileChunk(SP.SPItemChunk p_Chunk)
        {
            Microsoft.SharePoint.Client.File p_SpFile = null;
            ClientContext p_CContext = null;
            try
            {
                Thread.Sleep(200);
                int p_retry = 0;
                // Null file and context are passed, so every chunk sent through this path opens
                // its own client context and reloads the target file; the retry counter starts at
                // 0, which allows up to three recursive retries.
                OperateDataChunk(p_Chunk, ref p_SpFile, ref p_CContext, ref p_retry);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Dequeue and add chunks from queue
        /// </summary>
        private void DequeSpChunks()
        {
            try
            {
                // File and context are kept across loop passes so OperateDataChunk can reuse them
                // while consecutive chunks target the same file in the same context.
                File p_SpFile = null;
                // IsSucess is never set to false, so the loop ends only through the stop flag or a
                // network error code.
                bool IsSucess = true;
                ClientContext p_CContext = null;
                if (m_SpChunkQueue == null)
                {
                    m_SpChunkQueue = new ConcurrentQueue<SP.SPItemChunk>();
                }
                while (IsSucess)
                {
                    this.m_IsSpChunks = true;
                    try
                    {
                        // A stop request or a lost network ends the loop at once, even when chunks
                        // are still queued.
                        if (CommonClass.IsStopProcess)
                        {
                            break;
                        }
                        if (CommonClass.m_LastErrorCode == LastErrorCode.NetConnectionDisconnected || CommonClass.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable)
                        {
                            break;
                        }
                        // The queue is polled every 100 ms; when it is empty the pass does nothing
                        // but sleep.
                        Thread.Sleep(100);
                        if (m_SpChunkQueue.Count > 0)
                        {
                            SP.SPItemChunk p_SpChunk = null;
                            // TryDequeue can fail if another consumer took the chunk first;
                            // nothing is uploaded in that case.
                            if (m_SpChunkQueue.TryDequeue(out p_SpChunk))
                            {
                                // Each chunk gets its own retry budget, so a failed chunk does not
                                // shorten the retries of the next one.
                                int retry = 0;
                                OperateDataChunk(p_SpChunk, ref p_SpFile, ref p_CContext, ref retry);
                            }
                            p_SpChunk = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors in one pass are logged and the loop continues with the next
                        // chunk.
                        CommonClass.ExLogger.LogError(ClassName, "DequeSpChunks=>While::", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "DequeSpChunks", ex);
            }
            finally
            {
                this.m_IsSpChunks = false;
            }
        }
        /// <summary>
        /// Adding data chunk to destination
        /// </summary>
        /// <param name="f_Chunk">Holds chunk to be uploaded</param>
        /// <param name="f_SpFile">Holds uploading spfile information</param>
        /// <param name="f_CContext">Holds inforamtion of clientcontext</param>
        internal void OperateDataChunk(SP.SPItemChunk f_Chunk, ref File f_SpFile, ref ClientContext f_CContext, ref int p_retry)
        {
            SharepointContext sc = null;
            Web web = null;
            string destWeb = null;
            bool isSucess = false;
            string listitemid = null;
            bool listExists = false;
            bool isRetried = false;
            InfoDataClass infoData = new InfoDataClass();
            //Check where the item is needed to migrate or not
            m_ListCreationStatus.TryGetValue(f_Chunk.m_ChunkID.m_SpItemID.m_SpListID.m_SPlistUniqID, out listExists);
            try
            {
                // With a lost network nothing is uploaded, but the finally block still sends the
                // report, with isSucess false.
                if (CommonClass.m_LastErrorCode != LastErrorCode.NetConnectionDisconnected && CommonClass.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable)
                {
                    if (listExists)
                    {
                        //Generating upload id for only first chunk
                        if (f_Chunk.m_ChunkIndex == 0)
                        {
                            // Example: chunks 0, 1 and 2 of one file share one upload id; chunk 0
                            // of the next file replaces it.
                            m_uploadId = Guid.NewGuid();
                        }
                        //Block the process untill the current item has been processed
                        while (m_CurrentItemID == f_Chunk.m_ChunkID.m_SpItemID.m_SpItemUniqID)
                        {
                            Thread.Sleep(100);
                        }
                        // The bare source item id is the key AddDocument uses; if the document was
                        // never created, the indexer throws and the chunk goes into the retry path
                        // below.
                        listitemid = m_ListItemIdMapping[f_Chunk.m_ChunkID.m_SpItemID.m_SpItemUniqID];
                        //checking whether any file or clientcontext already exists
                        if (f_SpFile == null || f_SpFile.UniqueId.ToString() != listitemid || f_CContext == null || f_SpFile.Context.TraceCorrelationId != f_CContext.TraceCorrelationId)
                        {
                            //get the web url from listwebmapping dictionary
                            destWeb = this.m_ListInfoDictonary[f_Chunk.m_ChunkID.m_SpItemID.m_SpListID.m_SPlistUniqID].m_WebUrl;
                            //create new clientcontext based on web url
                            sc = new SharepointContext();
                            // Getclientcontext returns a context for the destination web URL
                            // stored for the list and hands back that web through the out
                            // parameter.
                            f_CContext = sc.Getclientcontext(destWeb, out web);
                            sc = null;
                            //Loading spfile information
                            f_SpFile = web.GetFileById(Guid.Parse(listitemid));
                            // UniqueId feeds the reuse check on the next chunk; ServerRelativeUrl
                            // and ListItemAllFields, which carries FileDirRef, feed the
                            // destination URLs built in the finally block.
                            f_CContext.Load(f_SpFile, file => file.UniqueId
                                , file => file.Name
                                , file => file.ServerRelativeUrl
                                , file => file.CheckInComment
                                , file => file.CheckOutType
                                , file => file.ListItemAllFields
                                , file => file.ServerRelativePath
                                , file => file.Versions);
                            // One round trip loads every property queued above; an unknown file id
                            // fails here and sends the chunk into the retry path.
                            f_CContext.ExecuteQuery();
                            //Uploading document
                            isSucess = m_DocUploader.UploadDocChunk(f_Chunk, f_CContext, this.m_uploadId, ref this.m_UploadOffset, f_SpFile);
                        }
                        else
                        {
                            isSucess = m_DocUploader.UploadDocChunk(f_Chunk, f_CContext, this.m_uploadId, ref this.m_UploadOffset, f_SpFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Up to three retries, each a recursive call that shares p_retry by ref. A call
                // that retried sets isRetried, so only the deepest call sends the report. Example:
                // attempt 1 fails, p_retry goes 0 to 1, the nested call succeeds and reports, and
                // the outer call's finally stays silent. If the call at p_retry 3 also fails, that
                // call reports the failure.
                if (p_retry < 3)
                {
                    p_retry += 1;
                    isRetried = true;
                    OperateDataChunk(f_Chunk, ref f_SpFile, ref f_CContext, ref p_retry);
                }
                // Logged for every failed attempt, including ones that were then retried.
                CommonClass.ExLogger.LogError(ClassName, "OperateDataChunk", ex);
                // Setting the global error code makes later chunk, item and list calls skip their
                // network work.
                if (!m_objchkconnection.InternetConnectionCheck())
                {
                    CommonClass.m_LastErrorCode = LastErrorCode.NetConnectionDisconnected;
                }
            }
            finally
            {
                try
                {
                    // Only the call that did not hand off to a retry, and only for a migrated
                    // list, reports full destination data.
                    if (!isRetried && listExists)
                    {
                        StringBuilder objStrParent = new StringBuilder();
                        StringBuilder objStr = new StringBuilder();
                        UriBuilder uri = new UriBuilder(f_CContext.Web.Url);
                        // The absolute destination URL is the web URL's scheme and host followed
                        // by the file's server-relative path; the parent URL uses the FileDirRef
                        // field, the server-relative folder path, the same way. Both stay empty
                        // when the upload failed.
                        if (isSucess && f_SpFile != null && f_SpFile.ServerRelativeUrl != null)
                        {
                            objStr = new StringBuilder(uri.Scheme);
                            objStr.Append("://");
                            objStr.Append(uri.Host);
                            objStr.Append(f_SpFile.ServerRelativeUrl);
                            objStrParent = new StringBuilder(uri.Scheme);
                            objStrParent.Append("://");
                            objStrParent.Append(uri.Host);
                            objStrParent.Append(f_SpFile.ListItemAllFields.FieldValues["FileDirRef"]);
                        }
                        if (f_SpFile != null)
                        {
                            // The parent id and the destination id both carry the file's UniqueId
                            // in chunk reports.
                            infoData.p_DestParentID = f_SpFile.UniqueId.ToString();
                            infoData.p_DestId = f_SpFile.UniqueId.ToString();
                        }
                        infoData.p_DestPath = objStr.ToString();
                        infoData.p_DestParentUrl = objStrParent.ToString();
                        infoData.p_IsVersionData = f_Chunk.m_IsVersionData;
                        infoData.p_IsWriteSucess = isSucess;
                        infoData.p_SrcUniqID = f_Chunk.m_ChunkID;
                        infoData.p_SrcUrl = f_Chunk.m_SourceUrl;
                        infoData.p_SrcParentURl = f_Chunk.m_SrcParentUrl;
                        // The DocumentChunk template lets the receiver tell chunk reports apart
                        // from whole item reports.
                        infoData.p_Template = (int)SP.SPTemplateType.DocumentChunk;
                        infoData.p_VersionID = f_Chunk.m_VersionID;
                        infoData.p_IsEOF = f_Chunk.m_IsEOF;
                        //Send information of the processed item to parent for saving in database
                        this.RaiseInfoEvent(infoData);
                        //if chunk is last chunk of a source item , then remove entry of that item from Item-ID dictionary  
                        if (!f_Chunk.m_IsVersionData && f_Chunk.m_IsEOF && listitemid != null)
                        {
                            string val = null;
                            m_ListItemIdMapping.TryRemove(f_Chunk.m_ChunkID.m_SpItemID.m_SpItemUniqID, out val);
                            val = null;
                            m_UploadOffset = 0;
                        }
                        // Every end-of-file chunk, version data included, resets the offset so the
                        // next file starts writing at 0.
                        if (f_Chunk.m_IsEOF) m_UploadOffset = 0;
                        uri = null;
                        objStr = null;
                    }
                    else if (!isRetried && f_Chunk.m_IsEOF)
                    {
                        infoData.p_SrcUniqID = f_Chunk.m_ChunkID;
                        infoData.p_Template = (int)SP.SPTemplateType.DocumentChunk;
                        infoData.p_SrcParentURl = f_Chunk.m_SrcParentUrl;
                        infoData.p_IsEOF = f_Chunk.m_IsEOF;
                        this.RaiseInfoEvent(infoData);
                    }
                }
                catch (Exception ex)
                {
                    // Failures while building or sending the report are checked for a lost
                    // connection first and then logged; they never leave the method.
                    if (!m_objchkconnection.InternetConnectionCheck())
                    {
                        CommonClass.m_LastErrorCode = LastErrorCode.NetConnectionDisconnected;
                    }
                    CommonClass.ExLogger.LogError(ClassName, "OperateDataChunk:: finally block ::", ex);
                }
            }
        }
        /// <summary>
        /// Load and assign destination library
        /// </summary>
        internal void LoadDestinationLib()
        {
            try
            {

                Folder destinationFolder = null;
                List destinationList = null;
                Web web = null;
                ClientContext clientContext = null;
                SharepointContext sc = new SharepointContext();
                // The context for m_SiteURL is opened before any check, so a connection failure
                // lands in the catch below.
                clientContext = sc.Getclientcontext(this.m_SiteURL, out web);
                // A DocumentLibrary location carries a folder UniqueId in m_ListID.m_SPlistUniqID;
                // any other non-null location is treated as a list id in the else branch.
                if (m_DestiLocationObj != null && (m_DestiLocationObj.ListTemplateType == SP.SPTemplateType.DocumentLibrary))
                {
                    if (CommonClass.IsStopProcess)
                    {
                        return;
                    }
                    if (CommonClass.m_LastErrorCode == LastErrorCode.NetConnectionDisconnected || CommonClass.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable)
                    {
                        return;
                    }
                    // The folder is resolved by its UniqueId, and its list item's ParentList gives
                    // the library that contains it.
                    destinationFolder = clientContext.Web.GetFolderById(System.Guid.Parse(m_DestiLocationObj.m_ListID.m_SPlistUniqID));
                    ListItem destItem = destinationFolder.ListItemAllFields;
                    List docLib = destItem.ParentList;
                    clientContext.Load(destinationFolder, dl => dl.UniqueId, dl => dl.Folders, dl => dl.Files, dl => dl.Name, dl => dl.ParentFolder);
                    // These settings are only queued; the ExecuteQuery below sends the Update
                    // together with the loads in one round trip.
                    docLib.EnableVersioning = true;
                    docLib.EnableMinorVersions = true;
                    docLib.Update();
                    clientContext.Load(docLib, l => l.Title, l => l.RootFolder);
                    clientContext.Load(destItem);
                    clientContext.ExecuteQuery();
                    // From here on m_DestiLocationObj is the loaded Folder and m_DestListId is its
                    // UniqueId, which CalculateParentForList uses as the default parent.
                    m_DestListId = destinationFolder.UniqueId.ToString();
                    m_DestiLocationObj = destinationFolder;
                    m_DestListTemplate = SP.SPTemplateType.DocumentLibrary;
                    // For SPToSP the library at the folder's FileDirRef path gets major versioning
                    // with minor versions off, in a second round trip after the first Update
                    // turned minor versions on.
                    if (this.m_MigrationOption == TORTEZA.Writer.SysWriterCommon.MigrationOption.SPToSP)
                    {
                        string fileDirRef = (string)destItem["FileDirRef"];
                        // Web.GetList takes the server-relative URL that FileDirRef holds.
                        List parentLibrary = clientContext.Web.GetList(fileDirRef);
                        parentLibrary.EnableVersioning = true;
                        parentLibrary.EnableMinorVersions = false;
                        parentLibrary.Update();
                        clientContext.Load(parentLibrary);
                        clientContext.ExecuteQuery();
                    }
                }
                else if (null != m_DestiLocationObj)
                {
                    if (CommonClass.IsStopProcess)
                    {
                        return;
                    }
                    if (CommonClass.m_LastErrorCode == LastErrorCode.NetConnectionDisconnected || CommonClass.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable)
                    {
                        return;
                    }
                    // The list is resolved by id, gets versioning with minor versions, and after
                    // one round trip replaces m_DestiLocationObj; the engine template becomes
                    // DocLibrary.
                    destinationList = clientContext.Web.Lists.GetById(System.Guid.Parse(m_DestiLocationObj.m_ListID.m_SPlistUniqID));
                    destinationList.EnableVersioning = true;
                    destinationList.EnableMinorVersions = true;
                    destinationList.Update();
                    clientContext.Load(destinationList, dl => dl.Id, dl => dl.RootFolder, dl => dl.RootFolder.Files, dl => dl.Title);
                    clientContext.ExecuteQuery();
                    m_DestListId = destinationList.Id.ToString();
                    m_DestiLocationObj = destinationList;
                    m_DestListTemplate = SP.SPTemplateType.DocLibrary;
                }
            }
            catch (Exception ex)
            {
                // A lost connection sets the global error code and returns without logging; any
                // other error is logged and the engine keeps its previous destination values.
                if (!m_objchkconnection.InternetConnectionCheck())
                {
                    CommonClass.m_LastErrorCode = LastErrorCode.NetConnectionDisconnected;
                    return;
                }
                CommonClass.ExLogger.LogError(ClassName, "LoadDestinationLib", ex);
            }
        }
        /// <summary>
        /// Adds the item version to the upload queue
        /// </summary>
        /// <param name="p_SPFileVersion">Holds source item version</param>
        /// <returns>True / False (success / failure)</returns>
        internal bool UploadVersion(SP.SharePointItem p_SPFileVersion)
        {
            bool IsSucess = false;
            try
            {
                // True only means a background task was started for the item, not that the version
                // was written.
                IsSucess = this.AddtoQueue(p_SPFileVersion);
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadVersion", ex);
            }
            return IsSucess;
        }
        /// <summary>
        /// Add item to destination
        /// </summary>
        /// <param name="p_SpItem">Holds item to be uploaded</param>
        private void AddItem(SP.SharePointItem p_SpItem)
        {
            InfoDataClass p_ObjInfoData = null;
            List p_DestiList = null;
            ClientContext p_CContext = null;
            SP.SharePointItem CopyOfSPItem = null;
            List defaultDocLib = null;
            Web web = null;
            ListItem p_DestListItem = null;
            Microsoft.SharePoint.Client.File p_SpFile = null;
            Folder p_DestFolder = null;
            string p_RootWeb = null;
            string p_urlPath = null;
            string p_ListId = null;
            string p_UpdatedListItemId = null;
            StringBuilder p_SrcItemKey = new StringBuilder();
            int p_Template = 0;
            // Set before the early returns; the finally block clears it on every path.
            m_IsSpItem = true;
            bool isPresent = false;
            try
            {
                // A stop request or a lost network returns before m_CurrentItemID is set, so no
                // chunk is held back by this item.
                if (CommonClass.IsStopProcess)
                {
                    return;
                }
                if (CommonClass.m_LastErrorCode == LastErrorCode.NetConnectionDisconnected || CommonClass.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable)
                {
                    return;
                }
                Thread.Sleep(200);
                p_Template = 0;
                p_UpdatedListItemId = null;
                p_ListId = null;
                p_RootWeb = null;
                p_urlPath = null;
                web = null;
                CopyOfSPItem = new SP.SharePointItem();
                p_ObjInfoData = new InfoDataClass();
                web = null;
                // From here on CopyOfSPItem is the argument itself, the object AddtoQueue passed
                // in after ObjectCopier.Clone.
                CopyOfSPItem = p_SpItem;
                // The info object is filled with source data first, so the catch block can still
                // report the source ids if a later step fails.
                p_ObjInfoData.p_SrcUniqID = CopyOfSPItem.m_ListItemID;
                p_ObjInfoData.p_SrcUrl = CopyOfSPItem.m_UrlPath;
                p_ObjInfoData.p_Template = (int)CopyOfSPItem.m_TemplateType;
                p_ObjInfoData.p_IsVersionData = CopyOfSPItem.m_IsVersionData;
                p_ObjInfoData.p_SrcParentURl = CopyOfSPItem.m_ParentUrl;
                if (CopyOfSPItem.m_IsVersionData && CopyOfSPItem.m_Version != null)
                {
                    p_ObjInfoData.p_VersionID = CopyOfSPItem.m_Version.m_FileVersionId;
                }
                // From now until the finally block, OperateDataChunk holds back chunks of this
                // item.
                this.m_CurrentItemID = CopyOfSPItem.m_ListItemID.m_SpItemUniqID;
                // p_CContext starts null, so it always begins as m_ClientContext;
                // CheckListAndContext may replace it.
                if (p_CContext == null)
                {
                    p_CContext = m_ClientContext;
                }
                // Only Document items take the document library case of the switch; StandardList
                // and every other template take the GenericList case.
                if (CopyOfSPItem.m_TemplateType == SP.SPTemplateType.Document)
                {
                    p_Template = (int)SP.SPTemplateType.DocLibrary;
                }
                else
                {
                    p_Template = (int)SP.SPTemplateType.GenericList;
                }
                //Assign web to the local web , then compare and load all props
                web = m_CurrentWeb;
                p_ListId = CopyOfSPItem.m_ListItemID.m_SpListID.m_SPlistUniqID;
                //wait for a while if any other active list has same as the current process list
                if (m_CurrentProcessingListId != null && p_ListId == m_CurrentProcessingListId)
                {
                    while (m_CurrentProcessingListId != null)
                    {
                        Thread.Sleep(100);
                    }
                }
                //Check th e item to check where the item is needed to migrate or not
                m_ListCreationStatus.TryGetValue(p_ListId, out isPresent);
                if (isPresent)
                {
                    // p_RootWeb receives the destination list or folder id, which
                    // CheckListAndContext compares against the list or folder it already holds.
                    p_RootWeb = this.m_ListInfoDictonary[p_ListId].m_ListID;
                    if (m_CurrentWeb == null)
                    {
                        web = m_CurrentWeb = m_ClientContext.Web;
                    }
                    // May replace the web, context, list and folder through its ref parameters
                    // when the held ones do not match the target.
                    this.CheckListAndContext(p_ListId, ref p_DestiList, ref web, ref p_CContext, ref p_DestFolder, CopyOfSPItem.m_TemplateType, p_RootWeb);
                    //If web properties has fields with media info , then need to load default doclib for getting media info
                    if (CopyOfSPItem.m_TemplateType == SP.SPTemplateType.StandardList && CopyOfSPItem.m_FieldValues != null)
                    {
                        // Only StandardList items with at least one field whose media dictionary
                        // is non-empty need the default document library.
                        var q = CopyOfSPItem.m_FieldValues.Where(pair => pair.Value.m_ItemMediaDictionary != null && pair.Value.m_ItemMediaDictionary.Count > 0);
                        if (q.Count() > 0)
                        {
                            p_urlPath = this.m_ListInfoDictonary[p_ListId].m_StrWebDocLibId;
                            // The cached library is reused only when its id equals the stored one
                            // and it belongs to the current context; otherwise a fresh one is
                            // fetched and its id is stored in the list metadata.
                            if (m_DefaultWebDocLib == null || (m_DefaultWebDocLib.Id.ToString() != p_urlPath || m_DefaultWebDocLib.Context.TraceCorrelationId != p_CContext.TraceCorrelationId))
                            {
                                defaultDocLib = m_ObjWebsiteEng.GetDefaultDocLibForSite(p_CContext, web);
                                this.m_ListInfoDictonary[p_ListId].m_StrWebDocLibId = defaultDocLib.Id.ToString();
                            }
                            else
                            {
                                defaultDocLib = m_DefaultWebDocLib;
                            }
                        }
                    }
                    p_UpdatedListItemId = null;
                    //Generating item mapping key based on source ids and checking any mapping id is present in mapping dictionary
                    p_SrcItemKey = new StringBuilder();
                    if (CopyOfSPItem.m_TemplateType == SP.SPTemplateType.StandardList)
                    {
                        p_SrcItemKey.Append(CopyOfSPItem.m_ListItemID.m_SpListID.m_SPlistUniqID);
                        p_SrcItemKey.Append(">>");
                        p_SrcItemKey.Append(CopyOfSPItem.m_ListItemID.m_SpItemUniqID);
                    }
                    else
                    {
                        p_SrcItemKey.Append(CopyOfSPItem.m_ListItemID.m_SpItemUniqID);
                    }
                    //Versioning
                    if (CommonClass.IsVersions && CopyOfSPItem.m_TemplateType == SP.SPTemplateType.StandardList)
                    {
                        // For SPToSP every versioned StandardList record goes through
                        // VersionEngine and the method returns, so the switch is never reached.
                        if (this.m_MigrationOption == TORTEZA.Writer.SysWriterCommon.MigrationOption.SPToSP)
                        {
                            //Verify item exists on destination or not if source is StandardList with version
                            this.CheckListItemExist(p_CContext, ref p_DestiList, p_SrcItemKey, ref p_DestListItem, CopyOfSPItem);
                            VersionEngine ve_obj = new VersionEngine();
                            ve_obj.SetSourceDateFormat(this.m_SrcDTFormat, this.m_SrcDTSeperator);
                            // Removing before adding keeps exactly one subscription, and
                            // VersionEngine reports reach eveUploadInfo through eventUploadinfo.
                            ve_obj.eveUploadInfo -= new OnSPInformation(eventUploadinfo);
                            ve_obj.eveUploadInfo += new OnSPInformation(eventUploadinfo);
                            ConcurrentDictionary<string, string> spListFields = this.m_ListInfoDictonary[CopyOfSPItem.m_ListItemID.m_SpListID.m_SPlistUniqID].m_listFields;
                            ve_obj.UploadVersion(p_CContext, p_DestListItem, CopyOfSPItem, spListFields, p_DestiList, p_SpFile, defaultDocLib, this.m_flag, this.m_DestItemVersions);
                            this.m_DestItemVersions.Clear();
                            // The current record, as opposed to a version record, ends the item:
                            // attachments are uploaded, the mapping entry is dropped and m_flag
                            // resets. Version records keep the entry for the records that follow.
                            if (!p_SpItem.m_IsVersionData)
                            {
                                if (CopyOfSPItem.m_Attachments != null)
                                    foreach (SP.SPItemAttachment objAttach in CopyOfSPItem.m_Attachments)
                                        this.UploadAttachment(objAttach, p_CContext, p_DestiList, p_SrcItemKey.ToString());
                                string p_ItemToRemove = null;
                                m_ListItemIdMapping.TryRemove(p_SrcItemKey.ToString(), out p_ItemToRemove);
                                p_ItemToRemove = null;
                                this.m_flag = 0;
                            }
                            return;
                        }
                        else
                        {
                            //Verify item exists on destination or not if source is StandardList with version
                            if (m_ListItemIdMapping.Keys.Contains(p_SrcItemKey.ToString()))
                            {
                                //Added this condition because if we have more than one version and if we migrate only latest version, 
                                //then loop doesn't have to go to this part every time, if the source file version is not current version 
                                if (CopyOfSPItem.m_IsVersionData || (!CopyOfSPItem.m_IsVersionData && CopyOfSPItem.m_Version != null && CopyOfSPItem.m_Version.m_IsCurrentVersion))
                                {
                                    VersionEngine ve_obj = new VersionEngine();
                                    ve_obj.SetSourceDateFormat(this.m_SrcDTFormat, this.m_SrcDTSeperator);
                                    ve_obj.eveUploadInfo -= new OnSPInformation(eventUploadinfo);
                                    ve_obj.eveUploadInfo += new OnSPInformation(eventUploadinfo);
                                    // For ArchiveMigration and DbIncremental the destination item
                                    // is loaded from the mapped id before versions are written.
                                    if (this.m_MigrationOption == TORTEZA.Writer.SysWriterCommon.MigrationOption.ArchiveMigration || this.m_MigrationOption == TORTEZA.Writer.SysWriterCommon.MigrationOption.DbIncremental)
                                    {
                                        m_ListItemIdMapping.TryGetValue(p_SrcItemKey.ToString(), out p_UpdatedListItemId);
                                        ve_obj.CheckNLoadDestinationItem(p_CContext, ref p_DestListItem, ref p_SpFile, ref p_DestiList, p_UpdatedListItemId, CopyOfSPItem.m_TemplateType);
                                    }
                                    ConcurrentDictionary<string, string> spListFields = this.m_ListInfoDictonary[CopyOfSPItem.m_ListItemID.m_SpListID.m_SPlistUniqID].m_listFields;
                                    ve_obj.UploadVersion(p_CContext, p_DestListItem, CopyOfSPItem, spListFields, p_DestiList, p_SpFile, defaultDocLib, this.m_flag, this.m_DestItemVersions);
                                    ve_obj = null;
                                    this.m_DestItemVersions.Clear();
                                    if (!p_SpItem.m_IsVersionData)
                                    {
                                        string p_ItemToRemove = null;
                                        m_ListItemIdMapping.TryRemove(p_SrcItemKey.ToString(), out p_ItemToRemove);
                                        p_ItemToRemove = null;
                                        this.m_flag = 0;
                                    }
                                    return;
                                }
                            }
                        }
                    }
                    // GenericList creates a list item and sets m_flag to 1; DocLibrary creates a
                    // document whose file id later serves its chunks.
                    switch (p_Template)
                    {
                        //Adding item in standard list
                        case (int)SP.SPTemplateType.GenericList:
                            p_DestListItem = this.AddItemToList(CopyOfSPItem, p_DestiList, ref p_CContext, defaultDocLib, p_ObjInfoData, this.m_MigrationOption);
                            this.m_flag = 1;
                            break;
                        //Adding item in document library
                        case (int)SP.SPTemplateType.DocLibrary:
                            p_SpFile = this.AddDocument(CopyOfSPItem, p_DestiList, p_CContext, p_DestFolder, this.m_MigrationOption, p_ObjInfoData);
                            break;
                    }
                }
                p_SrcItemKey = null;
                // Also cleared in finally, so chunks of this item are released even when an
                // exception occurs.
                m_CurrentItemID = "";
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddItem", ex);
                // The failure report carries the source data set at the start of the method.
                this.RaiseInfoEvent(p_ObjInfoData);
            }
            finally
            {
                m_CurrentItemID = "";
                this.m_IsSpItem = false;
            }
        }
        /// <summary>
        /// Add document to destination doc lib
        /// </summary>
        /// <param name="SourceSPItem">Holds source item</param>
        /// <param name="p_DestList">Doc lib to property upload item</param>
        /// <param name="p_CContext">Client context of the uploading doc lib</param>
        /// <param name="DestinationFolder">Parent folder to upload</param>
        /// <param name="p_Option">Holds whether migration is from DB or directly from MOSS farm</param>
        /// <param name="p_ObjInfoData">Holds Info data object</param>
        /// <returns>Uploaded file</returns>
        private File AddDocument(SP.SharePointItem SourceSPItem, List p_DestList, ClientContext p_CContext, Folder DestinationFolder, TORTEZA.Writer.SysWriterCommon.MigrationOption p_Option, InfoDataClass p_ObjInfoData)
        {
            File DestSPListDoc = null;
            bool isSucess = false;
            bool isNameChanged = false;
            int retry = 0;
            StringBuilder destItemUrl = new StringBuilder();
            try
            {
                // At most four attempts: retry goes 0, 1, 2, 3, and the check ends the loop when
                // it reaches 4; a stop request also ends it.
                while (!isSucess)
                {
                    if (retry > 3 || CommonClass.IsStopProcess)
                    {
                        break;
                    }
                    // CreateNewDocument fills DestSPListDoc and reports through isNameChanged
                    // whether the file got a different name.
                    isSucess = m_DocUploader.CreateNewDocument(SourceSPItem, p_DestList, p_CContext, DestinationFolder, ref DestSPListDoc, p_Option, ref isNameChanged);
                    if (isSucess)
                    {
                        break;
                    }
                    retry++;
                }
                // The parent id is the destination folder's UniqueId whenever a folder was given,
                // whatever the outcome.
                if (DestinationFolder != null)
                {
                    p_ObjInfoData.p_DestParentID = DestinationFolder.UniqueId.ToString();
                }
                if (isSucess)
                {
                    if (CommonClass.IsPermissions)
                    {
                        this.m_ObjPermissionEngine.AssignPermission(p_CContext, null, DestinationFolder, DestSPListDoc, SourceSPItem.m_Permissions);
                    }
                    // The bare source item id maps to the file UniqueId that OperateDataChunk
                    // loads for chunks; TryAdd keeps the existing value if the key is already
                    // present.
                    this.m_ListItemIdMapping.TryAdd(SourceSPItem.m_ListItemID.m_SpItemUniqID, DestSPListDoc.UniqueId.ToString());
                    // GetLeftPart(UriPartial.Authority) gives scheme, host and any port of the web
                    // URL, to which the file's server-relative path is appended.
                    destItemUrl.Append(new Uri(p_CContext.Web.Url).GetLeftPart(UriPartial.Authority));
                    destItemUrl.Append(DestSPListDoc.ServerRelativeUrl);
                    p_ObjInfoData.p_DestPath = destItemUrl.ToString();
                    if (DestSPListDoc != null)
                    {
                        p_ObjInfoData.p_DestId = DestSPListDoc.UniqueId.ToString();
                    }
                    p_ObjInfoData.p_IsWriteSucess = true;
                    RaiseInfoEvent(p_ObjInfoData);
                }
                else
                {
                    p_ObjInfoData.p_IsWriteSucess = false;
                    RaiseInfoEvent(p_ObjInfoData);
                }
                // After a rename the new absolute URL (scheme, host and server-relative path) is
                // sent with the original source URL through eveNameChange.
                if (isNameChanged)
                {
                    StringBuilder url = new StringBuilder();
                    UriBuilder uri = new UriBuilder(p_CContext.Web.Url);
                    url.Append(uri.Scheme);
                    url.Append("://");
                    url.Append(uri.Host);
                    url.Append(DestSPListDoc.ServerRelativeUrl);
                    this.eveNameChange(SourceSPItem.m_UrlPath, url.ToString());
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddDocument", ex);
            }
            return DestSPListDoc;
        }
        /// <summary>
        /// Adding item attachment to source item id
        /// </summary>
        /// <param name="p_SpAttachment">Holds item attachmnet details</param>
        /// <param name="p_ClientContext">Holds client context of the web</param>
        /// <returns>True / False (success / failure)</returns>
        internal bool UploadAttachment(SP.SPItemAttachment p_SpAttachment, ClientContext p_ClientContext, List p_DestList, string p_key)
        {
            bool IsSucess = false;
            try
            {
                Web web = null;
                ListMetaInfo f_ObjMeta = null;
                ClientContext destContext = null;
                ListItem destItem = null;
                List destList = null;
                string p_Destid = null;
                // Without a mapping entry for the key nothing is uploaded and the method returns
                // false.
                m_ListItemIdMapping.TryGetValue(p_key, out p_Destid);
                if (!string.IsNullOrEmpty(p_Destid))
                {
                    // Example: "abc>>12" gives pos 3 and Substring(5, 7 - 3 - 2), which is "12".
                    if (p_Destid.Contains(">>"))
                    {
                        int pos = p_Destid.IndexOf(">>");
                        p_Destid = p_Destid.Substring(pos + 2, p_Destid.Length - pos - 2);
                    }
                    this.m_ListInfoDictonary.TryGetValue(p_SpAttachment.m_AttachmentID.m_ParentItemID.m_SpListID.m_SPlistUniqID, out f_ObjMeta);
                    // If the given list is not the one recorded for the attachment's parent list,
                    // a new context is opened on that list's web; otherwise the caller's context
                    // and list are reused.
                    if (p_DestList.Id.ToString() != f_ObjMeta.m_ListID)
                    {
                        SharepointContext sc = new SharepointContext();
                        destContext = sc.Getclientcontext(f_ObjMeta.m_WebUrl, out web);
                        destList = destContext.Web.Lists.GetById(System.Guid.Parse(f_ObjMeta.m_ListID));
                        destContext.Load(destList);
                        destContext.ExecuteQuery();
                        destItem = destList.GetItemById(p_Destid);
                        destContext.Load(destItem);
                        destContext.ExecuteQuery();
                    }
                    else
                    {
                        destContext = p_ClientContext;
                        destList = p_DestList;
                        destItem = destList.GetItemById(p_Destid);
                        destContext.Load(destItem);
                        destContext.ExecuteQuery();
                    }
                    // At most five upload calls: the first, then one retry each time retcount goes
                    // from 0 to 4, after which the check ends the loop.
                    int retcount = 0;
                    while (!(IsSucess = m_ObjAttachEngine.UploadAttchment(destContext, p_SpAttachment, destItem)))
                    {
                        if (IsSucess || retcount > 3)
                        {
                            break;
                        }
                        retcount++;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadAttachment", ex);
            }
            return IsSucess;
        }
        /// <summary>
        /// Loads destination list and destination context
        /// </summary>
        /// <param name="p_weburl">holds webrul</param>
        /// <param name="p_Destlist">holds destination list</param>
        /// <param name="p_Context">holds client context</param>
        private void LoadListandContext(string p_weburl, ref List p_Destlist, ref ClientContext p_Context)
        {
            try
            {
                Web tempWeb = null;
                SharepointContext sc = new SharepointContext();
                // Only the context is replaced; p_Destlist is left untouched.
                p_Context = sc.Getclientcontext(p_weburl, out tempWeb);
                // With nothing queued, ExecuteQuery still makes one round trip, so connection
                // errors show up here and are logged.
                p_Context.ExecuteQuery();
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "CheckListAndContext", ex);
            }
        }
        /// <summary>
        /// Checking current destination list is similar or not.If not -Retrieving that list and replacing with old one.
        /// otherwise do nothing
        /// </summary>
        /// <param name="p_Key">Holds source list id</param>
        /// <param name="p_DestiList">Holds destination list</param>
        /// <param name="p_web">Holds web information of the destination</param>
        /// <param name="p_Context">Holds client context of the destination</param>
        /// <param name="p_DestFolder">Holds lcoation detail of the source</param>
        /// <param name="p_ItemTemplate">Holds template type of the source</param>
        /// <param name="p_DestListID">Holds destination list</param>
        private void CheckListAndContext(string p_Key, ref List p_DestiList, ref Web p_web, ref ClientContext p_Context, ref Folder p_DestFolder, SP.SPTemplateType p_ItemTemplate, string p_DestListID)
        {
            try
            {
                string p_DestSiteUrl = null;
                // The metadata lookup comes before the network check; a missing key throws, is
                // logged, and leaves every ref argument unchanged.
                p_DestSiteUrl = this.m_ListInfoDictonary[p_Key].m_WebUrl;
                if (CommonClass.m_LastErrorCode == LastErrorCode.NetConnectionDisconnected || CommonClass.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable)
                {
                    return;
                }
                //checking key has any parentid and contextinfo form dictionary
                if (p_ItemTemplate == SP.SPTemplateType.StandardList
                        && p_Context != null
                        && p_DestiList != null)
                {
                    //checking the current context and dsetination list are same or not
                    if (p_DestiList.Id.ToString() == p_DestListID
                        && p_Context.TraceCorrelationId == p_DestiList.Context.TraceCorrelationId)
                    {
                        return;
                    }
                }
                else if (p_ItemTemplate == SP.SPTemplateType.Document
                           && p_Context != null
                           && p_DestFolder != null)
                {
                    //checking the current context and dsetination doc is same or not
                    if (p_DestFolder.UniqueId.ToString() == p_DestListID
                        && p_Context.TraceCorrelationId == p_DestFolder.Context.TraceCorrelationId)
                    {
                        return;
                    }
                }
                //Checking web and list are same as the destination loaded or not
                if (m_ClientContext != null
                    && m_CurrentWeb.Url == m_ClientContext.Url
                    && m_DestList != null)
                {
                    if (m_DestList.Id.ToString() == p_DestListID
                    && m_DestList.Context.TraceCorrelationId == m_ClientContext.TraceCorrelationId)
                    {
                        p_DestiList = m_DestList;
                        p_Context = m_ClientContext;
                        return;
                    }
                }
                {
                    // Otherwise a new context is opened on the destination web, which also
                    // replaces p_web; a folder or list is loaded only for Document and
                    // StandardList, so other templates get just the new context and web.
                    SharepointContext sc = new SharepointContext();
                    p_Context = sc.Getclientcontext(p_DestSiteUrl, out p_web);
                    if (p_ItemTemplate == SP.SPTemplateType.Document)
                    {
                        p_DestFolder = this.LoadSpFolder(p_Context, p_web, p_DestListID);
                    }
                    if (p_ItemTemplate == SP.SPTemplateType.StandardList)
                    {
                        p_DestiList = this.LoadSpLsit(p_Context, p_web, p_DestListID);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "CheckListAndContext", ex);
            }
        }
        /// <summary>
        /// Loads destination list object
        /// </summary>
        /// <param name="p_Context">holds clientcontext</param>
        /// <param name="p_web">hold web </param>
        /// <param name="p_Listid">holds listid</param>
        /// <returns>List returns list</returns>
        private List LoadSpLsit(ClientContext p_Context, Web p_web, string p_Listid)
        {
            List p_List = null;
            try
            {
                // Null is returned for an empty id, a stop request or a lost network; load errors
                // are logged and also give null.
                if (!(string.IsNullOrEmpty(p_Listid)))
                {
                    if (CommonClass.m_LastErrorCode != LastErrorCode.NetConnectionDisconnected && CommonClass.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable && !CommonClass.IsStopProcess)
                    {
                        p_List = p_web.Lists.GetById(System.Guid.Parse(p_Listid));
                        // DefaultView.ServerRelativeUrl is loaded because AddItemToList builds the
                        // reported destination URL from it.
                        p_Context.Load(p_List, _list => _list.Title
                            , _list => _list.Fields
                            , _list => _list.RootFolder
                            , _list => _list.SchemaXml
                            , _list => _list.OnQuickLaunch
                            , _list => _list.ReadSecurity
                            , _list => _list.WriteSecurity
                            , _list => _list.ValidationFormula
                            , _list => _list.ValidationMessage
                            , _list => _list.BaseTemplate
                            , _list => _list.Id
                            , _list => _list.RoleAssignments
                            , _list=> _list.DefaultView
                            , _list => _list.DefaultView.ServerRelativeUrl);
                        p_Context.ExecuteQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "LoadSpLsit", ex);
            }
            return p_List;
        }
        /// <summary>
        /// Adding item 
        /// </summary>
        /// <param name="p_SpItem">holds Item</param>
        /// <param name="p_DestList">holds destination list</param>
        /// <param name="p_CContext">holds client context</param>
        /// <param name="p_DefaultDocLib">holds defsult documnet librarary</param>
        /// <param name="p_ObjInfoDataClass">holds obj infodata </param>
        /// <param name="p_MigrationOption">Holds migration option whether it's single or incremental or db or archive</param>
        /// <returns>listitem</returns>
        private ListItem AddItemToList(SP.SharePointItem p_SpItem, List p_DestList, ref ClientContext p_CContext, List p_DefaultDocLib, InfoDataClass p_ObjInfoDataClass, TORTEZA.Writer.SysWriterCommon.MigrationOption p_MigrationOption)
        {
            ListItem p_DestListItem = null;
            StringBuilder p_url = null;
            int retry = 0;
            bool isUploaded = false;
            ListItemUploader p_ObjCreaterUploader = null;
            System.Collections.Concurrent.ConcurrentDictionary<string, string> p_DestFields = null;
            StringBuilder p_SrcItemKey = null;
            try
            {
                if (CommonClass.m_LastErrorCode != LastErrorCode.NetConnectionDisconnected && CommonClass.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable)
                {
                    // The destination field map stored for the source list is handed to
                    // ListItemUploader for field mapping.
                    p_DestFields = this.m_ListInfoDictonary[p_SpItem.m_ListItemID.m_SpListID.m_SPlistUniqID].m_listFields;
                    p_ObjCreaterUploader = new ListItemUploader();
                    p_ObjCreaterUploader.m_SrcDTFormat = this.m_SrcDTFormat;
                    if (m_SrcDTSeperator != null)
                    {
                        // Only the first character of the separator is used, for example "-/"
                        // gives '-'.
                        p_ObjCreaterUploader.m_DTSeperator = this.m_SrcDTSeperator.ToCharArray()[0];
                    }
                    p_SrcItemKey = new StringBuilder();
                    p_SrcItemKey.Append(p_SpItem.m_ListItemID.m_SpListID.m_SPlistUniqID);
                    p_SrcItemKey.Append(">>");
                    p_SrcItemKey.Append(p_SpItem.m_ListItemID.m_SpItemUniqID);
                    // At most four attempts: retry grows after a failed upload or an exception,
                    // and the loop ends when it reaches 4 or on a stop request.
                    while (!isUploaded)
                    {
                        try
                        {
                            if (retry > 3)
                            {
                                break;
                            }
                            if (CommonClass.IsStopProcess)
                            {
                                break;
                            }
                            p_DestListItem = p_ObjCreaterUploader.UploadListItem(p_CContext, p_DestList, p_SpItem, p_DefaultDocLib, p_DestFields, ref isUploaded);
                            // Success depends on isUploaded; the mapping then holds the numeric
                            // destination Id under the source key, overwriting any earlier value.
                            if (!String.IsNullOrEmpty(p_DestListItem.Id.ToString()) & isUploaded)
                            {
                                if (m_ListItemIdMapping.Keys.Contains(p_SrcItemKey.ToString()))
                                {
                                    m_ListItemIdMapping[p_SrcItemKey.ToString()] = p_DestListItem.Id.ToString();
                                }
                                else
                                {
                                    this.m_ListItemIdMapping.TryAdd(p_SrcItemKey.ToString(), p_DestListItem.Id.ToString());
                                }
                                if (p_SpItem.m_Attachments != null)
                                {
                                    foreach (SP.SPItemAttachment objAttach in p_SpItem.m_Attachments)
                                    {
                                        // Each attachment has its own try, so one failed
                                        // attachment does not stop the rest.
                                        try
                                        {
                                            this.UploadAttachment(objAttach, p_CContext, p_DestList, p_SrcItemKey.ToString());
                                        }
                                        catch (Exception ex)
                                        {
                                            CommonClass.ExLogger.LogError(ClassName, "AddItemToList::attachment loop", ex);
                                        }
                                    }
                                }
                                break;
                            }
                            else
                            {
                                retry++;
                            }
                        }
                        catch (Exception ex)
                        {
                            CommonClass.ExLogger.LogError(ClassName, "AddItemToList::retry loop", ex);
                            retry++;
                        }
                    }
                    // An item with neither version flag nor version object is finished here, so
                    // its mapping is dropped; items with version data keep it for AddItem's
                    // version path.
                    if (!p_SpItem.m_IsVersionData && p_SpItem.m_Version == null)
                    {
                        string myitem = null;
                        m_ListItemIdMapping.TryRemove(p_SrcItemKey.ToString(), out myitem);
                        myitem = null;
                    }
                    if (p_DestList != null)
                    {
                        p_ObjInfoDataClass.p_DestParentID = p_DestList.Id.ToString();
                    }
                    p_ObjInfoDataClass.p_readSucess = true;
                    // A success report needs a positive item Id; the list is reloaded to read its
                    // default view URL, and the destination id is reported as
                    // "destListId>>itemId".
                    if (isUploaded && !String.IsNullOrEmpty(p_DestListItem.Id.ToString()) && p_DestListItem.Id > 0)
                    {
                        List p_UpdatedList = this.LoadSpLsit(p_CContext, p_CContext.Web, p_DestList.Id.ToString());
                        p_url = new StringBuilder();
                        UriBuilder uri = new UriBuilder(p_CContext.Web.Url);
                        p_url.Append(uri.Scheme);
                        p_url.Append("://");
                        p_url.Append(uri.Host);
                        p_url.Append(p_UpdatedList.DefaultView.ServerRelativeUrl);
                        StringBuilder p_Destid = new StringBuilder();
                        p_Destid.Append(p_DestList.Id.ToString());
                        p_Destid.Append(">>");
                        p_Destid.Append(p_DestListItem.Id.ToString());
                        p_ObjInfoDataClass.p_DestPath = p_url.ToString();
                        p_ObjInfoDataClass.p_DestId = p_Destid.ToString();
                        p_ObjInfoDataClass.p_IsWriteSucess = true;
                        p_ObjInfoDataClass.p_VersionID = null;
                        RaiseInfoEvent(p_ObjInfoDataClass);
                    }
                    else
                    {
                        p_ObjInfoDataClass.p_IsWriteSucess = false;
                        RaiseInfoEvent(p_ObjInfoDataClass);
                    }
                    p_ObjCreaterUploader = null;
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddItemToList", ex);
            }
            finally
            {
                p_ObjCreaterUploader = null;
                p_url = null;
                p_DestFields = null;
                p_SrcItemKey = null;
                // Forces a full garbage collection after every list item.
                GC.Collect();
            }
            return p_DestListItem;
        }
        /// <summary>
        /// Raising info event on the behalf of datatransfer magnager
        /// </summary>
        /// <param name="p_ObjInfo">holds p_objinfo</param>
        internal void RaiseInfoEvent(InfoDataClass p_ObjInfo)
        {
            try
            {
                // Copies every field of the internal info object one to one onto the public
                // SP.SPInfoClass.
                SP.SPInfoClass p_SPInfoClass = new SP.SPInfoClass();
                p_SPInfoClass.m_DestParentID = p_ObjInfo.p_DestParentID;
                p_SPInfoClass.m_DestUniqueID = p_ObjInfo.p_DestId;
                p_SPInfoClass.m_DestUrl = p_ObjInfo.p_DestPath;
                p_SPInfoClass.m_DestParentUrl = p_ObjInfo.p_DestParentUrl;
                p_SPInfoClass.m_ErrorMsg = p_ObjInfo.p_ErrorMsg;
                p_SPInfoClass.m_IsReadSucess = p_ObjInfo.p_readSucess;
                p_SPInfoClass.m_IsSourceInfo = p_ObjInfo.p_IsSrcInfo;
                p_SPInfoClass.m_IsVersionData = p_ObjInfo.p_IsVersionData;
                p_SPInfoClass.m_IsWriteSucess = p_ObjInfo.p_IsWriteSucess;
                p_SPInfoClass.m_SrcID = p_ObjInfo.p_SrcUniqID;
                p_SPInfoClass.m_SourceUrl = p_ObjInfo.p_SrcUrl;
                p_SPInfoClass.m_SrcParentUrl = p_ObjInfo.p_SrcParentURl;
                p_SPInfoClass.m_TemplateType = p_ObjInfo.p_Template;
                p_SPInfoClass.m_VersionID = p_ObjInfo.p_VersionID;
                p_SPInfoClass.m_IsEOF = p_ObjInfo.p_IsEOF;
                // Invoking the event with no subscriber throws NullReferenceException, which the
                // catch logs, so reporting never throws to callers.
                this.eveUploadInfo(p_SPInfoClass);
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "RaiseInfoEvent", ex);
            }
        }
        /// <summary>
        /// Calculates destination and source parent folder
        /// </summary>
        /// <param name="p_SpList">source item</param>
        /// <param name="f_ParentID">returns destination parent id</param>
        /// <param name="f_DestListTemplate">returns destination list template</param>
        /// <returns>source parent id</returns>
        internal string CalculateParentForList(SP.SharepointList p_SpList, ref string f_ParentID, ref SP.SPTemplateType f_DestListTemplate)
        {
            string srcParentId = null;
            try
            {
                // The source parent id stays null when the list has no parent folder id.
                if (p_SpList.m_ListID.m_ParentFolderID != null && p_SpList.m_ListID.m_ParentFolderID.m_SPlistUniqID != null)
                {
                    srcParentId = p_SpList.m_ListID.m_ParentFolderID.m_SPlistUniqID;
                }
                //Calculating parent list details for that list based on parent id
                if (p_SpList.ListTemplateType == SP.SPTemplateType.DocumentLibrary || p_SpList.ListTemplateType == SP.SPTemplateType.DocLibrary)
                {
                    if (srcParentId != null && m_ListInfoDictonary.Keys.Contains(srcParentId))
                    {
                        f_ParentID = m_ListInfoDictonary[srcParentId].m_ListID;
                        f_DestListTemplate = m_ListInfoDictonary[srcParentId].m_TemplateType;
                    }
                    else
                    {
                        f_ParentID = m_DestListId;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "CalculateParentForList", ex);
            }
            return srcParentId;
        }
        /// <summary>
        /// Creating new document library 
        /// </summary>
        /// <param name="IsExists">checking whether the list esists or not in mapping dictionary</param>
        /// <param name="IsCreated">returns whether the list created or not</param>
        /// <param name="IsSucess">returns whether the list creation happened sucessfully or not</param>
        /// <param name="SourceSPListItem">list which is needed to create</param>
        /// <param name="DestinationFolder">return created doc lib</param>
        /// <param name="f_CContext">returns context for transaction</param>
        /// <param name="parentID">parent id to create doc lib</param>
        internal void ListCreationTask(ref bool IsExists, ref bool IsCreated, ref bool IsSucess, SP.SharepointList SourceSPListItem, ref Folder DestinationFolder, ref ClientContext f_CContext, ref string parentID, SP.SPTemplateType destinationTemplateType)
        {
            try
            {
                // A list not found in the destination is created; an existing one is only looked
                // up, using the metadata entry the caller already holds for it.
                if (IsExists == false)
                {
                    // For ArchiveMigration and DbIncremental outside resume, a failed CreateList
                    // is retried: the loop adds at most four calls after the first, then gives up
                    // with IsSucess false, or stops early on a stop request.
                    if (!CommonClass.IsResume && (this.m_MigrationOption == TORTEZA.Writer.SysWriterCommon.MigrationOption.ArchiveMigration || this.m_MigrationOption == TORTEZA.Writer.SysWriterCommon.MigrationOption.DbIncremental))
                    {
                        this.m_CurrentWeb = m_ObjListUpload.CreateList(SourceSPListItem, out m_DestList, out DestinationFolder, m_SiteURL, out IsCreated, out IsSucess, out f_CContext, parentID, this.m_MigrationOption, destinationTemplateType);
                        if ((IsSucess == false || IsCreated == false) && IsExists == false)
                        {
                            int retrycount = 0;
                            while (IsSucess == false || IsCreated == false)
                            {
                                if (retrycount > 3)
                                {
                                    IsSucess = false;
                                    break;
                                }
                                if (CommonClass.IsStopProcess)
                                {
                                    break;
                                }
                                this.m_CurrentWeb = m_ObjListUpload.CreateList(SourceSPListItem, out m_DestList, out DestinationFolder, m_SiteURL, out IsCreated, out IsSucess, out f_CContext, parentID, this.m_MigrationOption, destinationTemplateType);
                                retrycount++;
                            }
                        }
                    }
                    else
                    {
                        // Every other case makes a single CreateList attempt; m_DestList is
                        // cleared first so no earlier list is left in place.
                        m_DestList = null;
                        m_CurrentWeb = m_ObjListUpload.CreateList(SourceSPListItem, out m_DestList, out DestinationFolder, m_SiteURL, out IsCreated, out IsSucess, out f_CContext, parentID, this.m_MigrationOption, destinationTemplateType);
                    }
                    // Only a new DocumentLibrary destination folder gets source permissions here,
                    // and only when permissions are being migrated.
                    if (destinationTemplateType == SP.SPTemplateType.DocumentLibrary)
                    {
                        if (DestinationFolder != null && CommonClass.IsPermissions)
                        {
                            this.m_ObjPermissionEngine.AssignPermission(f_CContext, null, DestinationFolder, null, SourceSPListItem.m_Permissions);
                        }
                    }
                }
                else
                {
                    string destListId = this.m_ListInfoDictonary[SourceSPListItem.m_ListID.m_SPlistUniqID].m_ListID;
                    // An existing GenericList is looked up by title, falling back to the display
                    // name when the title is null.
                    if (SourceSPListItem.ListTemplateType == SP.SPTemplateType.GenericList)
                    {
                        string displayName = null;
                        if (SourceSPListItem.m_Title != null)
                        {
                            displayName = SourceSPListItem.m_Title;
                        }
                        else
                        {
                            displayName = SourceSPListItem.m_DisplayName;
                        }
                        m_DestList = f_CContext.Web.Lists.GetByTitle(displayName);
                        f_CContext.Load(this.m_DestList, l => l.BaseTemplate, l => l.Title, l => l.Id, l => l.Fields, l => l.EnableVersioning);
                        f_CContext.ExecuteQuery();
                        // Reading Id after the query confirms the list loaded; an unknown title
                        // already makes ExecuteQuery throw, which leaves IsSucess false and is
                        // logged.
                        var isValid = this.m_DestList.Id;
                        IsSucess = true;
                    }
                    else
                    {
                        // Other existing templates are resolved as a folder by the destination id
                        // stored in the metadata.
                        DestinationFolder = this.LoadSpFolder(f_CContext, f_CContext.Web, destListId);
                        if (DestinationFolder != null)
                        {
                            IsSucess = true;
                        }
                    }
                }
                // Items and chunks of this list are only processed after this entry is written;
                // TryAdd keeps the first value if the list repeats.
                if (IsCreated || IsSucess)
                {
                    this.m_ListCreationStatus.TryAdd(SourceSPListItem.m_ListID.m_SPlistUniqID, true);
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "ListCreationTask", ex);
            }
        }
        /// <summary>
        ///  filling up list meta , infodata and return url
        /// </summary>
        /// <param name="f_Iscreated">checking whether the list created first time</param>
        /// <param name="f_Isexists">checking the list exists</param>
        /// <param name="f_ListInfo">returns listinfo object</param>
        /// <param name="f_objSpInfo">returns spinfo object</param>
        /// <param name="f_CContext">client context of the destination</param>
        /// <param name="p_Listtemplate">destination list template</param>
        /// <param name="f_DestFolder">destination doc lib</param>
        /// <returns>url to call recurssively</returns>
        internal string FillupInfoObjects(bool f_Iscreated, bool f_Isexists, ref ListMetaInfo f_ListInfo, ref SP.SPInfoClass f_objSpInfo, ClientContext f_CContext, SP.SPTemplateType p_Listtemplate, Folder f_DestFolder, string f_ParentID)
        {
            StringBuilder tempurl = new StringBuilder();
            SpMediaUpload mediaUpload = new SpMediaUpload();
            try
            {
                f_objSpInfo = new SP.SPInfoClass();
                // When the list was neither created nor found, f_ListInfo is left as passed in and
                // only the info object is filled.
                if (f_Iscreated || f_Isexists)
                {
                    f_ListInfo = new ListMetaInfo();
                    if (p_Listtemplate == SP.SPTemplateType.DocumentLibrary || p_Listtemplate == SP.SPTemplateType.DocLibrary)
                    {
                        // The library URL is the web URL's scheme and host plus the folder's
                        // server-relative path; the folder's UniqueId becomes the stored
                        // destination id.
                        if (f_DestFolder != null)
                        {
                            UriBuilder uri = new UriBuilder(f_CContext.Web.Url);
                            tempurl.Append(uri.Scheme);
                            tempurl.Append("://");
                            tempurl.Append(uri.Host);
                            tempurl.Append(f_DestFolder.ServerRelativeUrl);
                            f_objSpInfo.m_TemplateType = (int)SP.SPTemplateType.DocumentLibrary;
                            f_objSpInfo.m_DestUniqueID = f_DestFolder.UniqueId.ToString();
                            f_ListInfo.m_ListID = f_DestFolder.UniqueId.ToString();
                            f_ListInfo.m_TemplateType = SP.SPTemplateType.DocumentLibrary;
                            f_ListInfo.m_Title = f_DestFolder.Name;
                        }
                    }
                    else
                    {
                        if (f_CContext.Web.Url != null && m_DestList.Title != null)
                        {
                            // A GenericList base template gives "<web URL>/Lists/<Title>", other
                            // list types give "<web URL>/<Title>"; for example web ".../sites/a"
                            // and title "Tasks" gives ".../sites/a/Lists/Tasks".
                            if (m_DestList.BaseTemplate == (int)ListTemplateType.GenericList)
                            {
                                tempurl.Append(f_CContext.Web.Url);
                                tempurl.Append("/Lists/");
                                tempurl.Append(m_DestList.Title);
                            }
                            else
                            {
                                tempurl.Append(f_CContext.Web.Url);
                                tempurl.Append("/");
                                tempurl.Append(m_DestList.Title);
                            }
                        }
                        f_objSpInfo.m_TemplateType = m_DestList.BaseTemplate;
                        f_objSpInfo.m_DestUniqueID = m_DestList.Id.ToString();
                        f_ListInfo.m_ListID = m_DestList.Id.ToString();
                        f_ListInfo.m_TemplateType = (SP.SPTemplateType)m_DestList.BaseTemplate;
                        f_ListInfo.m_Title = m_DestList.Title;
                        //To keep destination fields in-memory while iterating / filling single list on multiple docs
                        f_ListInfo.m_listFields = mediaUpload.GetListFields(f_CContext, m_DestList);
                    }
                    f_ListInfo.m_WebUrl = f_CContext.Web.Url;
                    // Needs m_DefaultWebDocLib, which AddNewSite loads for the main site.
                    f_ListInfo.m_StrWebDocLibId = m_DefaultWebDocLib.Id.ToString();
                }
                //assigning parentid accroding to the destination roundup
                if (m_DestList != null && m_DestList.BaseTemplate == (int)ListTemplateType.GenericList)
                {
                    f_objSpInfo.m_DestParentID = f_CContext.Web.Id.ToString();
                }
                else
                {
                    f_objSpInfo.m_DestParentID = f_ParentID;
                }
                f_objSpInfo.m_DestUrl = tempurl.ToString();
                f_objSpInfo.m_IsSourceInfo = false;
                f_objSpInfo.m_IsVersionData = true;
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "FillupInfoObjects", ex);
            }
            return tempurl.ToString();
        }
        /// <summary>
        /// Add new document library
        /// </summary>
        /// <param name="SourceSPListItem">holds source listitem</param>
        /// <returns>success / failure</returns>
        internal bool AddNewList(SP.SharepointList SourceSPListItem)
        {
            this.m_IsAddingNewList = true;
            bool isCreated = false;
            bool IsSucess = false;
            string parentID = null;
            bool IsListExists = false;
            Folder destinationFolder = null;
            SP.SPInfoClass objInfo = null;
            ListMetaInfo objLMeta = null;
            ClientContext f_CContext = null;
            SP.SPTemplateType destinationTemplateType = this.m_DestListTemplate;
            try
            {
                // Setting this makes AddItem hold back items of this source list until the finally
                // block clears it.
                this.m_CurrentProcessingListId = SourceSPListItem.m_ListID.m_SPlistUniqID;
                f_CContext = m_ClientContext;
                this.m_SrcDTSeperator = SourceSPListItem.m_DateTimeSeperator;
                this.m_SrcDTFormat = SourceSPListItem.m_DateTimeFormat;
                // For incremental or resumed runs, GetRecordsFromDB decides whether the
                // destination list already exists.
                if (CommonClass.IsIncremental || CommonClass.IsResume)
                {
                    IsListExists = this.GetRecordsFromDB(SourceSPListItem, f_CContext);
                }
                // May replace the default template with the template of an already migrated parent
                // library.
                CalculateParentForList(SourceSPListItem, ref parentID, ref destinationTemplateType);
                if (CommonClass.IsStopProcess)
                {
                    // Returning here still runs the finally block, which releases waiting items.
                    return false;
                }
                this.ListCreationTask(ref IsListExists, ref isCreated, ref IsSucess, SourceSPListItem, ref destinationFolder, ref f_CContext, ref parentID, destinationTemplateType);
                //Filling up infodata , listmetainfo object and returning destination url to call recursively
                FillupInfoObjects(isCreated, IsListExists, ref objLMeta, ref objInfo, f_CContext, SourceSPListItem.ListTemplateType, destinationFolder, parentID);
                //Adding meta info to concurrent dictionary for loading destination list details and 
                //assigning context of current phase 
                if (IsSucess && isCreated)
                {
                    objInfo.m_IsWriteSucess = true;
                    if (!(this.m_ListInfoDictonary.Keys.Contains(SourceSPListItem.m_ListID.m_SPlistUniqID)))
                    {
                        this.m_ListInfoDictonary.TryAdd(SourceSPListItem.m_ListID.m_SPlistUniqID, objLMeta);
                    }
                    else
                    {
                        this.m_ListInfoDictonary[SourceSPListItem.m_ListID.m_SPlistUniqID] = objLMeta;
                    }
                }
                else
                {
                    objInfo.m_IsWriteSucess = false;
                }
                // This second update runs in every case, so the source list id maps to objLMeta
                // even when it is null because the list was neither created nor found.
                if (!(this.m_ListInfoDictonary.Keys.Contains(SourceSPListItem.m_ListID.m_SPlistUniqID)))
                {
                    this.m_ListInfoDictonary.TryAdd(SourceSPListItem.m_ListID.m_SPlistUniqID, objLMeta);
                }
                else
                {
                    this.m_ListInfoDictonary[SourceSPListItem.m_ListID.m_SPlistUniqID] = objLMeta;
                }
                objInfo.m_SrcID = SourceSPListItem.m_ListID;
                objInfo.m_SourceUrl = SourceSPListItem.m_UrlPath;
                objInfo.m_SrcParentUrl = SourceSPListItem.m_ParentUrl;
                // Only lists that did not exist before are reported, so resumed or incremental
                // runs do not report them twice.
                if (!IsListExists)
                {
                    this.eveUploadInfo(objInfo);
                }
                // Permissions are applied only to newly created lists, never to existing ones.
                if (IsSucess && isCreated)
                {
                    if (CommonClass.IsPermissions)
                    {
                        this.m_ObjPermissionEngine.AssignPermission(f_CContext, this.m_DestList, destinationFolder, null, SourceSPListItem.m_Permissions);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddNewList", ex);
            }
            finally
            {
                m_IsAddingNewList = false;
                // Clearing the id releases any AddItem call waiting for this list.
                this.m_CurrentProcessingListId = null;
            }
            return IsSucess;
        }
        internal void SendListInfoEvent(SP.SPTemplateType p_template, string p_DestUniqID, string p_DestUrl, bool IsSucess, string p_SrcUniqId, string p_SrcUrl, string p_SrcparentUrl)
        {
        }
        /// <summary>
        /// Adding sp item to local queue
        /// </summary>
        /// <param name="p_SpItem">holds items</param>
        /// <returns>success / failure</returns>
        internal bool AddtoQueue(SP.SharePointItem p_SpItem)
        {
            bool isAdded = false;
            try
            {
                // The caller blocks until the previous item's task has finished, so at most one
                // AddItem runs at a time.
                if (this.WriterSpItemTask != null && !this.WriterSpItemTask.IsCompleted)
                {
                    this.WriterSpItemTask.Wait();
                }
                // ObjectCopier.Clone runs inside the task, when the task starts, not when
                // AddtoQueue returns.
                this.WriterSpItemTask = new System.Threading.Tasks.Task(() => this.AddItem(ObjectCopier.Clone(p_SpItem)));
                this.WriterSpItemTask.Start();
                // True means a task was started; the write result is reported later through
                // eveUploadInfo.
                isAdded = true;
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddtoQueue", ex);
                isAdded = false;
            }
            return isAdded;
        }
        /// <summary>
        /// Information event sends source and destination information to parent engine 
        /// </summary>
        private void eventUploadinfo(SP.SPInfoClass p_ObjInfo)
        {
            try
            {
                // Forwards VersionEngine reports to eveUploadInfo; a missing subscriber or a
                // failing handler is logged rather than passed back to VersionEngine.
                this.eveUploadInfo(p_ObjInfo);
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "eventUploadinfo", ex);
            }
        }
        /// <summary>
        /// When storaga full ,information event called to notify parent engine
        /// </summary>
        private void eventStoragefull()
        {
            // Has no try block, so any exception from invoking the event reaches the engine that
            // raised the storage-full notice.
            this.eveStorageFull();
        }
        /// <summary>
        /// Event will be called when any doc or list already exists wit the same name or any versions creates binary date. This event will send source and destination url. 
        /// </summary>
        private void eventNamechnage(string p_SourceUrl, string p_DestiUrl)
        {
            // Has no try block, so any exception from invoking the event reaches the engine that
            // reported the rename.
            this.eveNameChange(p_SourceUrl, p_DestiUrl);
        }
        /// <summary>
        /// Add new site from source
        /// </summary>
        /// <param name="p_ObjSite">Holds site information</param>
        /// <returns>success / failure</returns>
        internal bool AddNewSite(SP.SysSharepointSite p_ObjSite)
        {
            Web p_web = null;
            ClientContext p_Context = null;
            bool isAdded = false;
            try
            {
                // Only the main site opens the context, records the site mapping, sets
                // m_ClientContext and loads the default document library; for any other site the
                // method returns false.
                if (p_ObjSite.m_IsMainSite)
                {
                    SharepointContext sc = new SharepointContext();
                    p_Context = sc.Getclientcontext(this.m_SiteURL, out p_web);
                    m_WebSiteMapping.TryAdd(p_ObjSite.m_SiteID.m_UniqSiteid, p_web.Url);
                    m_ClientContext = p_Context;
                    isAdded = true;
                    //Loading default doc lib for the web initially
                    this.m_DefaultWebDocLib = m_ObjWebsiteEng.GetDefaultDocLibForSite(p_Context, p_Context.Web);
                }
                // Web role definitions are read only when permissions are being migrated.
                if (CommonClass.IsPermissions)
                {
                    m_ObjPermissionEngine.GetWebRoleDefinations(p_Context, p_web);
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddNewSite", ex);
            }
            return isAdded;
        }
        /// <summary>
        /// Add web page if block not exist
        /// </summary>
        /// <param name="f_SpItem">holds web page object</param>
        /// <param name="f_Context">holds client context for the destination</param>
        private void AddWebPage(SP.SharePointItem f_SpItem, List f_DestiList, ClientContext f_Context)
        {
            try
            {
                // The file takes its name from the item's display name and its bytes from
                // m_FileData, and replaces any file of that name in the list's root folder.
                FileCreationInformation newFile = new FileCreationInformation();
                newFile.Overwrite = true;
                newFile.Url = f_SpItem.m_DisplayName;
                newFile.Content = f_SpItem.m_FileData;
                // The upload runs on the list's own context rather than the f_Context argument.
                ClientRuntimeContext LocalCContext = f_DestiList.Context;
                File uploadFile = f_DestiList.RootFolder.Files.Add(newFile);
                // Failures are not logged or reported; the method returns normally either way.
                LocalCContext.Load(uploadFile);
                LocalCContext.ExecuteQuery();
            }
            catch (Exception)
            {
            }
        }
        internal void checktenant(ClientContext cc)
        {
        }
    }
}
