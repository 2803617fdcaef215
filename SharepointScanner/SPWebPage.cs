/*
 * Reads SharePoint web pages from a page library's root folder and turns each one into a
 * SharePointItem that is handed to subscribers through eve_OnSharepointItem. ReadSitePages loads
 * the root folder's files in one query and calls GetWebPageData for each of them, stopping early
 * when COMMON.StopProcess is set. GetWebPageData may start a background permission lookup,
 * downloads the file bytes when the scan runs in protection mode with a full or ad hoc scan type,
 * fills in the metadata, waits for the permissions and then raises the event. GetWebPageContent
 * loads a single list item with its file and reads the file bytes in the same way. All three
 * methods use the class name and connection checker set in the constructor, and they log failures
 * through COMMON.ExLogger instead of throwing.
 */
using System;
using System.IO;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Linq;
using Microsoft.SharePoint.Client;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;
using Logger;

namespace TORTEZA.SharepointScanner
{
    /// <summary>
    /// Holds no per-call state beyond the name used in log entries and the connection checker, so
    /// one instance can read many pages one after another.
    /// </summary>
    class SPWebPage
    {

     #region "All Global Objects"
        /// <summary>
        /// Passed as the source name in every ExLogger.LogError call made here.
        /// </summary>
        private string ClassName;
        /// <summary>
        /// Asked before each page is read; when it reports no internet connection, the page is
        /// skipped without logging.
        /// </summary>
        private CheckConnection m_ObjChkConnection;
     #endregion

     #region "Delegates and Events "
        /// <summary>
        /// Raised once for each page that GetWebPageData finishes reading; it is invoked directly,
        /// so with no subscriber the call throws and the outer catch logs the error instead.
        /// </summary>
        internal event ISPReader.ONSharepointItem eve_OnSharepointItem;
        internal event ISPReader.OnReadFailure eveReadFail;
        internal event ISPReader.OnSharepointList eveList;
     #endregion
    

      #region "Read web page Data"

        /// <summary>
        /// Method to read web page
        /// </summary>
        /// <param name="p_Context"></param>
        /// <param name="p_List"></param>
        /// <param name="p_ListID"></param>
        /// <param name="p_ParentUrl"></param>
        /// <param name="p_webpageFile"></param>
     
