using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using TORTEZA.SysMessagingItems.Sharepoint;
using ISPReader;
using Microsoft.SharePoint.Client;
using TORTEZA.MailExaminerCommon;
using Microsoft.SharePoint.Client.Utilities;
using File = Microsoft.SharePoint.Client.File;

using System.Net;
using System.Text;
using System.Threading;
using System.Net.NetworkInformation;
using System.Collections.Concurrent;
using System.Threading.Tasks;
///<summary>
/// Class file which includes Methods to iterate document libraries and capture 
/// metadata for documents and various versions of documents in Sharepoint WS tenant.
///</summary>

namespace TORTEZA.SharepointScanner
{
    #region DocumentLibraries
    
    partial class SPDocumentLibrary
    {
       /// <summary>
       /// Passed as the class name to every COMMON.ExLogger.LogError call in this class, together
       /// with the method name, so logged errors can be traced to their method.
       /// </summary>
       string ClassName = "SPDocumentLibrary";
        internal string m_CurrentItemID = "";
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("SPDocumentLibrary");
        /// <summary>
        /// Written by ReadResponse after each processed read with the current end offset, and used
        /// there to size the next buffer so it never asks for more than the bytes still expected
        /// for the document.
        /// </summary>
        internal long m_LastReadOffset = 0;
        /// <summary>
        /// 10,485,760 bytes (10 × 1024 × 1024). It is only used multiplied by three: files of
        /// 31,457,280 bytes or more take the chunked RPC download in GetDocument and
        /// IterateEachVersion, smaller ones the whole-file path.
        /// </summary>
        internal long m_MaxFileSize = 10485760;
        /// <summary>
        /// Size of ReadResponse's first read buffer and the byte count at which gathered data is
        /// flushed as one SPItemChunk. A chunk is flushed once at least this many bytes have
        /// gathered, so the first chunk can be larger when header-trailing bytes and a full read
        /// land together.
        /// </summary>
        internal long m_ChunkSize = 10485760;
        internal string m_SiteUrl = null;
        /// <summary>
        /// DateTime.MinValue means the bound is unset; ValidateDate applies the date filter only
        /// when at least one of m_FromDate and m_ToDate is set.
        /// </summary>
        internal DateTime m_FromDate = DateTime.MinValue;
        internal DateTime m_ToDate = DateTime.MinValue;
        /// <summary>
        /// Parsed as an invariant-culture decimal in GetVersionData. When it is positive and the
        /// file has at least that many versions, versions whose label is numerically lower are
        /// skipped; empty or unparseable text gives 0, which keeps every version.
        /// </summary>
        internal string m_VersionNumbers = null;
        internal long m_DemoMigratedSize = 0;
        internal long m_FileSize = 0;       
        /// <summary>
        /// Extensions without dots; null lets every file through ReadDocumets. ReadDocumets looks
        /// up the lowercased extension with Contains, so entries match there only when stored in
        /// lowercase.
        /// </summary>
        internal List<string> m_IncludeFileType = null;
        /// <summary>
        /// Keyed by list unique id. When non-null and non-empty, a list that is not a key raises no
        /// list event in SendListEvent and ends ReadDocumets' loop; a listed list passes all files
        /// when IsAllItems is set, otherwise only files whose UniqueId string is in
        /// SelectedItemsList.
        /// </summary>
        internal ConcurrentDictionary<string, SysFolderSelectionInfo> m_IncludeItemsList = null;
        /// <summary>
        /// CheckDate only ever sets this to false; nothing in this class sets it back to true, so
        /// it has to be set to true before CheckDate runs for a list.
        /// </summary>
        internal bool validDateRange = false;
        
        /// <summary>
        /// Each event below wraps a private delegate field with explicit add and remove accessors.
        /// The methods invoke these fields directly with no null check, so a handler must be
        /// attached to every event the current path raises, or the call throws inside the
        /// surrounding try and is only logged.
        /// </summary>
        private ISPReader.ONSharepointItem ONSharepointItemeve;
        internal event ISPReader.ONSharepointItem eve_SharePointItem
        {
            add
            {
                ONSharepointItemeve += value;
            }

            remove
            {
                ONSharepointItemeve -= value;
            }
        }

        private ISPReader.OnSPItemChunk OnSpItemChunkEve;
        internal event ISPReader.OnSPItemChunk eve_OnSpItemChunk
        {
            add
            {
                OnSpItemChunkEve += value;
            }

            remove
            {
                OnSpItemChunkEve -= value;
            }
        }

        private ISPReader.OnSPItemVersion OnVersionEve;
        internal event ISPReader.OnSPItemVersion eve_ItemVersion
        {
            add
            {
                OnVersionEve += value;
            }

            remove
            {
                OnVersionEve -= value;
            }
        }

        private ISPReader.OnReadFailure ReadFailureEve;
        internal event ISPReader.OnReadFailure eve_ReadFail
        {
            add
            {
                ReadFailureEve += value;
            }

            remove
            {
                ReadFailureEve -= value;
            }
        }

        private ISPReader.OnSharepointList OnSharepointListEve;
        internal event ISPReader.OnSharepointList eve_OnSharepointList
        {
            add
            {
                OnSharepointListEve += value;
            }

            remove
            {
                OnSharepointListEve -= value;
            }
        }

        private ISPReader.OnReadPercentage OnGetReadPercEve;
        internal event ISPReader.OnReadPercentage eve_OnSpPercent
        {
            add
            {
                OnGetReadPercEve += value;
            }

            remove
            {
                OnGetReadPercEve -= value;
            }
        }

        private ISPReader.OnGetMigratedIdsForList OnGetMigratedIdsForListEve;
        internal event ISPReader.OnGetMigratedIdsForList eve_GetMigratedID
        {
            add
            {
                OnGetMigratedIdsForListEve += value;
            }

            remove
            {
                OnGetMigratedIdsForListEve -= value;
            }
        }
        /// <summary>
        /// Queried before each download step; a failed InternetConnectionCheck sets
        /// COMMON.m_LastErrorCode to NetworkNotAvaliable, which the file and version loops test to
        /// stop early.
        /// </summary>
        internal CheckConnection m_ObjChkConnection = null;

        internal SPDocumentLibrary()
        {
            m_ObjChkConnection = new CheckConnection();
        }
        
        /// <summary>
        /// Method to validate date
        /// </summary>
        /// <param name="_File"></param>
        /// <param name="p_TimeBias"></param>
        /// <returns></returns>
        internal bool ValidateDate(File _File, int p_TimeBias)
        {
            // The result starts as true and is cleared only when the filter type is not None, at
            // least one bound is set and CheckValidDateRange rejects the chosen date. Any
            // exception is logged and also leaves true, so the file is kept rather than dropped.
            DateTime _FilterDate = DateTime.MinValue;
            SPFieldsClass _spfield = null;
            bool p_valDateRange = true;
            try
            {
                if (COMMON.DateFilterType != FilterDateType.None)
                {
                    if (m_FromDate != DateTime.MinValue || m_ToDate != DateTime.MinValue)
                    {
                        _spfield = new SPFieldsClass();
                        // CreationDateTime compares the file's TimeCreated, ModificationDateTime
                        // its TimeLastModified; p_TimeBias goes unchanged to CheckValidDateRange.
                        if (COMMON.DateFilterType == FilterDateType.CreationDateTime)
                        {
                            _FilterDate = _File.TimeCreated;
                        }
                        else if (COMMON.DateFilterType == FilterDateType.ModificationDateTime)
                        {
                            _FilterDate = _File.TimeLastModified;
                        }
                        if (!(COMMON.DateFilterType == FilterDateType.None))
                        {
                            if (!_spfield.CheckValidDateRange(_FilterDate, m_FromDate, m_ToDate, p_TimeBias))
                            {
                                _spfield = null;
                                p_valDateRange = false;
                                
                            }
                        }
                        _spfield = null;
                    }
                }

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "ValidateDate", ex);
            }

