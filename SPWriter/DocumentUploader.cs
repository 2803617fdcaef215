/*
 * Creates files in a SharePoint folder through the client object model, then writes their content
 * either in one direct save or as a chunked upload session. CreateNewDocument settles name clashes
 * according to the migration option, adds the file with any data already on the item, and moves it
 * to its decoded final path. UploadDocChunk then writes each chunk: a version that fits in a
 * single chunk is saved directly and then published, checked in or updated, while other chunks go
 * to UploadChunks. UploadChunks drives StartUpload, ContinueUpload and FinishUpload, returning the
 * running byte offset through a ref argument. m_DestItemVersions is shared between calls and
 * remembers which versions of the current item have already been written.
 */
using TORTEZA.SysMessagingItems.Sharepoint;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Microsoft.SharePoint.Client;
using TORTEZA.Writer.SysWriterCommon;
using log4net;
using System.Runtime.CompilerServices;
using File = Microsoft.SharePoint.Client.File;

namespace SPWriter
{
    class DocumentUploader
    {
        /// <summary>
        /// Used only as the class tag passed to the error logger.
        /// </summary>
        private string ClassName;
        internal WriterCheckConnection m_objchkconnection;
        /// <summary>
        /// Keys are source version IDs and values are the unique ID of the item they belong to; it
        /// is cleared when a chunk arrives for an item not among the values, so it only holds
        /// versions of one item at a time.
        /// </summary>
        internal ConcurrentDictionary<string, string> m_DestItemVersions;
        public static ILog m_objLogFile;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentUploader()
        {
            // One logger is shared by every instance.
            m_objLogFile = LogManager.GetLogger("DocumentUploader");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DocumentUploader()
        {
            ClassName = "DocumentUploader";
            m_objchkconnection = new WriterCheckConnection();
            m_DestItemVersions = new ConcurrentDictionary<string, string>();
        }

        /// <summary>
        /// Returns true if the file was created, or if an existing file was kept because the option
        /// is neither Overwrite nor KeepBoth; errors are logged and leave the result false.
        /// DestinationFile comes back holding the found or created file, and IsNameChange is set
        /// when a numeric suffix is added or the URL is cut to 400 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Boolean CreateNewDocument(SharePointItem SourceSPItem, List p_DestList, ClientContext p_CContext,
        Folder DestinationFolder, ref File DestinationFile, MigrationOption p_OPtion, ref bool IsNameChange)
        {
            var result = false;
            var createFile = false;
            var loopFlag = true;
            string webURL = null;
            string f_FileName = null;
            string fileExt = null;
            string destURL = null;
            UriBuilder webURI = null;
            StringBuilder strbuild = null;
            FileCreationInformation filecreationinfo = null;
            try
            {
                // If the connection check fails, the global error code is set and no SharePoint
                // call is made.
                if (!m_objchkconnection.InternetConnectionCheck())
                {
                    CommonClass.m_LastErrorCode = LastErrorCode.NetConnectionDisconnected;
                    return false;
                }

                // An earlier network error code still blocks all work, and false is returned, even
                // when the check above passes.
                if (CommonClass.m_LastErrorCode != LastErrorCode.NetConnectionDisconnected &&
                    CommonClass.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable)
                {
                    // Files is read in memory, so the collection must already be loaded into the
                    // context; an empty folder cannot clash and goes straight to creation.
                    if (DestinationFolder.Files.Count > 0)
                    {
                        f_FileName = Path.GetFileNameWithoutExtension(SourceSPItem.m_DisplayName);
                        fileExt = Path.GetExtension(SourceSPItem.m_DisplayName); // Path library returns file extn will . (dot)
                        // f_FileName is the candidate name that KeepBoth tests and, if needed,
                        // replaces with a numbered one.
                        f_FileName = f_FileName + fileExt;
                        DestinationFile = DestinationFolder.Files.Where(_file => _file.Name == SourceSPItem.m_DisplayName).FirstOrDefault();
                        if (DestinationFile == null)
                        {
                            createFile = true;
                        }
                        int counter = 0;
                        if (DestinationFile != null)
                        {
                            while (loopFlag)
                            {
                                try
                                {
                                    // Any other option keeps the existing file and counts as
                                    // success without creating anything.
                                    if (p_OPtion != MigrationOption.Overwrite && p_OPtion != MigrationOption.KeepBoth)
                                    {
                                        createFile = false;
                                        result = true;
                                        break;
                                    }
                                    else if (p_OPtion == MigrationOption.Overwrite)
                                    {
                                        // The old file is deleted on the server at once, before
                                        // the new one is added below.
                                        DestinationFile.DeleteObject();
                                        p_CContext.ExecuteQuery();
                                        createFile = true;
                                        break;
                                    }
                                    else if (p_OPtion == MigrationOption.KeepBoth)
                                    {
                                        createFile = true;
                                        DestinationFile = DestinationFolder.Files.Where(_file => _file.Name == f_FileName || _file.Title == f_FileName).FirstOrDefault();
                                        if (DestinationFile != null)
                                        {
                                            f_FileName = Path.GetFileNameWithoutExtension(SourceSPItem.m_DisplayName);
                                            // Example: with "report.docx" and "report_1.docx" both
                                            // present, the loop tries "report_1.docx", then
                                            // "report_2.docx"; the suffix is always built from the
                                            // base name, so only one number is ever appended.
                                            f_FileName = f_FileName + "_" + (++counter) + fileExt;
                                            IsNameChange = true;       // Flag For Name Change Start
                                        }
                                        else
                                        {
                                            // The free name becomes the display name, and the
                                            // creation code below uses it.
                                            SourceSPItem.m_DisplayName = f_FileName;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // An exception ends the loop with createFile as last set: a
                                    // failed Overwrite delete skips creation, while KeepBoth still
                                    // creates the file under the unchanged display name.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            createFile = true;
                        }
                    }
                    else
                    {
                        createFile = true;
                    }

                    if (createFile)
                    {                        
                        filecreationinfo = new FileCreationInformation();
                        // With no data, an empty file is created; its content can then come
                        // through UploadDocChunk.
                        if (SourceSPItem.m_FileData != null)
                            filecreationinfo.ContentStream = new MemoryStream(SourceSPItem.m_FileData);
                        else
                            filecreationinfo.ContentStream = new MemoryStream();
                        webURI = new UriBuilder(p_CContext.Web.Url);
                        strbuild = new StringBuilder();
                        strbuild.Append(webURI.Scheme);
                        strbuild.Append("://");
                        strbuild.Append(webURI.Host);
                        strbuild.Append(DestinationFolder.ServerRelativeUrl);
                        strbuild.Append("/");
                        webURL = strbuild.ToString() + HttpUtility.UrlEncode(SourceSPItem.m_DisplayName); ;
                        // Characters beyond 400 are dropped and the change of name is flagged.
                        if(webURL.Length > 400)
                        {
                            webURL = webURL.Remove(400);
                            IsNameChange = true;
                        }
                        filecreationinfo.Url = webURL;
                        DestinationFile = DestinationFolder.Files.Add(filecreationinfo);
                        DestinationFolder.Update();
                        // One ExecuteQuery sends the add, the folder update and this property load
                        // together.
                        p_CContext.Load(DestinationFile, f => f.ServerRelativeUrl,
                            f => f.UniqueId,
                            f => f.Title,
                            f => f.Name,
                            f => f.ListItemAllFields,
                            f => f.Versions);
                        p_CContext.ExecuteQuery();
                        // Success is recorded before the move, so if the move throws, the error is
                        // logged but true is still returned.
                        result = true;
                        // The encoded name is now replaced by the plain name; in the example
                        // above, "a+b.txt" becomes "a b.txt" in the same folder.
                        destURL = strbuild.ToString() + SourceSPItem.m_DisplayName;
                        if (destURL.Length > 400)
                        {
                            destURL = destURL.Remove(400);
                            IsNameChange = true;
                        }
                        // FromDecodedUrl keeps characters such as '%' or '#' literal in the path,
                        // and MoveOperations.Overwrite replaces any file already there.
                        ResourcePath Destpath = ResourcePath.FromDecodedUrl(destURL);
                        DestinationFile.MoveToUsingPath(Destpath, MoveOperations.Overwrite);
                        p_CContext.ExecuteQuery();
                    }
                }
            }
            catch (Exception Ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "CreateNewDocument", Ex);
            }
            return result;
        }
        /// <summary>
        /// Makes up to three attempts and returns true once the chunk is written; each attempt
        /// first sends any queued request, including a publish or check-in left unsent by an
        /// earlier call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Boolean UploadDocChunk(SPItemChunk p_objChunk,
            ClientContext p_Context, Guid p_UploadID, ref Int64 p_UploadOffset,
            File p_File)
        {
            bool l_bRetVal = false;
            int l_iRetryCounter = 0;
            string l_destURL = null;
            try
            {
                while (!l_bRetVal && l_iRetryCounter < 3)
                {
                    try
                    {
                        l_iRetryCounter++;
                        if (p_Context.HasPendingRequest)
                        {
                            p_Context.ExecuteQuery();
                        }
                        if (!m_DestItemVersions.Values.Contains(p_objChunk.m_ChunkID.m_SpItemID.m_SpItemUniqID))
                        {
                            m_DestItemVersions.Clear();
                        }
                        // A chunk that is both the first and the last holds a whole version and is
                        // saved directly; every other chunk goes through the upload session in
                        // UploadChunks.
                        if (p_objChunk.m_IsEOF && p_objChunk.m_ChunkIndex == 0)
                        {
                            // A version already written for this item is skipped but still counts
                            // as success.
                            if (!m_DestItemVersions.Keys.Contains(p_objChunk.m_VersionID))
                            {
                                l_destURL = CommonClass.NameEncode(p_File.ServerRelativeUrl);
                                using (MemoryStream l_memStream = new MemoryStream(p_objChunk.m_Data))
                                {
                                    // SaveBinaryDirect writes the stream straight to the file's
                                    // URL, replacing its content.
                                    File.SaveBinaryDirect(p_Context, l_destURL, l_memStream, string.Empty);
                                }
                                if (p_objChunk.m_VersionID == null)
                                {
                                    // With no version ID, the last version ID decides: "3.0" ends
                                    // with "0" and is published, while "3.1" only gets Update.
                                    if (p_objChunk.m_lastVersionId.EndsWith("0"))
                                    {
                                        p_File.Publish(p_File.CheckInComment);
                                        p_Context.ExecuteQuery();
                                    }
                                    p_File.Update();
                                    p_Context.ExecuteQuery();
                                }
                                else
                                {
                                    if (p_objChunk.m_VersionID.EndsWith("0"))
                                    {
                                        p_File.Publish(p_File.CheckInComment);
                                        p_Context.ExecuteQuery();
                                    }
                                    else if (m_DestItemVersions.Count == 0)
                                    {
                                        p_File.Publish(p_File.CheckInComment);
                                    }
                                    else
                                    {
                                        p_File.CheckIn(p_File.CheckInComment, CheckinType.MinorCheckIn);
                                    }
                                    // Recording the version makes a repeat of the same chunk skip
                                    // the save.
                                    m_DestItemVersions.TryAdd(p_objChunk.m_VersionID, p_objChunk.m_ChunkID.m_SpItemID.m_SpItemUniqID);
                                }

                            }
                            l_bRetVal = true;
                        }
                        else
                        {
                            l_bRetVal = UploadChunks(p_objChunk, p_Context
                                , p_UploadID, ref p_UploadOffset, p_File);
                        }
                        if (l_bRetVal)
                            break;
                    }
                    catch (Exception Ex)
                    {
                        // The failure is logged and the loop retries; after three failed attempts
                        // false is returned.
                        CommonClass.ExLogger.LogError(ClassName, "UploadDocChunk::while", Ex);
                    }
                }
            }
            catch (Exception Ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadDocChunk", Ex);
            }
            return l_bRetVal;
        }
        /// <summary>
        /// p_UploadOffset must be carried between calls for the same p_UploadID. Example: 1000-byte
        /// chunks give 1000 after StartUpload and 2000 after one ContinueUpload, and FinishUpload
        /// is then passed 2000 with the last chunk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool UploadChunks(SPItemChunk p_objChunk, ClientContext f_Context,
            Guid p_UploadID, ref Int64 p_UploadOffset, File p_File)
        {
            bool l_bRetVal = false;
            ClientResult<Int64> l_Offset = null;
            try
            {
                // A timeout of -1 removes the time limit for these potentially large requests.
                f_Context.RequestTimeout = -1;
                using (MemoryStream l_memStream = new MemoryStream(p_objChunk.m_Data))
                {
                    // A session starts only when both the chunk index and the offset are zero; a
                    // first chunk with a nonzero offset goes to continue or finish instead.
                    if (p_objChunk.m_ChunkIndex == 0 && p_UploadOffset == 0)
                    {
                        l_Offset = p_File.StartUpload(p_UploadID, l_memStream);
                        f_Context.ExecuteQuery();
                        p_UploadOffset = l_Offset.Value;
                        l_bRetVal = true;
                    }
                    else if (p_objChunk.m_IsEOF)
                    {
                        // The returned file replaces only the local parameter, not the caller's
                        // reference.
                        p_File = p_File.FinishUpload(p_UploadID, p_UploadOffset, l_memStream);
                        f_Context.ExecuteQuery();
                        l_bRetVal = true;
                    }
                    else
                    {
                        l_Offset = p_File.ContinueUpload(p_UploadID, p_UploadOffset, l_memStream);
                        f_Context.ExecuteQuery();
                        p_UploadOffset = l_Offset.Value;
                        l_bRetVal = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadChunks", Ex);
            }
            return l_bRetVal;
        }
    }
}
