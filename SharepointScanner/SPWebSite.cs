/*
 * Connects to a SharePoint Online site through the client object model with the stored user name
 * and secure password, walks its document libraries, generic lists and subsites, and passes what
 * the helper readers (SPDocumentLibrary, SPListItem, SPWebPage) find to the subscribers of its own
 * events. Getsitecontents is the main path: it builds a context with Getclientcontext, caches it
 * by web URL, reports the site, reads libraries and then lists, and recurses into subsites through
 * Getsubsites. The GetSelected methods read one list, folder or subsite on demand, and take turns
 * through the shared COMMON.ReadInprogress flag. Most methods log and swallow exceptions, so
 * outcomes are reported through COMMON.m_LastErrorCode. The COMMON.ScanType value (Full/Normal
 * versus any other) decides whether detailed properties, date format and time-zone bias are read.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.SharePoint.Client;
using TORTEZA.SysMessagingItems.Sharepoint;
using TORTEZA.MailExaminerCommon;
using ISPReader;
using System.Security;


namespace TORTEZA.SharepointScanner
{
    partial class SPWebSite
    {
        #region Private Members
        /// <summary>
        /// Source name passed to every LogError call in this class; set once in the constructor.
        /// </summary>
        private string ClassName;
        #endregion

        #region Public Events
        /// <summary>
        /// Raised by the private relay handlers further down, which forward what the helper readers
        /// report. A subscriber must be attached before a read starts.
        /// </summary>
        internal event OnSharepointSite eve_OnSharepointSite;
        internal event OnSharepointList eve_OnSharepointList;
        internal event OnReadAttachment eve_Attachment;
        internal event ONSharepointItem eve_SharePointItem;
        internal event OnSPItemChunk eve_OnSpItemChunk;
        internal event OnSPItemVersion eve_ItemVersion;
        internal event OnReadFailure eve_ReadFail;
        /// <summary>
        /// Queried on incremental scans to get, through its out parameter, the table of IDs already
        /// migrated for a given source list ID.
        /// </summary>
        internal event OnGetMigratedIdsForList eve_MigratedIDTable;
        /// <summary>
        /// Progress percentage per list, forwarded from both SPListItem and SPDocumentLibrary.
        /// </summary>
        public event OnReadPercentage eve_Percentage;
        #endregion

        #region Public members
        internal int m_MaxThreadCount;
        internal int m_ThreadCount;
        /// <summary>
        /// Copied unchanged into every SPListItem and SPDocumentLibrary this class creates.
        /// </summary>
        internal string m_VersionNumbers;
        /// <summary>
        /// Passed with m_IncludeItemList to SPListItem so the list reader can limit itself to the
        /// selected items.
        /// </summary>
        internal bool m_IsIncludeLists;
        internal bool m_ReadLists;
        /// <summary>
        /// Getsitecontents checks m_ReadDocuments, m_ReadLists and m_ReadSubSites to decide which
        /// parts of a site to read; all default to true.
        /// </summary>
        internal bool m_ReadDocuments;
        internal bool m_ReadSitePages;
        internal bool m_ReadSubSites;
        internal bool m_CreatedDateFilter;
        internal bool m_ModifiedDateFilter;
        /// <summary>
        /// Together with m_SecurePassword, forms the SharePointOnlineCredentials of every context
        /// Getclientcontext creates.
        /// </summary>
        internal string m_Userid;
        internal string m_Password;
        /// <summary>
        /// SendWebSiteEvent compares this with each web's URL to flag the main site; while it is
        /// null, every reported site is flagged as main.
        /// </summary>
        internal string m_SiteUrl;
        /// <summary>
        /// Date filter handed to the readers; both ends default to DateTime.MinValue in the
        /// constructor.
        /// </summary>
        internal DateTime m_FromDate;
        internal DateTime m_ToDate;
        /// <summary>
        /// Built from m_Password in the constructor and passed to both the credentials and each
        /// SPListItem.
        /// </summary>
        internal SecureString m_SecurePassword;


        /// <summary>
        /// Stored as text in every SharepointSiteID that SendWebSiteEvent creates.
        /// </summary>
        internal Guid m_ReaderID;
        internal List<string> m_IncludeFileType;
        internal SPCredential m_SPCredential;
        /// <summary>
        /// Its InternetConnectionCheck gates every read method and decides whether a failed
        /// connection is retried.
        /// </summary>
        internal CheckConnection m_ObjChkConnection;
        internal ManualResetEvent m_ResetEvent;
        #endregion members

        #region Date format
        /// <summary>
        /// Overwritten from each reported site's regional settings in SendWebSiteEvent and copied
        /// into every list built by SendListEvent, so a list carries the format of the site
        /// reported most recently.
        /// </summary>
        internal SPDateTimeFormat m_DTFormat;
        internal char m_DTSeperator;
        #endregion

        #region Public Variables
        /// <summary>
        /// Context of the site Getsitecontents opened last; GetPageLibraryItems falls back to it
        /// when no cached context matches a list's web URL.
        /// </summary>
        internal ClientContext m_SiteContext;
        internal int m_ReginalSettingBias;
        internal string m_TimezoneOffset;
        #endregion

        internal bool m_IsAllItemSelected;
        /// <summary>
        /// Contexts keyed by web URL. TryAdd keeps the first context stored for a URL, so later
        /// contexts for the same URL are not cached.
        /// </summary>
        internal ConcurrentDictionary<string, ClientContext> m_SiteContextDictionary;
        /// <summary>
        /// When false, FetchDocumentLibrary and FetchListsFromSite return without reading anything;
        /// Getsubsites sets it false for quick scans and true otherwise.
        /// </summary>
        internal bool m_IsExpanded;
        /// <summary>
        /// When true, SendWebSiteEvent still builds the site object but does not raise
        /// eve_OnSharepointSite.
        /// </summary>
        internal bool m_isSiteExist;
        internal ConcurrentDictionary<string, SysFolderSelectionInfo> m_IncludeItemList;
        internal ConcurrentDictionary<string, SysFolderSelectionInfo> m_SelectedLists;

        #region Constructor
        /// <summary>
        /// Sets read flags and selection defaults, creates the helper objects and the empty context
        /// cache, and stores the credentials.
        /// </summary>
        internal SPWebSite(string p_Userid, string p_Password)
        {
            ClassName = "SPWebSite";
            m_MaxThreadCount = 2;
            m_ReadLists = true;
            m_ReadDocuments = true;
            m_ReadSitePages = true;
            m_ReadSubSites = true;
            m_FromDate = DateTime.MinValue;
            m_ToDate = DateTime.MinValue;
            m_SPCredential = new SPCredential();
            m_ObjChkConnection = new CheckConnection();
            m_ResetEvent = new ManualResetEvent(false);
            m_IsAllItemSelected = true;
            m_SiteContextDictionary = new ConcurrentDictionary<string, ClientContext>();
            m_IsExpanded = true;
            m_Userid = p_Userid;
            m_Password = p_Password;
            m_SecurePassword = new SecureString();
            // A null or empty password leaves the SecureString empty; otherwise each character is
            // appended in order.
            if (!string.IsNullOrEmpty(m_Password))
            {
                foreach (char ch in m_Password)
                {
                    m_SecurePassword.AppendChar(ch);
                }
            }
        }
        #endregion
        /// <summary>
        /// Opens a context for p_url and loads the web's properties in one round trip. Returns null
        /// when stopping or on failure; p_retry is passed by reference so the attempt count carries
        /// across the recursive retries.
        /// </summary>
        internal ClientContext Getclientcontext(string p_url, ref int p_retry)
        {
            ClientContext l_mClientContext = null;
            Web l_spweb = null;

            try
            {
                // A stop request returns before any network work and leaves p_retry unchanged.
                if (COMMON.StopProcess)
                {
                    return null;
                }

                l_mClientContext = new ClientContext(p_url);
                l_mClientContext.Credentials = new SharePointOnlineCredentials(m_Userid, m_SecurePassword);
                l_spweb = l_mClientContext.Web;                

                // A timeout of -1 removes the client-side request limit, so a large load waits as
                // long as the server takes.
                l_mClientContext.RequestTimeout = -1;

                if (l_mClientContext.HasPendingRequest)
                {
                    l_mClientContext.ExecuteQuery();
                }

                // Attached before the main ExecuteQuery so that request, and every later one on
                // this context, carries the custom user agent.
                l_mClientContext.ExecutingWebRequest += new EventHandler<WebRequestEventArgs>(eveExecutingWebRequest);
                // Loads everything later code reads from the web (lists, subwebs, fields, URLs,
                // ids, title, template, regional settings with full time-zone data, date format
                // and site groups), so Getsitecontents, SendWebSiteEvent, GetTimezoneBias and
                // Getsubsites need no further round trip for them.
                l_mClientContext.Load(l_spweb, website => website.Lists, website => website.Webs,
                website => website.Fields, website => website.ServerRelativeUrl,
                website => website.Url, website => website.Description, website => website.Id,
                website => website.Created, website => website.Title,website =>  website.Language, website => website.RegionalSettings,
                website => website.WebTemplate, website => website.RegionalSettings.TimeZone, website => website.RegionalSettings.TimeZone.Id,
                website => website.RegionalSettings.TimeZone.Description, website => website.RegionalSettings.TimeZone.Information,
                website => website.RegionalSettings.DateFormat, website => website.SiteGroups);

                l_mClientContext.ExecuteQuery();
            }
            catch (Exception eX)
            {
                // Failure handling: an IdcrlException is a sign-in failure and is never retried; a
                // missing connection sets NetworkNotAvaliable and stops; anything else retries
                // while p_retry is below 3. Starting from 0, that is the first attempt plus
                // retries at counts 1, 2 and 3, four in all, before null is returned.
                COMMON.ExLogger.LogError(ClassName, "Getclientcontext", eX);
                l_mClientContext = null;
                if (eX is IdcrlException) { COMMON.m_LastErrorCode = LastErrorCode.LoginFailed; return null; }
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    return null;
                }
                else
                {
                    if (p_retry < 3)
                    {
                        p_retry = p_retry + 1;
                        l_mClientContext = Getclientcontext(p_url, ref p_retry);
                    }
                }
            }
            return l_mClientContext;
        }
        /// <summary>
        /// Sets the user agent of outgoing web requests
        /// </summary>
        private void eveExecutingWebRequest(object sender, Microsoft.SharePoint.Client.WebRequestEventArgs e)
        {
            try
            {
                // Every outgoing request gets the same fixed user agent string; a failure to set
                // it is only logged, so the request still goes out.
                e.WebRequestExecutor.WebRequest.UserAgent = "ISV|PrinoVex|SharepointReader/1.0";
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "eveExecutingWebRequest", eX);
            }
        }

        /// <summary>
        /// Reads the items of one selected list. Waits in 100 ms steps until no other read holds
        /// COMMON.ReadInprogress, claims it, and always clears it in the finally block.
        /// </summary>
        internal void GetSelectedListContents(SharepointList p_list)
        {
            try
            {
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    return;
                }
                while (COMMON.ReadInprogress)
                {
                    Thread.Sleep(100);
                }
                COMMON.ReadInprogress = true;
                // Classic and new document library templates go to GetDocLibraryItems and site
                // page libraries to GetPageLibraryItems; generic lists and every other template
                // are left unread here.
                switch (p_list.ListTemplateType)
                {
                    case SPTemplateType.DocumentLibrary:
                    case SPTemplateType.NewDocumentLibraryTemplate:
                        GetDocLibraryItems(p_list);
                        break;
                    case SPTemplateType.SitePageLibrary:
                        GetPageLibraryItems(p_list);
                        break;
                    case SPTemplateType.GenericList:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "GetSelectedListContents", eX);
            }
            finally
            {
                COMMON.ReadInprogress = false;
            }
        }

        /// <summary>
        /// Same locking and dispatch as GetSelectedListContents, but for subfolders: document
        /// libraries go to GetDocLibrarySubFolder, and a WebTemplate entry is read as a whole site
        /// from its URL with no parent site.
        /// </summary>
        internal void GetSelectedListSubFolder(SharepointList p_list)
        {
            try
            {
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    return;
                }
                while (COMMON.ReadInprogress)
                {
                    Thread.Sleep(100);
                }
                COMMON.ReadInprogress = true;
                switch (p_list.ListTemplateType)
                {
                    case SPTemplateType.DocumentLibrary:
                    case SPTemplateType.NewDocumentLibraryTemplate:
                        GetDocLibrarySubFolder(p_list);
                        break;
                    case SPTemplateType.WebTemplate:
                        Getsitecontents(p_list.m_UrlPath, null);
                        break;
                    case SPTemplateType.SitePageLibrary:
                        GetPageLibraryItems(p_list);
                        break;
                    case SPTemplateType.GenericList:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "GetSelectedListContents", eX);
            }
            finally
            {
                COMMON.ReadInprogress = false;
            }
        }

        /// <summary>
        /// Reads a chosen subsite in full. m_isSiteExist set to true stops the site from being
        /// reported again, and m_IsExpanded set to true lets its libraries and lists be read.
        /// </summary>
        internal void GetSelectedSubSiteItem(SysSharepointSite p_objSPSubsite)
        {
            try
            {
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    return;
                }
                while (COMMON.ReadInprogress)
                {
                    Thread.Sleep(100);
                }
                COMMON.ReadInprogress = true;
                m_isSiteExist = true;
                m_IsExpanded = true;
                Getsitecontents(p_objSPSubsite.m_UrlPath, null);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "GetSelectedListContents", eX);
            }
            finally
            {
                COMMON.ReadInprogress = false;
            }
        }

        /// <summary>
        /// Get selected page library items
        /// </summary>
        /// <param name="p_list"></param>
        private void GetPageLibraryItems(SharepointList p_list)
        {
            try
            {
                // Removing each handler before adding it keeps every handler attached exactly
                // once, whatever the reader's state.
                SPWebPage l_spWebPage = new SPWebPage();
                l_spWebPage.eveList -= eveSpList;
                l_spWebPage.eveReadFail -= eveReadFail;
                l_spWebPage.eve_OnSharepointItem -= eveSharepointItem;

                l_spWebPage.eveList += eveSpList;
                l_spWebPage.eveReadFail += eveReadFail;
                l_spWebPage.eve_OnSharepointItem += eveSharepointItem;

                ClientContext l_objTempContext = null;
                // Prefers the cached context for the list's own web URL and falls back to the last
                // opened site context when the URL is null, missing from the cache, or mapped to
                // null.
                if (p_list.m_WebsiteUrl == null || !m_SiteContextDictionary.TryGetValue(p_list.m_WebsiteUrl, out l_objTempContext) || l_objTempContext == null)
                    l_objTempContext = m_SiteContext;

                // The stored list ID must be a GUID string; Guid.Parse throws on anything else,
                // and the catch below logs it.
                List l_SPList = l_objTempContext.Web.Lists.GetById(Guid.Parse(p_list.m_ListID.m_SPlistUniqID));

                l_spWebPage.ReadSitePages(l_objTempContext, null, l_SPList, p_list.m_UrlPath, p_list.m_ListID);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "GetPageLibraryItems", eX);
            }
        }
        /// <summary>
        /// Get selected Document library items
        /// </summary>
        /// <param name="p_list"></param>
        private void GetDocLibraryItems(SharepointList p_list)
        {
            // Reads the root-folder files of one document library through the context cached for
            // its web, opening and caching a new context when none exists.
            try
            {
                List l_SPList = null;
                Folder l_folder = null;
                FileCollection l_docLibCollection = null;
                ClientContext l_objTempContext = null;

                if (COMMON.StopProcess)
                {
                    return;
                }
                if (!m_SiteContextDictionary.TryGetValue(p_list.m_WebsiteUrl, out l_objTempContext))
                {
                    // A fresh retry counter gives this connection its own full set of attempts.
                    int l_retry = 0;
                    l_objTempContext = Getclientcontext(p_list.m_WebsiteUrl, ref l_retry);
                    if (l_objTempContext != null)
                        m_SiteContextDictionary.TryAdd(p_list.m_WebsiteUrl, l_objTempContext);
                }

                // For the new library template the stored ID names a folder, so the files come
                // from GetFolderById; for classic libraries it names a list, whose root folder
                // holds the files.
                if (p_list.ListTemplateType == SPTemplateType.NewDocumentLibraryTemplate)
                {
                    l_folder = l_objTempContext.Web.GetFolderById(Guid.Parse(p_list.m_ListID.m_SPlistUniqID));
                    l_docLibCollection = l_folder.Files;
                    l_objTempContext.Load(l_folder);
                }
                else
                {
                    l_SPList = l_objTempContext.Web.Lists.GetById(new Guid(p_list.m_ListID.m_SPlistUniqID));
                    l_docLibCollection = l_SPList.RootFolder.Files;
                    l_objTempContext.Load(l_SPList);
                }
                // Checked again after building the query so a stop request skips the round trip.
                if (COMMON.StopProcess)
                {
                    return;
                }
                // The file collection and the folder or list go to the server in this single
                // ExecuteQuery before the collection is handed to the reader.
                l_objTempContext.Load(l_docLibCollection);
                l_objTempContext.ExecuteQuery();

                SPDocumentLibrary l_spDocLib = null;
                l_spDocLib = GetDocLibObject();

                // GetDocLibObject returns null when a stop was requested, in which case nothing is
                // read.
                if (l_spDocLib != null)
                    l_spDocLib.ReadDocumets(l_docLibCollection, l_objTempContext, p_list.m_ListID, p_list.m_ParentUrl, 0, null);
                l_spDocLib = null;

            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "GetDocLibraryItems", eX);
            }
        }
        /// <summary>
        /// Raise the event for a list
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_Fields"></param>
        /// <param name="p_SiteID"></param>
        /// <param name="p_Permissions"></param>
        private SharepointList SendListEvent(List p_objList, ConcurrentDictionary<string, SPListFields> p_Fields, SharepointSiteID p_SiteID, ConcurrentBag<SPRoleDefinations> p_Permissions, string parentUrl, bool p_IsFolder, string p_WebSiteURl, bool p_IsValidDateRange, out DataTable p_MigratedIDTable)
        {
            p_MigratedIDTable = null;
            SharepointList l_pListDetails = null;
            try
            {
                l_pListDetails = new SharepointList();
                l_pListDetails.ListTemplateType = (SPTemplateType)p_objList.BaseTemplate;
                l_pListDetails.m_CreatedDT = p_objList.Created;
                l_pListDetails.m_ModifiedDate = p_objList.LastItemModifiedDate;
                l_pListDetails.m_WebsiteUrl = p_WebSiteURl;

                if (l_pListDetails.ListTemplateType == SPTemplateType.GenericList)
                {
                    // Generic lists live under a Lists segment, and a trailing slash on the parent
                    // is respected: "/sites/a" or "/sites/a/" with title "Tasks" both give
                    // "/sites/a/Lists/Tasks". Other templates simply append "/" and the title.
                    if (parentUrl.EndsWith("/"))
                        l_pListDetails.m_UrlPath = parentUrl + "Lists/" + p_objList.Title;
                    else
                        l_pListDetails.m_UrlPath = parentUrl + "/Lists/" + p_objList.Title;
                }
                else
                {
                    l_pListDetails.m_UrlPath = parentUrl + "/" + p_objList.Title;
                }

                l_pListDetails.m_ParentUrl = parentUrl;
                l_pListDetails.m_Title = p_objList.Title;

                l_pListDetails.m_ListID = new SharepointListID();
                l_pListDetails.m_ListID.m_SPlistUniqID = p_objList.Id.ToString();
                l_pListDetails.m_ListID.m_SPSiteID = p_SiteID;
                l_pListDetails.m_ItemCount = p_objList.ItemCount;

                // Only Full and Normal scans copy the detailed list settings, fields, permissions
                // and date format; other scans send just the identity, dates, web URL, paths and
                // item count.
                if (COMMON.ScanType == ScanType.Full || COMMON.ScanType == ScanType.Normal)
                {
                    // DataSource and its Properties may each be null, so the properties are copied
                    // only when both exist.
                    if (p_objList.DataSource != null)
                    {
                        if (p_objList.DataSource != null && p_objList.DataSource.Properties != null)
                        {
                            l_pListDetails.m_DataSourceProperties = p_objList.DataSource.Properties;
                        }
                    }
                                        
                    l_pListDetails.m_Description = p_objList.Description;
                    l_pListDetails.m_EnableAttachments = p_objList.EnableAttachments;
                    l_pListDetails.m_EnableFolders = p_objList.EnableFolderCreation;
                    l_pListDetails.m_EnableMinorVersion = p_objList.EnableMinorVersions;
                    l_pListDetails.m_EnableVersioning = p_objList.EnableVersioning;
                    l_pListDetails.m_ForcedCheckOut = p_objList.ForceCheckout;
                    l_pListDetails.m_Hidden = p_objList.Hidden;
                    l_pListDetails.m_MultiDataList = p_objList.MultipleDataList;
                    l_pListDetails.m_IsNoCrawl = p_objList.NoCrawl;
                    l_pListDetails.m_OnQuickLaunch = p_objList.OnQuickLaunch;
                    l_pListDetails.m_ListFields = p_Fields;
                    l_pListDetails.m_readSecurity = p_objList.ReadSecurity;
                    l_pListDetails.m_writerSecurity = p_objList.WriteSecurity;
                    l_pListDetails.m_majorVersionLimit = p_objList.MajorVersionLimit;
                    l_pListDetails.m_MajorwithMinorVersion = p_objList.MajorWithMinorVersionsLimit;
                    l_pListDetails.m_ValidationFormula = p_objList.ValidationFormula;
                    l_pListDetails.m_ValidationMsg = p_objList.ValidationMessage;
                    l_pListDetails.m_Permissions = p_Permissions;
                    l_pListDetails.m_DateTimeFormat = this.m_DTFormat;
                    l_pListDetails.m_DateTimeSeperator = this.m_DTSeperator.ToString();
                    l_pListDetails.m_IsValidDateRange = p_IsValidDateRange;

                    // On incremental scans the subscriber supplies the already-migrated ID table,
                    // which leaves through the out parameter to whoever asked for this list.
                    if (COMMON.IsIncremental)
                    {
                        eve_MigratedIDTable(out p_MigratedIDTable, l_pListDetails.m_ListID.m_SPlistUniqID);
                    }
                }
                // Raised for every scan type, after whatever details the scan type allows have
                // been filled in.
                eve_OnSharepointList(l_pListDetails);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "SendListEvent", eX);
            }
            return l_pListDetails;
        }
        /// <summary>
        /// Raise the sharepoint site events
        /// </summary>
        /// <param name="p_Web"></param>
        /// <param name="p_isSent"></param>
        /// <param name="p_parentPath"></param>
        /// <param name="p_ParentID"></param>
        private SysSharepointSite SendWebSiteEvent(Web p_Web, ref bool p_isSent, string p_parentPath, SharepointSiteID p_ParentID)
        {
            // Builds the SysSharepointSite for a web, updates the shared date format in detailed
            // scans, and raises eve_OnSharepointSite unless m_isSiteExist is set. p_isSent becomes
            // true once this point is passed without error.
            SysSharepointSite l_spSites = null;

            try
            {
                l_spSites = new SysSharepointSite();
                l_spSites.m_Description = p_Web.Description;
                l_spSites.m_UrlPath = p_Web.Url;
                l_spSites.m_Language = p_Web.Language;
                l_spSites.m_Webtemplate = p_Web.WebTemplate;
                l_spSites.m_Title = p_Web.Title;

                // Main site when the web's URL equals the configured site URL, or when no site URL
                // was configured.
                if ((m_SiteUrl == p_Web.Url) || m_SiteUrl == null)
                {
                    l_spSites.m_IsMainSite = true;
                }
                else
                {
                    l_spSites.m_IsMainSite = false;
                }
                // The parent URL is left unset when the given parent path is the site's own URL,
                // as it is for the root call from Getsitecontents.
                if (p_Web.Url != p_parentPath)
                    l_spSites.m_ParentUrl = p_parentPath;

                l_spSites.m_SiteID = new SharepointSiteID();
                l_spSites.m_SiteID.m_UniqSiteid = p_Web.Id.ToString();
                l_spSites.m_SiteID.m_ReaderID = m_ReaderID.ToString();
                // Null for a root site; for subsites it links to the parent's ID.
                l_spSites.m_SiteID.m_ParentSiteID = p_ParentID;

                if (COMMON.ScanType == ScanType.Full || COMMON.ScanType == ScanType.Normal)
                {
                    // The regional date format's name is parsed into SPDateTimeFormat; if the name
                    // does not match, TryParse leaves the default value. Only the first character
                    // of the date separator is kept.
                    Enum.TryParse(p_Web.RegionalSettings.DateFormat.ToString(), out m_DTFormat);
                    m_DTSeperator = p_Web.RegionalSettings.DateSeparator[0];
                }
                // The site object is still built and returned when the event is suppressed, so
                // callers always get the site ID they need for its lists.
                if (!m_isSiteExist)
                {
                    eve_OnSharepointSite(l_spSites);
                }
                p_isSent = true;
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "SendWebSiteEvent", eX);
            }
            return l_spSites;
        }

        /// <summary>
        /// Reads the generic lists of one web: checks the connection and m_IsExpanded, gets the
        /// full or quick list collection depending on the scan type, then wires an SPListItem
        /// reader and hands the collection to it.
        /// </summary>
        private void FetchListsFromSite(ClientContext p_ClientContext, SharepointSiteID p_SpSiteID, Web p_web, int p_BaseTemplate, string p_ParentUrlPath, int p_TimeBias)
        {
            ListCollection l_ListCollection = null;
            try
            {
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    return;
                }

                if (m_IsExpanded)
                {
                    SPListItem l_spListItem = new SPListItem();


                    try
                    {
                        int l_templateID = 0;
                        // Full and Normal scans use GetListCollection, other scans
                        // GetQuickListCollection; both receive the base template and time bias.
                        if (COMMON.ScanType == ScanType.Full || COMMON.ScanType == ScanType.Normal)
                            l_ListCollection = GetListCollection(p_ClientContext, p_web, p_BaseTemplate, p_TimeBias, ref l_templateID);
                        else
                            l_ListCollection = GetQuickListCollection(p_ClientContext, p_web, p_BaseTemplate, p_TimeBias, ref l_templateID);

                        if (l_ListCollection != null)
                        {
                            l_spListItem = new SPListItem();

                            // Reset events
                            l_spListItem.eve_attachment -= eveAttachment;
                            l_spListItem.eve_OnSharepointItem -= eveSharepointItem;
                            l_spListItem.eve_OnSharepointItemVersion -= eveSPItemVersion;
                            l_spListItem.eve_OnReadFail -= eveReadFail;
                            l_spListItem.eve_OnSendList -= eveOnSendList;
                            l_spListItem.eve_Percentage -= SpListItem_eve_Percentage;

                            //set events
                            l_spListItem.eve_Percentage += SpListItem_eve_Percentage;
                            l_spListItem.eve_OnSendList += eveOnSendList;
                            l_spListItem.eve_OnSharepointItem += eveSharepointItem;
                            l_spListItem.eve_OnSharepointItemVersion += eveSPItemVersion;
                            l_spListItem.eve_OnReadFail += eveReadFail;
                            l_spListItem.eve_attachment += eveAttachment;

                            // set the assigned values == only from "Category Filter"/"Migration Process"
                            l_spListItem.m_VersionNumbers = m_VersionNumbers;
                            // The include filter, version filter and credentials are shared by
                            // reference with the reader, not rebuilt.
                            l_spListItem.m_IncludeItemList = m_IncludeItemList;
                            l_spListItem.m_IsIncludeLists = m_IsIncludeLists;
                            l_spListItem.m_Userid = m_Userid;
                            l_spListItem.m_SecurePassword = m_SecurePassword;



                            // An empty collection skips the reader call entirely.
                            if (l_ListCollection.Count > 0)
                                l_spListItem.ReadListCollection(p_ClientContext, l_ListCollection, m_FromDate, m_ToDate, p_TimeBias, p_SpSiteID, p_ParentUrlPath);

                            l_spListItem = null;
                        }
                    }
                    catch (Exception eX)
                    {
                        COMMON.ExLogger.LogError(ClassName, "FetchListsFromSite :: While LOOP : ", eX);
                    }
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "FetchListsFromSite", eX);
            }
            finally
            {
                // A full garbage collection runs after every list pass, whether it succeeded or
                // not.
                GC.Collect();
            }
        }

        /// <summary>
        /// Passes list progress on to eve_Percentage; a subscriber's exception is logged instead of
        /// reaching the list reader.
        /// </summary>
        private void SpListItem_eve_Percentage(SharepointListID p_SpListID, int p_Percent)
        {
            try
            {
                eve_Percentage(p_SpListID, p_Percent);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "SpListItem_eve_Percentage", eX);
            }
        }

        /// <summary>
        /// Given to SPListItem as its list-creation callback. The caller receives whatever
        /// SendListEvent leaves in the out parameter: null, unless an incremental scan's subscriber
        /// supplies a table.
        /// </summary>
        private SharepointList eveOnSendList(List p_objList, ConcurrentDictionary<string, SPListFields> p_Fields, SharepointSiteID p_SiteID, ConcurrentBag<SPRoleDefinations> p_Permissions, string parentUrl, bool p_IsFolder, string p_WebSiteURl, bool p_validaDateRange, out DataTable p_MigratedIDTable)
        {
            SharepointList l_pListDetails = null;
            p_MigratedIDTable = null;
            try
            {
                p_MigratedIDTable = new DataTable();
                l_pListDetails = SendListEvent(p_objList, p_Fields, p_SiteID, p_Permissions, parentUrl, p_IsFolder, p_WebSiteURl, p_validaDateRange, out p_MigratedIDTable);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "eveOnSendList", eX);
            }
            return l_pListDetails;
        }

        private void FetchSitePages(ClientContext p_ClientContext, SharepointSiteID p_SpSiteID, Web p_web, int p_BaseTemplate, string f_ParentUrlPath)
        {
            ListCollection l_ListCollection = null;
            SharepointList l_spSPList = null;
            try
            {
                // Wires the page reader with the same once-only handler pattern as
                // GetPageLibraryItems.
                SPWebPage l_spWebPage = new SPWebPage();
                l_spWebPage.eveList -= eveSpList;
                l_spWebPage.eveReadFail -= eveReadFail;
                l_spWebPage.eve_OnSharepointItem -= eveSharepointItem;

                l_spWebPage.eveList += eveSpList;
                l_spWebPage.eveReadFail += eveReadFail;
                l_spWebPage.eve_OnSharepointItem += eveSharepointItem;

                if (l_ListCollection != null)
                {
                    foreach (List f_PageLib in l_ListCollection)
                    {
                        try
                        {
                            if (COMMON.StopProcess)
                            {
                                break;
                            }
                            l_spSPList = null;
                            SPFieldsClass l_FieldsToRead = new SPFieldsClass();
                            l_FieldsToRead.LoadList(p_ClientContext, f_PageLib);

                            SPPermissions l_objSppermission = null;

                            var l_task = default(Task<ConcurrentBag<SPRoleDefinations>>);
                            ConcurrentDictionary<string, SPListFields> l_fields = null;

                            if (COMMON.IsPermissions)
                            {
                                l_objSppermission = new SPPermissions();
                                l_task = Task<ConcurrentBag<SPRoleDefinations>>.Factory.StartNew(() => l_objSppermission.GetListPermissions(p_ClientContext, f_PageLib.RoleAssignments, f_PageLib, null));
                            }
                            l_fields = null;
                            if (COMMON.IsPermissions)
                                l_task.Wait();

                            string l_listUrl = f_ParentUrlPath + "/" + f_PageLib.Title;
                            if (COMMON.ScanType == ScanType.Full || COMMON.ScanType == ScanType.Normal)
                                l_spWebPage.ReadSitePages(p_ClientContext, l_fields, f_PageLib, l_listUrl, l_spSPList.m_ListID);
                        }
                        catch (Exception eX)
                        {
                            COMMON.ExLogger.LogError(ClassName, "FetchSitePages::foreach", eX);
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "FetchSitePages", eX);
            }
        }

        /// <summary>
        /// Creates an SPDocumentLibrary with all its events routed through this class and the date,
        /// file-type, selection and version filters copied in. Returns null if a stop was
        /// requested.
        /// </summary>
        private SPDocumentLibrary GetDocLibObject()
        {
            SPDocumentLibrary l_spDocLib = null;
            try
            {
                if (COMMON.StopProcess)
                {
                    return null;
                }
                l_spDocLib = new SPDocumentLibrary();
                l_spDocLib.eve_ItemVersion -= eveSPItemVersion;
                l_spDocLib.eve_OnSharepointList -= eveSpList;
                l_spDocLib.eve_OnSpItemChunk -= eveItemChunk;
                l_spDocLib.eve_ReadFail -= eveReadFail;
                l_spDocLib.eve_SharePointItem -= eveSharepointItem;
                l_spDocLib.eve_OnSpPercent -= eveSPPercentage;
                l_spDocLib.eve_GetMigratedID -= eveGetMigratedIds;

                l_spDocLib.eve_GetMigratedID += eveGetMigratedIds;
                l_spDocLib.eve_OnSpPercent += eveSPPercentage;
                l_spDocLib.eve_ItemVersion += eveSPItemVersion;
                l_spDocLib.eve_OnSharepointList += eveSpList;
                l_spDocLib.eve_OnSpItemChunk += eveItemChunk;
                l_spDocLib.eve_ReadFail += eveReadFail;
                l_spDocLib.eve_SharePointItem += eveSharepointItem;

                l_spDocLib.m_FromDate = m_FromDate;
                l_spDocLib.m_ToDate = m_ToDate;
                l_spDocLib.m_IncludeFileType = m_IncludeFileType;
                l_spDocLib.m_IncludeItemsList = m_IncludeItemList;
                l_spDocLib.m_VersionNumbers = m_VersionNumbers;
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "GetDocLibObject", eX);
            }
            return l_spDocLib;

        }

        /// <summary>
        /// Forwards the migrated-ID request from SPDocumentLibrary; if the subscriber throws, the
        /// out table stays null.
        /// </summary>
        private void eveGetMigratedIds(out DataTable p_MigratedIdTable, string p_SrcListID)
        {
            p_MigratedIdTable = null;
            try
            {
                eve_MigratedIDTable(out p_MigratedIdTable, p_SrcListID);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "eveGetMigratedIds", eX);
            }
        }

        /// <summary>
        /// Unlike the other relays this one has no try block, so an exception from a progress
        /// subscriber reaches SPDocumentLibrary.
        /// </summary>
        private void eveSPPercentage(SharepointListID p_SpListID, int p_Percent)
        {
            eve_Percentage(p_SpListID, p_Percent);
        }

        /// <summary>
        /// Reads the document libraries of one web: checks the connection and m_IsExpanded, gets
        /// the full or quick list collection, and hands it with the site ID, parent path and time
        /// bias to SPDocumentLibrary.IterateDocLib.
        /// </summary>
        private void FetchDocumentLibrary(ClientContext p_ClientContext, SharepointSiteID p_SpSiteID, Web p_web, int p_BaseTemplate, string p_ParentUrlPath, int p_TimeBias)
        {
            ListCollection l_ListCollection = null;
            SPDocumentLibrary l_spDocLib = null;
            try
            {
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    return;
                }

                if (m_IsExpanded)
                {
                    if (COMMON.ScanType == ScanType.Full || COMMON.ScanType == ScanType.Normal)
                    {
                        int l_templateID = 0;
                        l_ListCollection = GetListCollection(p_ClientContext, p_web, p_BaseTemplate, p_TimeBias, ref l_templateID);
                    }
                    else
                    {
                        int l_templateID = 0;
                        l_ListCollection = GetQuickListCollection(p_ClientContext, p_web, p_BaseTemplate, p_TimeBias, ref l_templateID);
                    }
                    l_spDocLib = GetDocLibObject();
                    if (l_ListCollection.Count > 0)
                    {
                        l_spDocLib.IterateDocLib(p_ClientContext, p_SpSiteID, p_ParentUrlPath, l_ListCollection, p_TimeBias, m_IsExpanded);
                    }
                    l_spDocLib = null;
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "FetchDocumentLibrary", eX);
            }

        }

        /// <summary>
        /// Picks how far back a date window reaches from p_dtend by the age of its year: up to five
        /// years back gives 360 days, up to fifteen gives 1080, and older years down to p_MinDate's
        /// year give 1800. A year exactly five back matches the first two checks, and the later one
        /// wins, giving 1080. Years in the future or before p_MinDate's year return
        /// DateTime.MinValue.
        /// </summary>
        private DateTime GetStartDate(DateTime p_dtend, DateTime p_MinDate)
        {
            DateTime dtStart = DateTime.MinValue;
            try
            {
                if (p_dtend.Year >= DateTime.Now.Year - 5)
                {
                    if (p_dtend.Year <= DateTime.Now.Year)
                    {
                        dtStart = p_dtend.AddDays(-360);
                    }
                }
                if (p_dtend.Year > (DateTime.Now.Year - 15))
                {
                    if (p_dtend.Year <= (DateTime.Now.Year - 5))
                    {
                        dtStart = p_dtend.AddDays(-1080);
                    }
                }
                if (p_dtend.Year >= p_MinDate.Year)
                {
                    if (p_dtend.Year <= (DateTime.Now.Year - 15))
                    {
                        dtStart = p_dtend.AddDays(-1800);
                    }
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "GetStartDate", eX);
            }
            return dtStart;
        }

        private bool CheckForIncrementalMigration(string p_ItemID, SPTemplateType p_Template, out DataTable p_MigratedIdTable)
        {
            p_MigratedIdTable = null;
            return false;
        }

        #region Timezone offset
        /// <summary>
        /// Read time zone offset
        /// </summary>
        /// <param name="p_Web"></param>
        /// <param name="p_timezoneBias"></param>
        /// <returns></returns>
        internal int GetTimezoneBias(Web p_Web, out int p_timezoneBias)
        {
            p_timezoneBias = 0;
            string l_timezoneBias = null;
            try
            {
                if (COMMON.ScanType == ScanType.Full || COMMON.ScanType == ScanType.Normal)
                {
                    if (p_Web.RegionalSettings.TimeZone.Description.Trim().StartsWith("("))
                    {
                        // SharePoint's Bias follows UTC = local time + Bias, so negating it gives
                        // the minutes to add to UTC; a Bias of -60 becomes 60.
                        p_timezoneBias = p_Web.RegionalSettings.TimeZone.Information.Bias;
                        l_timezoneBias = p_Web.RegionalSettings.TimeZone.Description;
                        p_timezoneBias *= -1;
                    }
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "CheckTimeZoneBias", eX);
            }
            return p_timezoneBias;
        }
        #endregion

        /// <summary>
        /// Reports one web as a site without reading its contents. With a parent site it uses the
        /// parent's URL and ID; without one it uses P_Url as the parent path and no parent ID. The
        /// result is both returned and placed in the out parameter.
        /// </summary>
        internal SysSharepointSite RaiseWebsiteEvent(string P_Url, Web p_Web, SysSharepointSite p_parentSite, out SysSharepointSite P_SysSpSite)
        {
            string l_parentPath = null;
            bool l_isSent = false;
            P_SysSpSite = null;
            try
            {
                if (p_parentSite != null)
                {
                    l_parentPath = p_parentSite.m_UrlPath;
                    P_SysSpSite = SendWebSiteEvent(p_Web, ref l_isSent, l_parentPath, p_parentSite.m_SiteID);
                }
                else
                {
                    l_parentPath = P_Url;
                    P_SysSpSite = SendWebSiteEvent(p_Web, ref l_isSent, l_parentPath, null);
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "CheckRaiseWebsiteEvent", eX);
            }
            return P_SysSpSite;
        }

        /// <summary>
        /// Reads one site end to end: connects, caches the context under the web's URL, reports the
        /// site, reads libraries and lists as the flags allow, then recurses into subsites. The
        /// finally block sets the overall status code at every level of the recursion.
        /// </summary>
        internal void Getsitecontents(string p_Url, SysSharepointSite p_ParentSite)
        {
            int l_TimeBias = 0;
            string l_parentPath = null;
            bool l_isSent = false;
            Web l_mWeb = null;
            ClientContext l_mClientContext = null;
            SysSharepointSite l_objsite = null;
            try
            {
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    return;
                }
                int l_retry = 0;
                // Each site gets its own retry counter, so failures on one site do not use up
                // another's attempts.
                l_mClientContext = Getclientcontext(p_Url, ref l_retry);
                // A null context with no more specific reason already recorded is marked as a
                // connection error, so the finally block keeps that status instead of
                // ScanningCompleted.
                if (l_mClientContext == null && COMMON.m_LastErrorCode != LastErrorCode.LoginFailed && COMMON.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable) { COMMON.m_LastErrorCode = LastErrorCode.SharepointConnectionError; }
                // Overwritten on every call, including recursive ones for subsites, so it ends up
                // holding the last site opened.
                m_SiteContext = l_mClientContext;

                l_mWeb = l_mClientContext.Web;

                // Keyed by the URL the server returned for the web, not by p_Url.
                m_SiteContextDictionary.TryAdd(l_mWeb.Url, l_mClientContext);

                if (p_ParentSite != null)
                {
                    l_parentPath = p_ParentSite.m_UrlPath;
                    l_objsite = SendWebSiteEvent(l_mWeb, ref l_isSent, l_parentPath, p_ParentSite.m_SiteID);
                }
                else
                {
                    l_parentPath = p_Url;
                    l_objsite = SendWebSiteEvent(l_mWeb, ref l_isSent, l_parentPath, null);
                }

                if (l_mWeb != null && l_mWeb.Lists != null)
                {
                    if (COMMON.ScanType == ScanType.Full || COMMON.ScanType == ScanType.Normal)
                    {
                        // The bias stays 0 for quick scans; both the return value and the out
                        // parameter land in the same variable.
                        l_TimeBias = GetTimezoneBias(l_mWeb, out l_TimeBias);
                    }
                    // Libraries are read before lists, and both use the same context, site ID and
                    // parent path.
                    if (m_ReadDocuments)
                    {
                        FetchDocumentLibrary(l_mClientContext, l_objsite.m_SiteID, l_mWeb, Convert.ToInt16(SPTemplateType.DocumentLibrary), l_parentPath, l_TimeBias);
                    }
                    if (m_ReadLists)
                    {
                        FetchListsFromSite(l_mClientContext, l_objsite.m_SiteID, l_mWeb, Convert.ToInt16(SPTemplateType.GenericList), l_parentPath, l_TimeBias);
                    }
                }
                // Subsites come from the Webs collection loaded by Getclientcontext; Getsubsites
                // recurses depth-first, with this site as the parent.
                if (m_ReadSubSites)
                {
                    if (l_mWeb.Webs.Count > 0)
                        Getsubsites(l_mWeb, l_objsite);
                }
                // A stop request raised anywhere during the read is recorded here so the finally
                // block keeps it.
                if (COMMON.StopProcess)
                {
                    COMMON.m_LastErrorCode = LastErrorCode.DownloadingStopExplicitly;
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "Getsitecontents", eX);
            }
            finally
            {
                // Any status other than an explicit stop, sign-in failure, connection error,
                // disconnection or missing network becomes ScanningCompleted.
                if (COMMON.m_LastErrorCode != LastErrorCode.DownloadingStopExplicitly &&
                    COMMON.m_LastErrorCode != LastErrorCode.LoginFailed && COMMON.m_LastErrorCode != LastErrorCode.SharepointConnectionError
                    && COMMON.m_LastErrorCode != LastErrorCode.NetConnectionDisconnected
                    && COMMON.m_LastErrorCode != LastErrorCode.NetworkNotAvaliable)
                {
                    COMMON.m_LastErrorCode = LastErrorCode.ScanningCompleted;
                }
                // Because && binds tighter than ||, this is true when a demo build exceeds the
                // document limit, or whenever the list limit is exceeded; either case forces
                // ScanningCompleted over any other status.
                if (COMMON.IsDemoversion && COMMON.IsDemoDocExceed || COMMON.IsDemoListExceed)
                {
                    COMMON.m_LastErrorCode = LastErrorCode.ScanningCompleted;
                }

            }
        }
        /// <summary>
        /// Raise event of attachment
        /// </summary>
        /// <param name="p_ItemAttachment"></param>
        private void eveAttachment(SPItemAttachment p_ItemAttachment)
        {
            try
            {
                eve_Attachment(p_ItemAttachment);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "eveAttachment", eX);
            }
        }

        private void eveReadFail(SPInfoClass p_ObjInfo)
        {
            try
            {
                eve_ReadFail(p_ObjInfo);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "eveReadFail", eX);
            }
        }

        private void eveSPItemVersion(SharePointItem p_Version)
        {
            try
            {
                eve_ItemVersion(p_Version);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "eveSPItemVersion", eX);
            }
        }

        private void eveSharepointItem(SharePointItem p_ObjListItem)
        {
            try
            {
                eve_SharePointItem(p_ObjListItem);

            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "eveSharepointItem", eX);
            }
            finally
            {
                p_ObjListItem = null;
            }
        }

        private void eveItemChunk(SPItemChunk p_ChunkObj)
        {
            try
            {
                eve_OnSpItemChunk(p_ChunkObj);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "eveItemChunk", eX);
            }
        }

        private void eveSpList(SharepointList p_ObjSpList)
        {
            try
            {
                eve_OnSharepointList(p_ObjSpList);
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "eveSpList", eX);
            }
        }

        private void SetFilters()
        {
            try
            {
                if (m_IsIncludeLists)
                {
                    if (m_IncludeItemList != null)
                    {
                        var l_Count = m_IncludeItemList.Count;
                    }
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "SetFilters", eX);
            }
        }

        #region Get Sub Websites
        /// <summary>
        /// Get sub websites from current website
        /// </summary>
        internal void Getsubsites(Web p_SPWeb, SysSharepointSite p_ParentSite)
        {
            string l_parentPath = null;
            bool l_isSent = false;
            Web l_mWebSite = null;
            try
            {
                int l_retry = 0;
                // Opens a context for the parent URL before walking its subsites.
                Getclientcontext(p_SPWeb.Url, ref l_retry);
                l_mWebSite = p_SPWeb;
                if (l_mWebSite.Webs != null && l_mWebSite.Webs.Count > 0)
                {
                    foreach (Web l_mWeb in l_mWebSite.Webs)
                    {
                        try
                        {
                            if (COMMON.StopProcess || COMMON.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable)
                                break;
                            // Full and Normal scans read each child in full through
                            // Getsitecontents. With m_isSiteExist set, those children do not raise
                            // a site event of their own.
                            if (COMMON.ScanType == ScanType.Full || COMMON.ScanType == ScanType.Normal)
                            {
                                m_IsExpanded = true;
                                m_isSiteExist = true;
                                Getsitecontents(l_mWeb.Url, p_ParentSite);
                            }
                            else
                            {
                                // Other scans only report each child as a site without reading it.
                                // The flags set here stay in place after the loop and affect later
                                // reads until something resets them, as GetSelectedSubSiteItem
                                // does.
                                m_IsExpanded = false;
                                m_isSiteExist = false;
                                l_parentPath = p_ParentSite.m_UrlPath;
                                SendWebSiteEvent(l_mWeb, ref l_isSent, l_parentPath, p_ParentSite.m_SiteID);
                            }
                        }
                        catch (Exception eX)
                        {
                            COMMON.ExLogger.LogError(ClassName, "Getsubsites::foreach ", eX);
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                COMMON.ExLogger.LogError(ClassName, "Getsubsites", eX);
            }
        }
        #endregion
    }
}