            return p_valDateRange;
        }



       
        /// <summary>
        /// Method to read documents
        /// </summary>
        /// <param name="p_Collection"></param>
        /// <param name="p_Context"></param>
        /// <param name="p_ListID"></param>
        /// <param name="p_ParentUrl"></param>
        internal void ReadDocumets(FileCollection p_Collection, ClientContext p_Context, SharepointListID p_ListID, string p_ParentUrl, int p_TimeBias, System.Data.DataTable p_DataTbl)
        {
            try
            {
                TORTEZA.SysMessagingItems.Sharepoint.SharePointItem _Item = null;
                SPFieldsClass _spfield = new SPFieldsClass();
                // Every file has its own try, so one failure is logged and the loop moves on. The
                // break statements below end the whole pass over the collection, while continue
                // skips just the current file.
                foreach (File _File in p_Collection)
                {
                    try
                    {


                        // The extension is taken without its dot and lowercased: "Report.PDF"
                        // gives "pdf". A name with no extension gives an empty string, which
                        // passes only when m_IncludeFileType is null or holds an empty entry.
                        string ext = Path.GetExtension(_File.Name);
                        ext = ext.Replace(".", string.Empty);
                        ext = ext.ToLower();
                        if (!(m_IncludeFileType == null || (m_IncludeFileType.Contains(ext))))
                            continue;
                        // Files outside the configured date range are skipped before any metadata
                        // request is made for them.
                        if (!ValidateDate(_File, p_TimeBias))
                        {
                            continue;
                            
                        }


                        // Tested after the cheap filters, so a stop request or a network failure
                        // recorded by an earlier download ends the pass before the next file's
                        // metadata is fetched.
                        if (COMMON.StopProcess || (COMMON.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable)) { break; }
                        // In scanning and item-display modes the pass ends as soon as both demo
                        // flags are set; in every other combination this block does nothing.
                        if (COMMON.ScanType == ScanType.Scanning || COMMON.ScanType == ScanType.ItemDisplay)
                        {
                            
                            
                            
                            if (COMMON.IsDemoversion == false || COMMON.IsDemoDocExceed == false)
                            {
                              
                            }
                            else if (COMMON.IsDemoversion == true && COMMON.IsDemoDocExceed == true) { break; }
                        }

                        // With a non-empty include list, a list that is not a key ends the whole
                        // pass; for a listed list, a file continues only if the entry covers all
                        // items or its UniqueId string is among the selected ones.
                        if (m_IncludeItemsList != null)
                        {
                            if (m_IncludeItemsList.Count > 0)
                            {
                                if (m_IncludeItemsList.Keys.Contains(p_ListID.m_SPlistUniqID))
                                {
                                    if (!(m_IncludeItemsList[p_ListID.m_SPlistUniqID].IsAllItems || (m_IncludeItemsList[p_ListID.m_SPlistUniqID].SelectedItemsList != null && m_IncludeItemsList[p_ListID.m_SPlistUniqID].SelectedItemsList.Contains(_File.UniqueId.ToString()))))
                                        continue;
                                }
                                else
                                    break;
                            }
                        }

                        _Item = null;
                        // GetDocumentProperties returns null when a stop was requested, and its
                        // partly filled item if an exception occurred after creating it; either
                        // value is passed on as is.
                        _Item = GetDocumentProperties(p_Context, _File, p_ParentUrl, p_ListID);

                        // Scanning and item display go on to fetch versions and content through
                        // GetDocumentfromList; any other scan type raises only the item event
                        // carrying metadata.
                        if (COMMON.ScanType == ScanType.Scanning || COMMON.ScanType == ScanType.ItemDisplay)
                        {
                            GetDocumentfromList(p_Context, _File, _Item, p_DataTbl);
                        }
                        else
                        {
                            ONSharepointItemeve(_Item);

                        }
                    }
                    catch (Exception ex)
                    {
                        COMMON.ExLogger.LogError(ClassName, "ReadDocumets::foreach", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "ReadDocumets", ex);
            }

        }



        /// <summary>
        /// Method to get document from list
        /// </summary>
        /// <param name="p_Context"></param>
        /// <param name="_File"></param>
        /// <param name="f_SPItem"></param>
        private void GetDocumentfromList(ClientContext p_Context, File _File, TORTEZA.SysMessagingItems.Sharepoint.SharePointItem f_SPItem, System.Data.DataTable  p_DataTbl)
        {
            bool _IsVersionDataRaised = false;
            bool _IsItemRaised = false;

            try
            {
                // A lost connection is recorded in COMMON.m_LastErrorCode and the file is dropped
                // without raising a failure event; ReadDocumets sees that code and breaks before
                // the next file.
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    return;
                   
                }


               
                
                if (!(m_IncludeFileType == null || m_IncludeFileType.Count <= 0))
                {
                    GetFilePath(_File);
                }

                // Versions are handled before the current file. When GetVersionData raises the
                // version event it sets _IsVersionDataRaised through the ref parameter, and
                // GetDocument then skips raising the separate item event.
                if (COMMON.IsVersioning == true)
                {
                    GetVersionData(p_Context, _File, f_SPItem, ref _IsVersionDataRaised, p_DataTbl);
                }

                // p_DataTbl holds migrated ids: column 0 is the item unique id and column 1 a
                // version marker. A row whose marker is "0" marks the item as previously migrated;
                // it is raised once with m_IsPreviouslyMigrated set and no content is read, and
                // GetVersionData returns early for the same marker.
                if (COMMON.IsIncremental && p_DataTbl!=null)
                {
                    var _row = p_DataTbl.AsEnumerable().Where(dr => dr[0].ToString() == f_SPItem.m_ListItemID.m_SpItemUniqID).FirstOrDefault();

                    if (_row != null)
                    {
                        if (_row[1] != null && _row[1].ToString() == "0")
                        {
                            f_SPItem.m_IsPreviouslyMigrated = true;

                            ONSharepointItemeve(f_SPItem);
                            return;
                        }
                    }

                }

                // Content is fetched only while the demo limit has not been reached; GetDocument
                // raises the item event and any read-failure event itself.
                if (!(COMMON.IsDemoversion == true && COMMON.IsDemoDocExceed == true))
                {

                    bool _status = false;
                    GetDocument(p_Context, _File, ref _status, f_SPItem, _IsVersionDataRaised);
                }

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName,"GetDocumentfromList",ex);
            }
        }



        /// <summary>
        /// Method to get file path
        /// </summary>
        /// <param name="_File"></param>
        internal void GetFilePath(File _File)
        {
            try
            {
                string extension = null;

                // The extension comes from Name, or from Title when Name is empty or has no dot,
                // is trimmed of dots and compared case-insensitively with m_IncludeFileType; a
                // name without any dot is not compared.
                if (!string.IsNullOrEmpty(_File.Name) && _File.Name.Contains("."))
                {
                    extension = Path.GetExtension(_File.Name);
                    extension = extension.Trim(new char[] { '.' });

                    if (m_IncludeFileType.Where(ext => ext.ToLower() == extension.ToLower()).Count() <= 0)
                        return;
                }
                else if (!string.IsNullOrEmpty(_File.Title))
                {
                    if (_File.Title.Contains("."))
                    {
                        extension = Path.GetExtension(_File.Title);
                        extension = extension.Trim(new char[] { '.' });

                        if (m_IncludeFileType.Where(ext => ext.ToLower() == extension.ToLower()).Count() <= 0)
                            return;
                    }

                        
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetFilePath", ex);
            }
        }

        
       
       


     

        /// <summary>
        /// Method to get http web requests
        /// </summary>
        /// <param name="p_requestUrl"></param>
        /// <param name="p_authCookieValue"></param>
        /// <param name="p_targetSite"></param>
        /// <returns></returns>
        private HttpWebRequest CreateHttpRequest(string p_requestUrl, string p_authCookieValue, Uri p_targetSite)
        {
            // Stays null when building the request throws, for example when p_authCookieValue is
            // shorter than the "SPOIDCRL=" prefix; ReadResponse then fails on the null request and
            // returns false.
            HttpWebRequest _webReq = null;
            try
            {
                _webReq = WebRequest.Create(p_requestUrl) as HttpWebRequest;

                // A form-encoded POST with fixed headers; the body itself is written later by
                // ReadResponse from the string GetDocumentBytes builds.
                _webReq.Method = "POST";
                _webReq.ContentType = "application/x-vermeer-urlencoded";
                _webReq.Headers["X-Vermeer-Content-Type"] = "application/x-vermeer-urlencoded";
                _webReq.UserAgent = "MSFrontPage/15.0";
                _webReq.UseDefaultCredentials = false;
                _webReq.Accept = "auth/sicily";

                _webReq.Headers["MIME-Version"] = "1.0";
                _webReq.Headers["Accept-encoding"] = "gzip, deflate";

                _webReq.Headers["Cache-Control"] = "no-cache";
                _webReq.Headers["X-FORMS_BASED_AUTH_ACCEPTED"] = "T";

                _webReq.CookieContainer = new CookieContainer();
                // The authentication value arrives as a name=value pair starting with "SPOIDCRL=";
                // only the text after that prefix becomes the cookie value, scoped to the target
                // site's host.
                _webReq.CookieContainer.Add(new Cookie("SPOIDCRL", p_authCookieValue.Substring("SPOIDCRL=".Length), string.Empty, p_targetSite.Host));
                _webReq.KeepAlive = true;

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "CreateHttpRequest", ex);
            }

            return _webReq;
        }