        internal void GetWebPageData(ClientContext p_Context, List p_List, SharepointListID p_ListID, string p_ParentUrl, Microsoft.SharePoint.Client.File p_webpageFile)
        {
            // Any failure below, including a failed query or a failed permission task, ends in the
            // outer catch, so one bad page is logged and the caller moves on to the next.
            try
            {


                ListItem f_Item = null;

                // Stays null unless permissions are collected; the later Wait is guarded by the
                // same COMMON.IsPermissions check, so that flag must not turn true between the two
                // checks.
                var f_listpermissiontaskitem = default(Task<ConcurrentBag<SPRoleDefinations>>);
                SharePointItem f_SPFileItemBase = new SharePointItem();

                // Checked before any server round trip, so no query is sent while offline.
                if (m_ObjChkConnection.InternetConnectionCheck() == false)
                {
                    return;
                }
                #region Directory Permissions

                if (COMMON.IsPermissions == true)
                {
                    // The item is looked up by the file's UniqueId, and its display name and field
                    // values are loaded in one ExecuteQuery before the permission task reads it.
                    f_Item = p_List.GetItemByUniqueId(p_webpageFile.UniqueId);
                    p_Context.Load(f_Item,
                                                                  itmp => itmp.DisplayName,
                                                                  itmp => itmp.ContentType,
                                                                  itmp => itmp.Folder.ServerRelativeUrl,
                                                                  itmp => itmp.FieldValuesAsHtml,
                                                                  itmp => itmp.FieldValuesAsText
                                                );


                    p_Context.ExecuteQuery();
                    SPPermissions f_objSppermission = new SPPermissions();
                    // Permissions are fetched on a thread-pool task so that they run while the
                    // file is downloaded below; the result is collected after the metadata is
                    // filled in.
                    f_listpermissiontaskitem = Task.Factory.StartNew(() => f_objSppermission.GetListPermissions(p_Context, f_Item.RoleAssignments, null, f_Item));
                }

                // Checked after the permission query so that a stop request skips the download; a
                // permission task that has already started is left running.
                if (COMMON.StopProcess == true)
                {
                    return;
                }

                #endregion Directory Permissions

                // OpenBinaryDirect streams the file content over a direct HTTP request, outside
                // the batched query model.
                using (FileInformation f_FileInfo = Microsoft.SharePoint.Client.File.OpenBinaryDirect(p_Context,
                                                                          p_webpageFile.ServerRelativeUrl))
                {
                    using (Stream f_Stream = f_FileInfo.Stream)
                    {
                        // Content is kept only in protection mode for full or ad hoc scans; in any
                        // other mode the stream is opened and disposed without being read, and
                        // m_FileData stays unset.
                        if (COMMON.ScanMode == Mode.Protection)
                        {
                            if ((COMMON.ScanType == ScanType.Full) || (COMMON.ScanType == ScanType.Adhoc))
                            {
                                try
                                {
                                    
                                        using (MemoryStream f_memStream = new MemoryStream())
                                        {
                                            f_Stream.CopyTo(f_memStream);
                                            f_SPFileItemBase.m_FileData = f_memStream.ToArray();
                                        }

                                }
                                catch (Exception ex)
                                {
                                    // If copying the direct stream fails, the error is logged and
                                    // the bytes are fetched a second way, through OpenBinaryStream
                                    // on the same context; if that also fails, the error escapes
                                    // to the outer catch and the page is not raised.
                                    COMMON.ExLogger.LogError(ClassName, "GetWebPageData::INNER BLOCK1", ex);
                                    using (MemoryStream memoryStream = new MemoryStream())
                                    {
                                        Microsoft.SharePoint.Client.File file = p_Context.Web.GetFileByServerRelativeUrl(p_webpageFile.ServerRelativeUrl);
                                        p_Context.Load(file);
                                        ClientResult<System.IO.Stream> data = file.OpenBinaryStream();
                                        p_Context.ExecuteQuery();
                                        data.Value.CopyTo(memoryStream);
                                        //this is the data stream of the file
                                        f_SPFileItemBase.m_FileData = memoryStream.ToArray();
                                    }
                                }

                            }

                        }
                    }
                }
            
               
                // Metadata comes from the File object the caller already loaded, so no further
                // query is needed here.
                f_SPFileItemBase.m_DisplayName=p_webpageFile.Name;
                f_SPFileItemBase.m_ParentUrl = p_ParentUrl;
                f_SPFileItemBase.m_ListItemID = new SharepointItemID();
                f_SPFileItemBase.m_ListItemID.m_SpItemUniqID = p_webpageFile.UniqueId.ToString();
                f_SPFileItemBase.m_ListItemID.m_SpListID = p_ListID;
                // For example, a parent URL of /sites/a/SitePages and a page named Home.aspx give
                // /sites/a/SitePages/Home.aspx.
                f_SPFileItemBase.m_UrlPath = p_ParentUrl + "/" + p_webpageFile.Name; ;
                f_SPFileItemBase.m_ModifiedDate = p_webpageFile.TimeLastModified;
                f_SPFileItemBase.m_CreatedDT = p_webpageFile.TimeCreated;
                f_SPFileItemBase.m_Length = p_webpageFile.Length;
                if (COMMON.IsPermissions == true)
                {
                    // Blocks until the background permission lookup ends; if that task threw, Wait
                    // throws an AggregateException and the page is logged and dropped.
                    f_listpermissiontaskitem.Wait();
                    f_SPFileItemBase.m_Permissions = f_listpermissiontaskitem.Result;
                }
                // A stop request that arrives during the download or the permission lookup
                // suppresses the event for this page.
                if (COMMON.StopProcess == true)
                {
                    return;
                }
                #region "Raising of item read"

                this.eve_OnSharepointItem(f_SPFileItemBase);

                #endregion
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetWebPageData", ex);
            }
        }

        #endregion Get Files

        /// <summary>
        /// This function read all the SharePoint web pages
        /// </summary>
        /// <param name="p_ClientContext"></param>
        /// <param name="p_listFields"></param>
        /// <param name="p_PageLib"></param>
        /// <param name="p_Url"></param>
        /// <param name="p_ListID"></param>

