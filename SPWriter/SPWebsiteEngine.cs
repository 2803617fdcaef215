/*
 * Works with SharePoint through the client object model: it picks a free subsite name under a
 * parent site, creates that subsite, and loads a site's default document library.
 * GetSubsiteRelativePath yields the name that CreateSubsite can then use, and raises eveNameChange
 * when it had to rename. Each method catches its own exceptions, logs them through
 * CommonClass.ExLogger and returns whatever value it had reached, so callers see null or partly
 * loaded objects rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint.Client;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using System.Data;
using ISPWriter;
using TORTEZA.SysMessagingItems.Sharepoint;


namespace SPWriter
{
    internal class SPWebsiteEngine
    {
        string ClassName;
        /// <summary>
        /// Raised with the source site URL and the new full URL, only when a numeric suffix was
        /// added to avoid a name clash.
        /// </summary>
        internal event OnNameChange eveNameChange;

        public SPWebsiteEngine()
        {
            ClassName = "SPWebsiteEngine";
        }

        internal string GetSubsiteRelativePath(string p_SourceSiteUrl, string p_ParentSiteUrl, WebCollection p_webCollection)
        {

                bool toCont = true;

                string srcSiteName = null;
                string relativeUrl = null;

                UriBuilder uridest = null;
                try
                {
                    int i = 1;
               
                     srcSiteName = p_SourceSiteUrl.Substring((p_SourceSiteUrl.LastIndexOf('/') + 1), p_SourceSiteUrl.Length - p_SourceSiteUrl.LastIndexOf('/') - 1);
                    uridest = new UriBuilder(p_ParentSiteUrl + "/" + srcSiteName);

                    // The server-relative path is what gets compared with each web's
                    // ServerRelativeUrl below.
                    relativeUrl = uridest.Path;

                    // In incremental mode an existing subsite at the same path is reused, so the
                    // original name is returned instead of picking a new one.
                    if (CommonClass.IsIncremental)
                    {
                        Web webcheck = p_webCollection.Where(web => web.ServerRelativeUrl == relativeUrl).FirstOrDefault();
                        if (webcheck != null)
                        {
                            return srcSiteName;
                        }
                    }

                    // Appends increasing numbers starting at 2: if "/sites/a/Team" exists it tries
                    // "/sites/a/Team2", then "Team3", until no web in the collection matches.
                    while (toCont)
                    {
                        try
                        {
                            if (p_webCollection.Where(web => web.ServerRelativeUrl == relativeUrl).FirstOrDefault() != null)
                            {
                                relativeUrl = uridest.Path + (++i);
                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (Exception x1)
                        {
                            CommonClass.ExLogger.LogError(ClassName, "CheckSubsiteExists::while", x1);
                            break;

                        }
                    }

                    // A changed path means a suffix was added, so the name is taken again from its
                    // last segment, e.g. "Team2", and the full URL is rebuilt from the parent URL.
                    if (relativeUrl != uridest.Path)
                    {
                        srcSiteName = relativeUrl.Substring((relativeUrl.LastIndexOf('/') + 1), relativeUrl.Length - relativeUrl.LastIndexOf('/') - 1);
                        relativeUrl = p_ParentSiteUrl + "/" + srcSiteName;

                        eveNameChange(p_SourceSiteUrl, relativeUrl);
                        toCont = true;
                    }
                    else
                    {
                        toCont = false;
                    }
                }
                catch (Exception x)
                {
                    CommonClass.ExLogger.LogError(ClassName, "CheckSubsiteExists", x);
                }
                // After an exception this may be null or the unsuffixed name.
                return srcSiteName ;
         

        }

        internal Web CreateSubsite(SysSharepointSite p_ObjSite, ClientContext p_Context, string f_destSiteRelativeUrl)
        {
            Web NewWeb = null;
            WebCreationInformation webCreationInformation = null;

            try
            {

                webCreationInformation = new WebCreationInformation();
                webCreationInformation.Description = p_ObjSite.m_Description;
                webCreationInformation.Title = p_ObjSite.m_Title;
                // The new subsite uses the same template as the context's web, which is the parent
                // it is added under.
                webCreationInformation.WebTemplate = p_Context.Web.WebTemplate;
                webCreationInformation.Url = f_destSiteRelativeUrl;

                webCreationInformation.UseSamePermissionsAsParentSite = true;
                NewWeb = p_Context.Web.Webs.Add(webCreationInformation);

                // These properties are loaded in the same round trip, so callers can read lists,
                // role data and URLs without another query.
                p_Context.Load(NewWeb, website => website.Lists,
                                website => website.Webs,
                                website => website.Fields,
                                website => website.ServerRelativeUrl,
                                website => website.Url,
                                website => website.Id,
                                website => website.Language,
                                website => website.RegionalSettings,
                                website => website.WebTemplate,
                                website => website.RoleAssignments,
                                website => website.RoleDefinitions);

                p_Context.ExecuteQuery();
            }
            catch(Exception x)
            {
                CommonClass.ExLogger.LogError(ClassName, "CreateSubsite", x);
            }
            // Null if Add threw; if ExecuteQuery threw, the object is returned with its properties
            // not loaded.
            return NewWeb;
        }

        internal List GetDefaultDocLibForSite(ClientContext p_CContext, Web p_web)
        {
            List doclibSrc = null;
            try
            {
                doclibSrc = p_web.DefaultDocumentLibrary();
                p_CContext.Load(doclibSrc);
                // The library and its root folder files, title and id are fetched together by the
                // single ExecuteQuery below.
                p_CContext.Load(doclibSrc,
                                    doclib => doclib.RootFolder,
                                    doclib => doclib.RootFolder.Files,
                                    doclib => doclib.Title,
                                    doclib => doclib.Id);

                p_CContext.ExecuteQuery();
            }
            catch (Exception x1)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetDefaultDocLibForSite", x1);
            }

            return doclibSrc;
        }


    }

}