        /// <summary>
        /// Plain byte search over the first p_Count bytes of p_Source, returning the first index
        /// where p_Pattern matches byte for byte (so case matters), or -1. When p_Count is smaller
        /// than the pattern the loop does not run: searching 3 bytes for a 7-byte pattern returns
        /// -1.
        /// </summary>
        private static int IndexOfBytes(byte[] p_Source, byte[] p_Pattern, int p_Count)
        {
            for (int i = 0; i <= p_Count - p_Pattern.Length; i++)
            {
                int j = 0;
                while (j < p_Pattern.Length && p_Source[i + j] == p_Pattern[j]) j++;
                if (j == p_Pattern.Length) return i;
            }
            return -1;
        }

        /// <summary>
        /// Method to send doc chunks
        /// </summary>
        /// <param name="f_StartOffset"></param>
        /// <param name="f_endOffset"></param>
        /// <param name="p_ItemID"></param>
        /// <param name="p_FileLength"></param>
        /// <param name="f_ChunkBytes"></param>
        /// <param name="p_file"></param>
        /// <param name="p_DocVersion"></param>
        /// <param name="p_ParentUrl"></param>
        /// <returns></returns>
        private bool SendDocumentChunk(ref long f_StartOffset, ref long f_endOffset, SharepointItemID p_ItemID, long p_FileLength,ref int f_ChunkIndex, List<byte> f_ChunkBytes, File p_file, string p_DocVersion, string p_ParentUrl)
        {
            // True only when this chunk reaches or passes p_FileLength and is marked EOF. A middle
            // chunk that was sent returns false, so ReadResponse reads the result as "final chunk
            // delivered", not as "this chunk delivered".
            bool _Success = false;
            SharepointChunkID _chunkid = null;

            try
            {

            
                _chunkid = new SharepointChunkID();
                // The chunk id is derived from the byte range, so the start and end offsets must
                // be final before this call; the chunk also carries the item id so consumers can
                // attach it to its item.
                _chunkid.m_UniqueChunkID = _chunkid.GetChunkUniqID(f_StartOffset, f_endOffset);
                _chunkid.m_SpItemID = p_ItemID;

                SPItemChunk _Chunk = new SPItemChunk();
                _Chunk.m_StartOffset = f_StartOffset;
                _Chunk.m_EndOffset = f_endOffset;
                _Chunk.m_Data = f_ChunkBytes.ToArray();
                _Chunk.m_ChunkID = _chunkid;
                _Chunk.m_ChunkIndex = f_ChunkIndex;
                _Chunk.m_DocSize = p_FileLength;
                _Chunk.m_IsReadSucess = true;
                _Chunk.m_lastVersionId = p_file.UIVersionLabel;

                // Name is preferred for the chunk's file name; Title is used only when Name is
                // null or empty.
                if (!(string.IsNullOrEmpty(p_file.Name)))
                {
                    _Chunk.m_FileName = p_file.Name;
                }
                else
                {
                    _Chunk.m_FileName = p_file.Title;
                }
                // A non-empty p_DocVersion flags the chunk as version data with that label; for
                // the current file it stays unset.
                if (!(string.IsNullOrEmpty(p_DocVersion)))
                {
                    _Chunk.m_VersionID = p_DocVersion;
                    _Chunk.m_IsVersionData = true;
                }
                _Chunk.m_SourceUrl = p_ParentUrl;
                _Chunk.m_SrcParentUrl = p_ParentUrl;

                _Chunk.m_TemplateType = (int)TORTEZA.SysMessagingItems.Sharepoint.SPTemplateType.SPFile;
                // EOF is decided purely by offsets: with a 25,000,000-byte file, a chunk ending at
                // 25,000,000 or beyond is the last one.
                if (f_endOffset >= p_FileLength)
                {
                    _Chunk.m_IsEOF = true;
                    _Success = true;
                }

                OnSpItemChunkEve(_Chunk);

                // After the event the shared byte list is emptied, the index advanced and the
                // start offset moved to the end offset, so the next chunk begins where this one
                // ended; an exception in the handler skips all three updates.
                f_ChunkBytes.Clear();
                ++f_ChunkIndex;
                f_StartOffset = f_endOffset;
                _Chunk = null;
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "SendDocumentChunk", ex);
            }