        internal void ReadSitePages(ClientContext p_ClientContext, ConcurrentDictionary<string, SPListFields> p_listFields, List p_PageLib, string p_Url, SharepointListID p_ListID)
        {

            try
            {


                // Only the files directly in the library's root folder are loaded; pages in
                // subfolders are not read.
                p_ClientContext.Load(p_PageLib.RootFolder.Files);
                p_ClientContext.ExecuteQuery();

                foreach (var f_Item in p_PageLib.RootFolder.Files)
                {

                    try
                    {
                        // Checked before each page, so a stop takes effect between pages while the
                        // page under way runs through its own checks.
                        if (COMMON.StopProcess == true)
                        {
                            break;
                        }
                        GetWebPageData(p_ClientContext, p_PageLib, p_ListID, p_Url, f_Item);
                        
                    }
                    catch (Exception ex)
                    {
                        // This per-page catch keeps the loop running after a failure;
                        // GetWebPageData already catches its own errors, so this mainly covers the
                        // stop check and the call itself.
                        COMMON.ExLogger.LogError(ClassName, "ReadSitePages::foreach", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                //Handling Exception
                COMMON.ExLogger.LogError(ClassName, "ReadSitePages", ex);
            }
            

        }


      

        #region "Get Web page Content"

       
        /// <summary>
        /// Loads one list item with its file, versions, folder and field values in a single query,
        /// then reads the file bytes in protection mode, falling back to OpenBinaryStream when the
        /// direct stream copy fails; unlike GetWebPageData, it builds no SharePointItem and raises
        /// no event.
        /// </summary>
        internal void GetWebPageContent(ClientContext p_Context, ListItem p_Item)
        {
         
            try
            {
                p_Context.Load(p_Item,
                    tmp => tmp.DisplayName,
                    tmp => tmp.ContentType,
                    tmp => tmp.File,
                    tmp => tmp.File.Versions,
                     tmp => tmp.FieldValuesAsText,
                    tmp => tmp.Folder,
                    tmp => tmp.Folder.ServerRelativeUrl,
                    tmp => tmp.FieldValuesAsHtml
                    );

                p_Context.ExecuteQuery();

                // p_Item.File is usable here only because it was included in the Load above.
                Microsoft.SharePoint.Client.File f_File = p_Item.File;
                using (FileInformation f_FileInfo = Microsoft.SharePoint.Client.File.OpenBinaryDirect(p_Context,f_File.ServerRelativeUrl))
                {
                    using (Stream f_Stream = f_FileInfo.Stream)
                    {
                        // Unlike GetWebPageData, no scan-type check is made here, so protection
                        // mode alone decides whether the stream is read.
                        if (COMMON.ScanMode == Mode.Protection)
                        {
                                try
                                {

                                    using (MemoryStream f_memStream = new MemoryStream())
                                    {
                                        f_Stream.CopyTo(f_memStream);
                                        byte[] f_ByteData_2_Scan = f_memStream.ToArray();

                                        System.IO.File.WriteAllBytes(@"C:\abc.html", f_ByteData_2_Scan);
                                    }
                                }
                                catch (Exception )
                                {
                                    // The first exception is not logged; only a failure in this
                                    // fallback reaches the logger, under the tag Getclientcontext.
                                    using (MemoryStream memoryStream = new MemoryStream())
                                    {
                                         Microsoft.SharePoint.Client.File file = p_Context.Web.GetFileByServerRelativeUrl(f_File.ServerRelativeUrl);

                                        p_Context.Load(file);
                                        ClientResult<System.IO.Stream> data = file.OpenBinaryStream();
                                        p_Context.ExecuteQuery();
                                             data.Value.CopyTo(memoryStream);
                                            memoryStream.ToArray();

                                        //this is the data stream of the file
                                    }
                                }
                        }
                    }
                }

               
            }
            catch (Exception ex)
            {
                //Handling Exception
                COMMON.ExLogger.LogError(ClassName, "Getclientcontext", ex);
               
            }

          
        }

        
      

        #endregion Get Files
        
        #region "Constructor"
        /// <summary>
        ///     Constructor
        /// </summary>
        public SPWebPage()
        {
            
            // Set here because every method logs with this name and checks the connection through
            // m_ObjChkConnection before any server call.
            ClassName = "SPWebPage";
            m_ObjChkConnection = new CheckConnection();
        }
        #endregion 
    }
}