            return _Success;
        }


        /// <summary>
        /// Method to get document bytes
        /// </summary>
        /// <param name="p_Context"></param>
        /// <param name="p_file"></param>
        /// <param name="p_ItemID"></param>
        /// <param name="p_ParentUrl"></param>
        /// <param name="p_IsRetry"></param>
        /// <param name="p_DocVersion"></param>
        /// <param name="p_FileLength"></param>
        /// <returns></returns>
        private bool GetDocumentBytes(ClientContext p_Context, File p_file, SharepointItemID p_ItemID, string p_ParentUrl, ref bool p_IsRetry, string p_DocVersion, long p_FileLength, int p_RetryCount)
        {

            bool _Success = false;
            try
            {
                int _ServerRelativeUrlSuffixLength = 0;
                string _ServerRelativeUrlSuffix = null;
                string _DocumentName = null;
                string _AuthCookieValue = null;
                string _HttpRequestUrl = null;
                string _serviceName = null;
                string _rpcCallString = string.Empty;

                #region Form URL Data

                string _oldTheme = "false";
                string _force = "true";
                string _getOption = "none";
                string _timeout = "200";
                string _expandWebPartPages = "true";
                List<byte> _buffer = new List<byte>();
                #endregion
                // Length of the web's server-relative path plus one, used to cut the web prefix
                // from the file path. For web "/sites/hr" it is 10, so "/sites/hr/Shared
                // Documents/a.docx" yields "Shared Documents/a.docx"; for the root web "/" it is
                // 1.
                _ServerRelativeUrlSuffixLength = p_Context.Web.ServerRelativeUrl.TrimEnd('/').Length + 1;
                _ServerRelativeUrlSuffix = p_Context.Web.ServerRelativeUrl;
                Uri _TargetSite = new Uri(p_Context.Web.Url);
                // The context's credentials must be SharePointOnlineCredentials; any other type
                // makes this cast throw, which takes the retry path in the catch below.
                _AuthCookieValue = ((SharePointOnlineCredentials)p_Context.Credentials).GetAuthenticationCookie(_TargetSite);
                _HttpRequestUrl = p_Context.Url + "/_vti_bin/_vti_aut/author.dll";

               

                // The RPC method name goes into the method field, while the service_name field
                // carries the web's server-relative path; both are HTML-encoded before the form
                // string is built.
                _serviceName = HttpUtility.HtmlEncode("get document:15.0.0.4455");
                _ServerRelativeUrlSuffix = HttpUtility.HtmlEncode(_ServerRelativeUrlSuffix);
                _DocumentName = (p_file.ServerRelativeUrl.Substring(_ServerRelativeUrlSuffixLength, p_file.ServerRelativeUrl.Length - _ServerRelativeUrlSuffixLength));

                // A leading slash can remain when the web path ends in "/" after trimming
                // differences, and it is removed so the document name is relative to the web.
                if (_DocumentName.StartsWith("/")) _DocumentName = _DocumentName.Substring(1);

                _DocumentName = System.Web.HttpUtility.UrlEncode(_DocumentName);

                #region form form data

                // Without a version the doc_version field is sent empty, which asks for the
                // current file; with version "3.0" the field becomes "V3.0".
                if (p_DocVersion == null)
                {
                    _rpcCallString = string.Format("method={0}&service%5fname={1}&document%5fname={2}&old%5ftheme%5fhtml={3}&force={4}&get%5foption={5}&doc%5fversion=&timeout={6}&expandWebPartPages={7}", _serviceName, _ServerRelativeUrlSuffix, _DocumentName,_oldTheme, _force, _getOption, _timeout, _expandWebPartPages);
                }
                else
                {
                   
                    _rpcCallString = string.Format("method={0}&service%5fname={1}&document%5fname={2}&old%5ftheme%5fhtml={3}&force={4}&get%5foption={5}&doc%5fversion={6}&timeout={7}&expandWebPartPages={8}", _serviceName, _ServerRelativeUrlSuffix, _DocumentName, _oldTheme, _force, _getOption, "V" + p_DocVersion, _timeout, _expandWebPartPages);
                }



                #endregion

                HttpWebRequest _webReq = CreateHttpRequest(_HttpRequestUrl, _AuthCookieValue, _TargetSite);


                _Success = ReadResponse(_webReq, _rpcCallString, p_FileLength, p_ItemID, p_ParentUrl, p_file, p_DocVersion);
            }
                
            catch (Exception ex)
            {
                // Each failure is logged. If the connection is gone the network error is recorded
                // and false returned; otherwise, unless the shared error code says disconnected,
                // unavailable or stopped, the call sleeps 3 seconds and recurses with the count
                // raised by one.
                _Success = false;
                COMMON.ExLogger.LogError(ClassName, "GetDocumentBytes", ex);
                if (!(m_ObjChkConnection.InternetConnectionCheck()))
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    
                    return false;
                }
                // Starting from 0, calls with counts 0, 1 and 2 may each retry, so one call makes
                // at most four attempts; the last attempt's result is what the outer call returns.
                if (COMMON.m_LastErrorCode != LastErrorCode.NetConnectionDisconnected && COMMON.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable && COMMON.m_LastErrorCode != LastErrorCode.DownloadingStopExplicitly && p_RetryCount < 3)
                {
                    p_RetryCount= p_RetryCount+1;
                    Thread.Sleep(3000);

                    _Success = GetDocumentBytes(p_Context, p_file, p_ItemID, p_ParentUrl, ref p_IsRetry, p_DocVersion, p_FileLength,p_RetryCount);

                }
            }
            finally
            {
                // Runs on every exit, including at each level of the recursive retries, to release
                // the large buffers of the failed or finished read.
                System.GC.Collect();
            }



            return _Success;
        }



        /// <summary>
        /// Method to read http web requests for doc chunks
        /// </summary>
        /// <param name="f_webReq"></param>
        /// <param name="f_rpcCallString"></param>
        /// <param name="p_FileLength"></param>
        /// <param name="p_ItemID"></param>
        /// <param name="p_ParentUrl"></param>
        /// <param name="p_file"></param>
        /// <param name="p_DocVersion"></param>
        /// <returns></returns>
        internal bool ReadResponse(HttpWebRequest f_webReq, string f_rpcCallString, long p_FileLength, SharepointItemID p_ItemID, string p_ParentUrl, File p_file, string p_DocVersion)
        {
            // _Success becomes true only when SendDocumentChunk reports the final chunk; any other
            // way out of the loop returns false.
            bool _Success = false;
            long _startOffset = 0;
            long _endOffset = 0;
            int _ChunkIndex = 0;
            int _readBytes = 0;
            // The first read uses a full m_ChunkSize buffer because the RPC response begins with a
            // text header of unknown length before the document bytes.
            byte[] _buffer = new byte[m_ChunkSize];
            bool _documentChunkDiscarded = false;
            bool _documentChunkAccumulated = false;
            bool _retryChunk = false;
            int _retryCount = 0;
            List<byte> _ChunkBytes = new List<byte>();
            try
            {
                // The form string is sent as UTF-8 in the request body and the request stream is
                // closed before GetResponse is called.
                using (Stream _requestStream = f_webReq.GetRequestStream())
                {
                    byte[] _bytes = Encoding.UTF8.GetBytes(f_rpcCallString);
                    _requestStream.Write(_bytes, 0, _bytes.Length);
                    _requestStream.Close();
                    using (Stream _responseStream = f_webReq.GetResponse().GetResponseStream())
                    {
                        // The loop runs while a chunk is being retried, while reads return data,
                        // or while the end offset has reached the file length. The last clause
                        // gives one more pass after a zero-byte read, so data already complete
                        // from the header pass still gets flushed.
                        while (_retryChunk || (_readBytes = _responseStream.Read(_buffer, 0, _buffer.Length)) > 0 || _endOffset >= p_FileLength)
                        {
                            _retryChunk = false;
                            // Once any pass has failed, every later pass adds one to _retryCount,
                            // and retries stop when it reaches 3.
                            if (_documentChunkDiscarded == true)
                            {
                                _retryCount = _retryCount + 1;
                            }
                            try
                            {
                                // Until the document starts, bytes are searched for the lowercase
                                // "</html>" marker; a buffer without it is dropped and the next
                                // read is searched afresh.
                                if (!(_documentChunkAccumulated == true))
                                {
                                    //Index of first "<" after "</HTML>"
                                    int _indexOf = IndexOfBytes(_buffer, Encoding.UTF8.GetBytes(@"</html>"), _readBytes);
                                    if (_indexOf > -1)
                                    {
                                        // The document bytes start 8 bytes after the marker's
                                        // start, one byte past the 7-byte marker. Offsets then
                                        // count document bytes only: start is 0 and end is the
                                        // number of bytes kept from this buffer.
                                        _indexOf = _indexOf + 8;
                                        _ChunkBytes.AddRange(_buffer.Skip(_indexOf).Take(_readBytes - _indexOf));
                                        _documentChunkAccumulated = true;
                                        _startOffset = 0;
                                        _endOffset = _ChunkBytes.Count;
                                    }
                                }
                                else
                                {
                                    // Stop requests and network failures are checked once per read
                                    // after the document has started, ending the download without
                                    // an EOF chunk and with a false result.
                                    if (COMMON.StopProcess || COMMON.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable) { break; }
                                    _endOffset = _endOffset + _readBytes;
                                    _ChunkBytes.AddRange(_buffer.Take(_readBytes));
                                    // Flush once enough bytes gathered or the file is complete.
                                    // Example with the defaults and a 25,000,000-byte file: data
                                    // reaching 10,485,760 bytes or more goes out as a chunk, and
                                    // the final chunk, whatever its size, goes out when the end
                                    // offset hits 25,000,000.
                                    if (_ChunkBytes.Count >= m_ChunkSize || _endOffset >= p_FileLength)
                                    {
                                        if (SendDocumentChunk(ref _startOffset, ref _endOffset, p_ItemID, p_FileLength, ref _ChunkIndex, _ChunkBytes, p_file, p_DocVersion, p_ParentUrl) == true)
                                        {

                                            if (_endOffset >= p_FileLength) { _Success = true; }
                                            break;
                                        }
                                    }
                                    if (_endOffset >= p_FileLength) { break; }
                                    m_LastReadOffset = _endOffset;
                                    _buffer = null;
                                    // The next buffer asks only for what fills the current chunk
                                    // or ends the file: with no bytes pending and 28,480 bytes
                                    // left, it is min(10,485,760, 28,480) = 28,480 bytes.
                                    _buffer = new byte[Math.Min(m_ChunkSize - _ChunkBytes.Count, p_FileLength - m_LastReadOffset)];
                                }

                            }
                            catch (Exception ex)
                            {
                                // A failing pass is logged; a lost connection records the network
                                // error and ends the loop. Otherwise the pass is flagged for
                                // retry, and while _retryCount is below 3 the next loop pass
                                // reprocesses the same buffer without reading.
                                _Success = false;
                                COMMON.ExLogger.LogError(ClassName,"GetDocumentBytes::while", ex);
                                if (!(m_ObjChkConnection.InternetConnectionCheck()))
                                {
                                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;

                                    break;
                                }
                                _documentChunkDiscarded = true;
                                if (!(_retryCount >= 3))
                                    _retryChunk = true;
                            }

                        }

                    }
                }
            }

            catch (Exception ex)
            {
                if (ex.ToString() == "The operation has timed out")
                {
                    ReadResponse(f_webReq, f_rpcCallString, p_FileLength, p_ItemID, p_ParentUrl, p_file, p_DocVersion);

                }
                // Exceptions from sending the request or reading the response are logged here, and
                // the method returns the value _Success held at that point.
                COMMON.ExLogger.LogError(ClassName, "ReadResponse", ex);
            }

            return _Success;
        }



        /// <summary>
        /// Method to get small documents
        /// </summary>
        /// <param name="p_Context"></param>
        /// <param name="p_File"></param>
        /// <param name="p_SpItem"></param>
        /// <param name="p_DocVersion"></param>
        /// <returns></returns>
        internal bool GetSmallDocumets(ClientContext p_Context, File p_File, TORTEZA.SysMessagingItems.Sharepoint.SharePointItem p_SpItem, string p_DocVersion)
        {
            bool _success = false;
            string _fileBuffer = null;
            SharepointChunkID _chunkid = null;
            SPItemChunk _Chunk = null;
            try
            {
                // Queued requests are run first, so properties loaded by earlier queued calls
                // (such as Length and Versions) are populated before they are read here.
                if (p_Context.HasPendingRequest) { p_Context.ExecuteQuery(); }


                // Temp path for file mode: a new GUID under COMMON.TempFolder, so concurrent
                // downloads do not overwrite each other's files.
                _fileBuffer = COMMON.TempFolder + @"\" + Guid.NewGuid().ToString();

                // For a version, the length comes from the first entry in p_File.Versions whose
                // label equals p_DocVersion. That collection must already be loaded, as
                // GetVersionData does; a label that is not found makes First throw, which ends in
                // the catch with false.
                long _Length = string.IsNullOrEmpty(p_DocVersion) ? p_File.Length : p_File.Versions.First(_v => _v.VersionLabel == p_DocVersion).Length;
                _chunkid = new SharepointChunkID();
                // The whole document is one chunk spanning 0 to its length, with index 0 and EOF
                // set, so consumers treat it like the last chunk of a chunked download.
                _chunkid.m_UniqueChunkID = _chunkid.GetChunkUniqID(0, _Length);
                _chunkid.m_SpItemID = p_SpItem.m_ListItemID;

                _Chunk = new SPItemChunk();
                _Chunk.m_StartOffset = 0;
                _Chunk.m_EndOffset = _Length;
                _Chunk.m_ChunkID = _chunkid;
                _Chunk.m_ChunkIndex = 0;
                _Chunk.m_DocSize = _Length;
                _Chunk.m_IsReadSucess = true;
                _Chunk.m_lastVersionId = p_File.UIVersionLabel;

                if (!(string.IsNullOrEmpty(p_File.Name)))
                {
                    _Chunk.m_FileName = p_File.Name;
                }
                else
                {
                    _Chunk.m_FileName = p_File.Title;
                }
                if (!(string.IsNullOrEmpty(p_DocVersion)))
                {
                    _Chunk.m_VersionID = p_DocVersion;
                    _Chunk.m_IsVersionData = true;
                }
                _Chunk.m_SourceUrl = p_SpItem.m_UrlPath;
                _Chunk.m_SrcParentUrl = p_SpItem.m_ParentUrl;

                _Chunk.m_TemplateType = (int)TORTEZA.SysMessagingItems.Sharepoint.SPTemplateType.SPFile;
                _Chunk.m_IsEOF = true;


                // The current file is opened by its own server-relative URL. For a version, the
                // version's Url is joined to the web's server-relative path with its trailing
                // slash removed and a single "/", then URL-encoded.
                string _ServerFileRelativeurl = COMMON.UrlEncode(string.IsNullOrEmpty(p_DocVersion) ? p_File.ServerRelativeUrl : p_Context.Web.ServerRelativeUrl.TrimEnd('/') + "/" + p_File.Versions.First(_v => _v.VersionLabel == p_DocVersion).Url);

                using (FileInformation fileInfo = Microsoft.SharePoint.Client.File.OpenBinaryDirect(p_Context, _ServerFileRelativeurl))
                {
                    using (Stream _stream = fileInfo.Stream)
                    {

                        // In-memory mode raises the chunk with the bytes attached; file mode
                        // writes the stream to the temp path and records it on the item, and the
                        // chunk built above is not raised.
                        if (COMMON.ScanMode == Mode.InMemory)
                            RaiseSPItemChunkInfo(_stream, _Chunk, p_Context, p_File);
                        else
                            GetFileStream(_stream, _fileBuffer, p_Context, p_SpItem, p_File);


                        // Success is reported once either handler returns, including when its
                        // fallback download was used.
                        _success = true;

                    }
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetSmallDocumets", ex);
            }

            return _success;
        }

        /// <summary>
        /// Method to raise sharepoint item chunk info
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="f_Chunk"></param>
        /// <param name="p_Context"></param>
        /// <param name="p_File"></param>
        internal void RaiseSPItemChunkInfo(Stream stream, SPItemChunk f_Chunk, ClientContext p_Context, File p_File)
        {

            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    // The whole stream is copied into memory, so the chunk data is the complete
                    // document, which fits this path's size limit of three times m_MaxFileSize.
                    stream.CopyTo(memoryStream);
                    f_Chunk.m_Data = memoryStream.ToArray();


                    if (memoryStream != null)
                    {
                        StreamReader reader = new StreamReader(memoryStream);
                        reader.ReadToEnd();
                    }

                    OnSpItemChunkEve(f_Chunk);

                }
            }

            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetSmallDocumets::INNER BLOCK1", ex);
                // The fallback below downloads the current file by its URL, so a failed version
                // read is rethrown instead; GetSmallDocumets then catches it and returns false.
                if (f_Chunk.m_IsVersionData) throw;

                using (var memoryStream = new MemoryStream())
                {

                    // Second attempt through OpenBinaryStream and ExecuteQuery, filling the same
                    // chunk object and raising it; an exception here leaves this method and is
                    // caught by GetSmallDocumets.
                    Microsoft.SharePoint.Client.File _file = p_Context.Web.GetFileByServerRelativeUrl(p_File.ServerRelativeUrl);

                    p_Context.Load(_file);

                    ClientResult<System.IO.Stream> _resultStream = _file.OpenBinaryStream();
                    p_Context.ExecuteQuery();

                    _resultStream.Value.CopyTo(memoryStream);
                    f_Chunk.m_Data = memoryStream.ToArray();


                    OnSpItemChunkEve(f_Chunk);

                }

            }



        }


        /// <summary>
        /// Method to get file stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="f_tmpPath"></param>
        /// <param name="p_Context"></param>

        internal void GetFileStream(Stream stream, string f_tmpPath, ClientContext p_Context, TORTEZA.SysMessagingItems.Sharepoint.SharePointItem p_SpItem, File p_File)
        {


            try
            {

                // File.Create replaces any existing file at the path; the item's temp path is set
                // only after the copy completes.
                using (var fileStream = System.IO.File.Create(f_tmpPath))
                {
                    stream.CopyTo(fileStream);
                    fileStream.Flush();
                    fileStream.Close();
                }
                p_SpItem.m_TempFilepath = f_tmpPath;

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetSmallDocumets::INNER BLOCK2", ex);

                // On failure the file is fetched again through OpenBinaryStream by p_File's
                // server-relative URL and written to the same temp path, replacing any partial
                // output; an exception here propagates to GetSmallDocumets.
                Microsoft.SharePoint.Client.File _file = p_Context.Web.GetFileByServerRelativeUrl(p_File.ServerRelativeUrl);

                p_Context.Load(_file);

                ClientResult<System.IO.Stream> _resultStream = _file.OpenBinaryStream();
                p_Context.ExecuteQuery();

                var fileStream = System.IO.File.Create(f_tmpPath);
                _resultStream.Value.CopyTo(fileStream);
                fileStream.Flush();
                fileStream.Close();
                p_SpItem.m_TempFilepath = f_tmpPath;

            }

        }

        /// <summary>
        /// Gets the properties of a document file
        /// </summary>
        /// <param name="p_Context"></param>
        /// <param name="p_File"></param>
        /// <param name="p_ParentUrl"></param>
        /// <param name="p_ParentID"></param>
        /// <returns>SharePoint item for single file</returns>

        internal TORTEZA.SysMessagingItems.Sharepoint.SharePointItem GetDocumentProperties(ClientContext p_Context, File p_File, string p_ParentUrl, TORTEZA.SysMessagingItems.Sharepoint.SharepointListID p_ParentID)
        {
            SharepointItemID _ID = null;
            TORTEZA.SysMessagingItems.Sharepoint.SharePointItem fileItem = null;
            Task<ConcurrentBag<TORTEZA.SysMessagingItems.Sharepoint.SPRoleDefinations>> _RoleTask = null;
            try

            {



                // A stop request yields null before any request is sent, and callers pass that
                // null on.
                if (COMMON.StopProcess) { return null; }
                try
                {
                    // Queued requests are flushed first and their failures ignored, so a stale
                    // pending request cannot break this file's later ExecuteQuery.
                    if (p_Context.HasPendingRequest) { p_Context.ExecuteQuery(); }
                }
                catch (Exception ex)
                { }

                // Permissions are gathered only in scanning and item-display modes; the task
                // result is collected in CheckAllCondidtion.
                if (COMMON.IsPermissions)
                {
                    if (COMMON.ScanType == ScanType.Scanning || COMMON.ScanType == ScanType.ItemDisplay)
                    {
                        _RoleTask = GetPermissionForDoc(p_Context, out _RoleTask, p_File);
                    }

                }

                _ID = new SharepointItemID();
                // The item id pairs the file's UniqueId string with its parent list id;
                // ReadDocumets' include-list check and the migrated-id lookups match on the same
                // UniqueId string.
                _ID.m_SpItemUniqID = p_File.UniqueId.ToString();
                _ID.m_SpListID = p_ParentID;

                fileItem = new SharePointItem();
                fileItem.m_CreatedDT = p_File.TimeCreated;
                fileItem.m_Length = p_File.Length;
                fileItem.m_ParentUrl = p_ParentUrl;
                fileItem.m_ModifiedDate = p_File.TimeLastModified;
                fileItem.m_Title = p_File.Name;
                fileItem.m_ListItemID = _ID;
                fileItem.m_TemplateType = SPTemplateType.DocumentLibrary;
                // Url path and display name come from Name in both branches; a non-empty Title
                // only replaces m_Title, which otherwise holds the Name.
                if (!(string.IsNullOrEmpty(p_File.Name)))
                {
                    fileItem.m_UrlPath = p_ParentUrl + "/" + p_File.Name;
                    fileItem.m_DisplayName = p_File.Name;
                }
                if (!(string.IsNullOrEmpty(p_File.Title)))
                {
                    fileItem.m_UrlPath = p_ParentUrl + "/" + p_File.Name;
                    fileItem.m_DisplayName = p_File.Name;
                    fileItem.m_Title = p_File.Title;
                }

                if (COMMON.ScanType == ScanType.Scanning || COMMON.ScanType == ScanType.ItemDisplay)
                {
                    // The three user emails are loaded in one round trip before CheckAllCondidtion
                    // reads them; other scan types skip this request and leave those fields unset.
                    p_Context.Load(p_File, _file => _file.CheckedOutByUser.Email, _file => _file.LockedByUser.Email, _file => _file.ModifiedBy.Email);
                    p_Context.ExecuteQuery();
                    CheckAllCondidtion(fileItem, p_File, _RoleTask);
                    if (COMMON.StopProcess) { return null; }

                }

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetDocumentProperties", ex);
            }

            return fileItem;

        }


        /// <summary>
        /// Method to check all condition
        /// </summary>
        /// <param name="f_ObjItem"></param>
        /// <param name="p_File"></param>
        /// <param name="f_RoleTask"></param>
        internal void CheckAllCondidtion(TORTEZA.SysMessagingItems.Sharepoint.SharePointItem f_ObjItem, Microsoft.SharePoint.Client.File p_File, Task<ConcurrentBag<SPRoleDefinations>> f_RoleTask)
        {
            // Level and check-out type are stored as enum names, for example "Published". The user
            // properties must be loaded before this call; each email read sits in its own try so
            // one failing read leaves only that field unset.
            f_ObjItem.m_Level = Enum.GetName(typeof(FileLevel), p_File.Level);
            f_ObjItem.m_CheckOuttype = Enum.GetName(typeof(CheckOutType), p_File.CheckOutType);
            f_ObjItem.m_CheckInComment = p_File.CheckInComment;
            if (p_File.CheckedOutByUser != null)
            {
                try
                {
                    f_ObjItem.m_CheckedBy = new TORTEZA.SysMessagingItems.Sharepoint.SharepointUser();
                    f_ObjItem.m_CheckedBy.m_EmailID = p_File.CheckedOutByUser.Email;
                }
                catch (Exception ex) { }
            }
            if (p_File.LockedByUser != null)
            {
                try
                {
                    f_ObjItem.m_LockedByUser = new TORTEZA.SysMessagingItems.Sharepoint.SharepointUser();
                    f_ObjItem.m_LockedByUser.m_EmailID = p_File.LockedByUser.Email;
                }
                catch (Exception ex) { }
            }
            if (p_File.ModifiedBy != null)
            {
                try
                {
                    f_ObjItem.m_ModifiedBy = new TORTEZA.SysMessagingItems.Sharepoint.SharepointUser();
                    f_ObjItem.m_ModifiedBy.m_EmailID = p_File.ModifiedBy.Email;
                }
                catch (Exception ex) { }
            }
            // With permissions on, f_RoleTask must be non-null; Wait blocks until the permission
            // lookup finishes, and an exception inside that task surfaces here.
            if (COMMON.IsPermissions)
            {
                f_RoleTask.Wait();
                f_ObjItem.m_Permissions = f_RoleTask.Result;
            }
        }


        /// <summary>
        /// Method to get document
        /// </summary>
        /// <param name="p_Context"></param>
        /// <param name="p_File"></param>
        /// <param name="p_Status"></param>
        /// <param name="p_ObjItem"></param>
        /// <param name="p_IsItemEventRaised"></param>
        internal void GetDocument(ClientContext p_Context, File p_File, ref bool p_Status, TORTEZA.SysMessagingItems.Sharepoint.SharePointItem p_ObjItem, bool p_IsItemEventRaised)
        {
            try
            {
                // A lost connection records the network error and returns before the item event,
                // so ReadDocumets stops at the next file.
                if (!(m_ObjChkConnection.InternetConnectionCheck()))
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    
                    return;
                }
                try
                {
                    if (p_Context.HasPendingRequest) { p_Context.ExecuteQuery(); }
                }
                catch (Exception ex)
                { }
                // IterateEachVersion changes this same item object for each version, so the
                // version flag and url path are reset to the current file before it is raised and
                // downloaded.
                p_ObjItem.m_IsVersionData = false;
                p_ObjItem.m_UrlPath = p_ObjItem.m_ParentUrl + "/" + p_File.Name;
                // The item event is skipped when a version event for this item was already raised.
                if (p_IsItemEventRaised == false)
                {
                    ONSharepointItemeve(p_ObjItem);
                }


                bool _IsRetry = true;

               // Files of 31,457,280 bytes or more are streamed in chunks first. The small path
               // below runs only for files up to that size, so a larger file whose chunked read
               // fails is reported as a read failure with no second attempt.
               if (p_File.Length >= m_MaxFileSize*3)
                {
                    p_Status = GetDocumentBytes(p_Context, p_File, p_ObjItem.m_ListItemID, p_ObjItem.m_ParentUrl, ref _IsRetry, null, p_File.Length,0);
                }
                
               

                // COMMON.m_LastErrorCode is shared, so a disconnected, unavailable or stopped code
                // left by an earlier failure also blocks this small-file attempt.
                if (p_Status == false  && p_File.Length <= m_MaxFileSize*3 && COMMON.m_LastErrorCode != LastErrorCode.NetConnectionDisconnected && COMMON.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable && COMMON.m_LastErrorCode != LastErrorCode.DownloadingStopExplicitly)
                {

                    p_Status = GetSmallDocumets(p_Context, p_File, p_ObjItem, null);


                }

                // A failure raises a read-failure event for the document, keyed by its list id and
                // carrying its url path.
                if (p_Status == false)
                {

                    TORTEZA.SysMessagingItems.Sharepoint.SPInfoClass _spInfo = new SPInfoClass();
                    _spInfo.m_SrcParentUrl = p_ObjItem.m_ParentUrl;
                    _spInfo.m_TemplateType = (int)TORTEZA.SysMessagingItems.Sharepoint.SPTemplateType.DocumentLibrary;
                    _spInfo.m_SrcID = p_ObjItem.m_ListItemID.m_SpListID.m_SPlistUniqID;
                    _spInfo.m_SourceUrl = p_ObjItem.m_UrlPath;
                    ReadFailureEve(_spInfo);
                }


            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetDocument", ex);
            }


        }



        /// <summary>
        /// Gets the metadata of the versions of a file available in Sharepoint
        /// </summary>
        /// <param name="p_ClientContext"></param>
        /// <param name="p_SpFile"></param>
        /// <param name="p_SpItem"></param>
        /// <param name="p_IsItemEventRaised"></param>
        /// <param name="p_MigratedIdsTable"></param>
        internal void GetVersionData(ClientContext p_ClientContext, File p_SpFile, TORTEZA.SysMessagingItems.Sharepoint.SharePointItem p_SpItem, ref bool p_IsItemEventRaised, System.Data.DataTable p_MigratedIdsTable)
        {
            try
            {
                if (!(m_ObjChkConnection.InternetConnectionCheck()))
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    
                    return;
                }

                FileVersionCollection _VersionCollection = null;


                _VersionCollection = p_SpFile.Versions;
                try
                {
                    // Pending requests are flushed and their errors ignored, so only failures of
                    // the version load below reach the outer catch.
                    if (p_ClientContext.HasPendingRequest) { p_ClientContext.ExecuteQuery(); }
                }
                catch (Exception ex)
                { }
                p_ClientContext.Load(_VersionCollection);
                p_ClientContext.ExecuteQuery();
                // With no versions the method returns, leaving p_IsItemEventRaised false, so
                // GetDocument raises the item event itself.
                if (_VersionCollection.Count <= 0) { return; }
                if (!(Directory.Exists(COMMON.TempFolder)))
                {
                    Directory.CreateDirectory(COMMON.TempFolder);
                }

                int _VersionCounter = 1;
                long _versionCount = _VersionCollection.Count;
                decimal _VersionIndex = 0;

                string _VersionNum = null;
                decimal _versionnumb = 0;
                // The invariant culture makes "3.5" parse the same under any locale. Example:
                // setting "3" with four versions gives index 3, so versions 1.0 and 2.0 are
                // skipped; with only two versions the index stays 0 and both are read.
                decimal.TryParse(m_VersionNumbers, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out _versionnumb);

                if (_versionnumb > 0)
                {

                    if (_VersionCollection.Count >= _versionnumb)
                    {
                        _VersionIndex = _versionnumb;
                    }
                }
                // Column 1 of the migrated row holds the highest migrated version label; "0" means
                // the item was already migrated and no versions are read. Any other value is
                // passed on so IterateEachVersion skips versions up to it.
                if (COMMON.IsIncremental && p_MigratedIdsTable != null)
                {

                    var _row = p_MigratedIdsTable.AsEnumerable().Where(dr => dr[0].ToString() == p_SpItem.m_ListItemID.m_SpItemUniqID).FirstOrDefault();
                    if (_row != null)
                    {
                        if (_row[1] != null && _row[1].ToString() != null && _row[1].ToString() != "")
                        {
                            _VersionNum = _row[1].ToString();
                        }
                        if (_VersionNum != null && (_VersionNum == "0"))
                        {
                            return;
                        }

                    }

                }

                IterateEachVersion(_VersionCollection, _VersionCounter, _VersionIndex, _VersionNum, p_SpItem, ref p_IsItemEventRaised, p_ClientContext, p_SpFile);
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetVersionData", ex);
            }


        }
        


        /// <summary>
        /// Method to iterate each version
        /// </summary>
        /// <param name="p_VersionCollection"></param>
        /// <param name="f_VersionCounter"></param>
        /// <param name="f_VersionIndex"></param>
        /// <param name="f_VersionNum"></param>
        /// <param name="p_SpItem"></param>
        /// <param name="p_IsItemEventRaised"></param>
        /// <param name="p_ClientContext"></param>
        /// <param name="p_SpFile"></param>
        internal void IterateEachVersion(FileVersionCollection p_VersionCollection, int f_VersionCounter, decimal f_VersionIndex, string f_VersionNum, TORTEZA.SysMessagingItems.Sharepoint.SharePointItem p_SpItem, ref bool p_IsItemEventRaised, ClientContext p_ClientContext, File p_SpFile)
        {
            foreach (FileVersion VersionItem in p_VersionCollection)
            {


                // Labels are compared as invariant-culture decimals, so "1.10" counts as 1.1; a
                // label that cannot be converted throws here, outside the inner try, and ends
                // GetVersionData through its catch.
                if (f_VersionIndex > Convert.ToDecimal(VersionItem.VersionLabel, System.Globalization.CultureInfo.InvariantCulture))
                    continue;

                bool _status = false;
                bool _IsRetry = false;
                try
                {
                    if (f_VersionCounter <= f_VersionIndex)
                    {
                        f_VersionCounter = f_VersionCounter + 1;
                    }
                    // A stop request or network failure ends the whole version pass, not just this
                    // version.
                    if (COMMON.StopProcess || (COMMON.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable)) { return; }
                    // Reaching the demo limit also ends the pass, through the else break below.
                    if (!(COMMON.IsDemoversion == true && COMMON.IsDemoDocExceed == true))
                    {
                        // In incremental mode versions whose label is not above the migrated
                        // marker are skipped: marker "3.0" skips 1.0, 2.0 and 3.0 and reads 4.0.
                        if (COMMON.IsIncremental == true && !(string.IsNullOrEmpty(f_VersionNum)) && !(string.IsNullOrWhiteSpace(f_VersionNum)) && Convert.ToDouble(f_VersionNum, System.Globalization.CultureInfo.InvariantCulture) >= Convert.ToDouble(VersionItem.VersionLabel, System.Globalization.CultureInfo.InvariantCulture))
                        {
                            continue;
                        }
                        // The same item object is overwritten for each version, so handlers
                        // receive the current version's values, and GetDocument later resets the
                        // fields for the current file.
                        p_SpItem.m_IsVersionData = true;
                        p_SpItem.m_CheckInComment = VersionItem.CheckInComment;
                        p_SpItem.m_CreatedDT = VersionItem.Created;
                        p_SpItem.m_Length = VersionItem.Length;
                        p_SpItem.m_Size = VersionItem.Size;
                        p_SpItem.m_UrlPath = p_SpItem.m_ParentUrl + "/" + p_SpFile.Name + "/" + VersionItem.VersionLabel;
                        p_SpItem.m_MajorVersion = p_SpFile.MajorVersion;
                        p_SpItem.m_MinorVersion = p_SpFile.MinorVersion;
                        SharepointFileVersion _fileVersion = new SharepointFileVersion();
                        _fileVersion.m_FileVersionId = VersionItem.ID.ToString();
                        _fileVersion.m_VersionLabel = VersionItem.VersionLabel;
                        _fileVersion.m_ID = new SharepointItemVersionID();
                        _fileVersion.m_ID.m_FileVersionID = VersionItem.ID;
                        _fileVersion.m_ID.m_SpListItemID = p_SpItem.m_ListItemID;
                        if (VersionItem.CreatedBy != null)
                        {
                            try
                            {
                                _fileVersion.m_CreatedByUser = VersionItem.CreatedBy.Email;
                            }
                            catch (Exception ex) { }
                        }
                        p_SpItem.m_Version = _fileVersion;
                        // The version event is raised once per item, for the first version read;
                        // setting the ref flag also stops GetDocument from raising the item event.
                        if (p_IsItemEventRaised == false)
                        {
                            OnVersionEve(p_SpItem);
                            p_IsItemEventRaised = true;
                        }

                        // The path is chosen by the current file's length, while the chunk totals
                        // use this version's own length.
                        if (p_SpFile.Length >= m_MaxFileSize*3)
                        {
                            _status = GetDocumentBytes(p_ClientContext, p_SpFile, p_SpItem.m_ListItemID, p_SpItem.m_ParentUrl, ref _IsRetry, VersionItem.VersionLabel, VersionItem.Length, 0);

                        }
                        
                        if (_status == false  && p_SpFile.Length <= m_MaxFileSize*3 && COMMON.m_LastErrorCode != LastErrorCode.NetConnectionDisconnected && COMMON.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable && COMMON.m_LastErrorCode != LastErrorCode.DownloadingStopExplicitly)
                        {

                            _status = GetSmallDocumets(p_ClientContext, p_SpFile, p_SpItem, VersionItem.VersionLabel);


                        }
                       
                        _fileVersion = null;
                    }


                    else
                        break;
                }
                catch (Exception ex)
                {
                    // An exception for one version is logged and reported through a read-failure
                    // event, and the loop goes on with the next version.
                    COMMON.ExLogger.LogError(ClassName, "GetVersionData::foreach", ex);
                    RaiseReadFailEve(p_SpItem, p_ClientContext, VersionItem);
                }

            }
        }


        /// <summary>
        /// Method to raise read fail events
        /// </summary>
        /// <param name="p_SpItem"></param>
        /// <param name="p_ClientContext"></param>
        /// <param name="f_FileVersion"></param>
        internal void RaiseReadFailEve(SharePointItem p_SpItem, ClientContext p_ClientContext, FileVersion f_FileVersion)
        {
            try
            {
                TORTEZA.SysMessagingItems.Sharepoint.SPInfoClass _spInfo = new SPInfoClass();
                _spInfo.m_SrcParentUrl = p_SpItem.m_UrlPath;
                _spInfo.m_TemplateType = (int)TORTEZA.SysMessagingItems.Sharepoint.SPTemplateType.DocVersion;
                // The failure id joins the item's unique id and the version id with ">>", for
                // example an item id followed by ">>512"; the source url is the web url plus "/"
                // and the version's Url.
                _spInfo.m_SrcID = p_SpItem.m_ListItemID.m_SpItemUniqID + ">>" + f_FileVersion.ID;
                _spInfo.m_SourceUrl = p_ClientContext.Web.Url + "/" + f_FileVersion.Url;
                ReadFailureEve(_spInfo);

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetVersionData::foreach::CatchBlock::", ex);
            }

        }


        /// <summary>
        /// Method to check incremental migration
        /// </summary>
        /// <param name="p_ItemID"></param>
        /// <param name="p_IsVersionData"></param>
        /// <param name="p_VersionNum"></param>
        /// <returns></returns>
        private bool CheckForIncrementalMigration(string p_ItemID, bool p_IsVersionData, ref string p_VersionNum)
        {
            return false;
        }

        /// <summary>
        /// Method to check date
        /// </summary>
        /// <param name="_list"></param>
        /// <param name="p_FromDate"></param>
        /// <param name="p_ToDate"></param>
        /// <param name="p_TimeBias"></param>
        internal void CheckDate(List _list, DateTime p_FromDate, DateTime p_ToDate, int p_TimeBias)
        {
            try
            {
                // Same rule as ValidateDate at list level: the list's Created or
                // LastItemModifiedDate is compared, and validDateRange is only cleared, never set.
                if (!(COMMON.DateFilterType == FilterDateType.None))
                {
                    if (p_FromDate != DateTime.MinValue || p_ToDate != DateTime.MinValue)
                    {
                        SPFieldsClass _DateFilter = new SPFieldsClass();

                        DateTime _FilterDate = DateTime.MinValue;
                        if (COMMON.DateFilterType == FilterDateType.CreationDateTime)
                        {
                            _FilterDate = _list.Created;
                        }
                        else if (COMMON.DateFilterType == FilterDateType.ModificationDateTime)
                        {
                            _FilterDate = _list.LastItemModifiedDate;
                        }
                        if (!(COMMON.DateFilterType == FilterDateType.None))
                        {
                            if (!_DateFilter.CheckValidDateRange(_FilterDate, p_FromDate, p_ToDate, p_TimeBias))
                            {
                                
                                _DateFilter = null;
                                validDateRange = false;
                                
                            }
                        }
                        _DateFilter = null;
                    }
                }
            }

            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "CheckDate", ex);
            }


        }
        

        
        /// <summary>
        /// Method to get sub folders
        /// </summary>
        /// <param name="_DocLibrary"></param>
        /// <param name="p_ClientContext"></param>
        /// <param name="f_Url"></param>
        /// <param name="f_spDocList"></param>
        internal void GetSubFolders(List _DocLibrary, ClientContext p_ClientContext, string f_Url, TORTEZA.SysMessagingItems.Sharepoint.SharepointList f_spDocList, int p_TimeBias, bool p_isExtended)
        {
            try
            {
                if (!(m_ObjChkConnection.InternetConnectionCheck()))
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    
                    return;
                }
                // Only direct subfolders of the library's root folder are visited here; each is
                // passed to ReadSubFolders together with the list id.
                foreach (Folder folderItem in _DocLibrary.RootFolder.Folders)
                {
                    try
                    {
                        if (COMMON.StopProcess) { break; }
                        if (COMMON.IsDemoversion == true && COMMON.IsDemoDocExceed == true) { break; }
                        // Folders whose ListItemAllFields is reported as a null server object have
                        // no list item behind them and are skipped; an unknown null state still
                        // counts as present.
                        if (!(folderItem.ListItemAllFields.ServerObjectIsNull.HasValue == true && folderItem.ListItemAllFields.ServerObjectIsNull.Value))
                        {
                            ReadSubFolders(p_ClientContext, folderItem, f_Url, f_spDocList.m_ListID, p_TimeBias);
                        }
                    }
                    catch (Exception ex)
                    {
                        COMMON.ExLogger.LogError(ClassName, "IterateDocLib::foreach2", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetSubFolders", ex);
            }
        }

        /// <summary>
        /// Method to raise document libaray events
        /// </summary>
        /// <param name="p_ClientContext"></param>
        /// <param name="_DocLibrary"></param>
        /// <param name="f_spDocList"></param>
        /// <param name="p_SpSiteID"></param>
        /// <param name="p_ParentUrlPath"></param>
        /// <returns></returns>
        internal TORTEZA.SysMessagingItems.Sharepoint.SharepointList RaiseDocLibraryEvent(ClientContext p_ClientContext, List _DocLibrary, out TORTEZA.SysMessagingItems.Sharepoint.SharepointList f_spDocList, TORTEZA.SysMessagingItems.Sharepoint.SharepointSiteID p_SpSiteID, string p_ParentUrlPath, bool p_validDateRange, out System.Data.DataTable f_MigratedIDsTable)
        {
            ConcurrentDictionary<string, TORTEZA.SysMessagingItems.Sharepoint.SPListFields> _Fields = null;
            SPPermissions _objSppermission = null;
            Task<ConcurrentBag<SPRoleDefinations>> _RoleTask = null;
            f_spDocList = null;
            f_MigratedIDsTable = null;
            try
            {
                string _SiteUrl = p_ClientContext.Web.Url;

                // The permission lookup runs as a task and is awaited right after; its result
                // becomes the list's permissions.
                if (COMMON.IsPermissions)
                {
                    _objSppermission = new SPPermissions();
                    _RoleTask = Task.Factory.StartNew(() => _objSppermission.GetListPermissions(p_ClientContext, _DocLibrary.RoleAssignments, _DocLibrary, null));
                }
                
                _Fields = null;

                if (COMMON.IsPermissions)
                {
                    _RoleTask.Wait();
                    f_spDocList = SendListEvent(_DocLibrary, _Fields, p_SpSiteID, _RoleTask.Result, p_ParentUrlPath, false, _SiteUrl, p_validDateRange, out f_MigratedIDsTable);
                }
                else
                {
                    f_spDocList = SendListEvent(_DocLibrary, _Fields, p_SpSiteID, null, p_ParentUrlPath, false, _SiteUrl, p_validDateRange, out f_MigratedIDsTable);
                }
                
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "RaiseDocLibraryEvent", ex);
            }

            return f_spDocList;
        }


        /// <summary>
        /// Method to send list events
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_Fields"></param>
        /// <param name="p_SiteID"></param>
        /// <param name="p_Permissions"></param>
        /// <param name="parentUrl"></param>
        /// <param name="p_IsFolder"></param>
        /// <param name="p_SiteUrl"></param>
        /// <param name="p_ValiDateRange"></param>
        /// <param name="p_MigratedIDTable"></param>
        /// <returns></returns>
        private TORTEZA.SysMessagingItems.Sharepoint.SharepointList SendListEvent(List p_objList, ConcurrentDictionary<string, TORTEZA.SysMessagingItems.Sharepoint.SPListFields> p_Fields, TORTEZA.SysMessagingItems.Sharepoint.SharepointSiteID p_SiteID, ConcurrentBag<SPRoleDefinations> p_Permissions, string parentUrl, bool p_IsFolder, string p_SiteUrl, bool p_ValiDateRange, out System.Data.DataTable p_MigratedIDTable)
        {
            p_MigratedIDTable = null;
            TORTEZA.SysMessagingItems.Sharepoint.SharepointList _objList = null;
            try
            {
                _objList = new SharepointList();

                _objList.m_ListID = new SharepointListID();
                _objList.m_ListID.m_SPlistUniqID = p_objList.Id.ToString();
                _objList.m_ListID.m_SPSiteID = p_SiteID;
                _objList.ListTemplateType = (SPTemplateType)p_objList.BaseTemplate;
                _objList.m_CreatedDT = p_objList.Created;
                _objList.m_ModifiedDate = p_objList.LastItemModifiedDate;
                // The list url is the parent url plus "/" and the list title, so the title is used
                // as given, with no encoding.
                _objList.m_UrlPath = parentUrl + "/" + p_objList.Title;
                _objList.m_ParentUrl = parentUrl;
                _objList.m_WebsiteUrl = p_SiteUrl;
                _objList.m_Title = p_objList.Title;
                _objList.m_IsValidDateRange = p_ValiDateRange;

               
                    if ((COMMON.ScanType == ScanType.Scanning) || (COMMON.ScanType == ScanType.ItemDisplay))
                    {
                        // The item count covers only files directly in the root folder, not files
                        // in subfolders.
                        _objList.m_ItemCount = p_objList.RootFolder.Files.Count;
                        _objList.m_Description = p_objList.Description;
                        _objList.m_EnableAttachments = p_objList.EnableAttachments;
                        _objList.m_EnableFolders = p_objList.EnableFolderCreation;
                        _objList.m_EnableMinorVersion = p_objList.EnableMinorVersions;
                        _objList.m_EnableVersioning = p_objList.EnableVersioning;
                        _objList.m_Hidden = p_objList.Hidden;
                        _objList.m_ListFields = p_Fields;
                        _objList.m_majorVersionLimit = p_objList.MajorVersionLimit;
                        _objList.m_MajorwithMinorVersion = p_objList.MajorWithMinorVersionsLimit;
                        _objList.m_ValidationFormula = p_objList.ValidationFormula;
                        _objList.m_ValidationMsg = p_objList.ValidationMessage;
                        _objList.m_Permissions = p_Permissions;
                    }
                    // In incremental mode the handler supplies the migrated-id table through the
                    // out parameter; it is fetched before the include-list check, so it is
                    // returned even for lists that raise no list event.
                    if (COMMON.IsIncremental)
                        OnGetMigratedIdsForListEve(out p_MigratedIDTable, p_objList.Id.ToString());

                    // A list missing from a non-empty include list is returned without raising the
                    // list event.
                    if (m_IncludeItemsList != null)
                    {
                        if (m_IncludeItemsList.Count > 0)
                        {
                            if (!m_IncludeItemsList.Keys.Contains(_objList.m_ListID.m_SPlistUniqID))
                                return _objList;
                        }
                    }
                    OnSharepointListEve(_objList);

            }

            catch (Exception ex)
            {
                // On failure a read-failure event is raised for the library; if building that
                // event fails too, the second error is logged and the possibly partial list object
                // is returned.
                COMMON.ExLogger.LogError(ClassName, "SendListEvent", ex);
                try
                {
                    TORTEZA.SysMessagingItems.Sharepoint.SPInfoClass _spInfo = new SPInfoClass();
                    _spInfo.m_SrcParentUrl = parentUrl;
                    _spInfo.m_TemplateType = (int)SPTemplateType.DocumentLibrary;
                    _spInfo.m_SrcID = _objList.m_ListID;
                    _spInfo.m_SourceUrl = parentUrl + "/" + p_objList.Title;
                    ReadFailureEve(_spInfo);

                }
                catch (Exception _Ex)
                {
                    COMMON.ExLogger.LogError(ClassName, "SendListEvent::CatchBlock::", _Ex);
                }
            }
            return _objList;
        }

    }
    #endregion

   }
