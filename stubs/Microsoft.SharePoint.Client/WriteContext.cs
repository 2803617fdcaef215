// Stands in for: Microsoft.SharePoint.Client (CSOM) - what the writer (SPWriter) needs of the client context, and the way
// every write of Write*.cs reaches the store (Store.cs): a change is queued on the context and runs at ExecuteQuery,
// on the site file read fresh from disk (then saved, so a second process sees it) and on the context's own copy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    /// <summary>The writes of the stand-in: one at a time in this process, each on the site file read fresh.</summary>
    internal static class StoreWrite
    {
        internal static readonly object Lock = new object();

        /// <summary>
        /// Applies a change to the site file on disk (then saved; the change gets true) and to the context's copy of it
        /// (the change gets false: it finds its elements there, or leaves the copy as it is).
        /// </summary>
        internal static void Site(SiteFile p_Cached, Action<SiteFile, bool> p_Change)
        {
            lock (Lock)
            {
                SiteFile l_fresh = SPStore.LoadSite(p_Cached.ServerRelativeUrl);
                if (l_fresh == null) throw new ServerException("The site " + p_Cached.ServerRelativeUrl + " does not exist.");
                p_Change(l_fresh, true);
                // saved beside and renamed over, so that a reader never sees a half-written site file
                string l_temp = l_fresh.XmlPath + ".saving";
                l_fresh.Document.Save(l_temp);
                System.IO.File.Replace(l_temp, l_fresh.XmlPath, null);
                p_Change(p_Cached, false);
            }
        }

        /// <summary>The list whose root folder holds a server-relative URL, seen from a context, or null.</summary>
        internal static List ListOf(ClientRuntimeContext p_Context, string p_ServerRelativeUrl)
        {
            string l_rel = SPStore.ServerRelative(p_ServerRelativeUrl);
            SiteFile l_site = SPStore.FindSite(l_rel);
            if (l_site == null) return null;
            Web l_web = new Web(p_Context, l_site.ServerRelativeUrl);
            return l_web.Lists.FirstOrDefault(l => l_rel == l.RootFolderUrl || l_rel.StartsWith(l.RootFolderUrl + "/", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The next free id of the elements of a name under an element.</summary>
        internal static int NextId(IEnumerable<XElement> p_Elements)
        {
            return p_Elements.Select(e => (int?)e.Attribute("Id") ?? 0).DefaultIfEmpty(0).Max() + 1;
        }
    }

    public partial class ClientRuntimeContext
    {
        private string m_TraceCorrelationId;

        /// <summary>The id of this context's requests: another context has another one.</summary>
        public string TraceCorrelationId
        {
            get { return m_TraceCorrelationId ?? (m_TraceCorrelationId = Guid.NewGuid().ToString()); }
            set { m_TraceCorrelationId = value; }
        }

        /// <summary>Queues a write for the next ExecuteQuery.</summary>
        internal void Queue(Action p_Action)
        {
            m_Pending.Add(p_Action);
        }

        /// <summary>The objects of a query; the stand-in reads them when they are enumerated.</summary>
        public IEnumerable<T> LoadQuery<T>(IEnumerable<T> p_ClientObjects) where T : ClientObject
        {
            // Gives the query back as it is, so it can be enumerated before ExecuteQuery; in CSOM
            // the result is filled only by ExecuteQuery.
            return p_ClientObjects;
        }
    }

    public enum ListTemplateType
    {
        InvalidType = -1, NoListTemplate = 0, GenericList = 100, DocumentLibrary = 101, Survey = 102, Links = 103,
        Announcements = 104, Contacts = 105, Events = 106, Tasks = 107, DiscussionBoard = 108, PictureLibrary = 109,
        WebPageLibrary = 119
    }

    public enum AddFieldOptions
    {
        DefaultValue = 0, AddToDefaultContentType = 1, AddToNoContentType = 2, AddToAllContentTypes = 4,
        AddFieldInternalNameHint = 8, AddFieldToDefaultView = 16, AddFieldCheckDisplayName = 32
    }

    public class ListCreationInformation
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public int TemplateType { get; set; }
        public string Url { get; set; }
    }

    public class WebCreationInformation
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string WebTemplate { get; set; }
        public string Url { get; set; }
        public bool UseSamePermissionsAsParentSite { get; set; }
        public int Language { get; set; }
    }

    public partial class Web
    {
        /// <summary>The site's default document library (Shared Documents, else its first library).</summary>
        public List DefaultDocumentLibrary()
        {
            List<List> l_libraries = Lists.Where(l => l.BaseTemplate == (int)ListTemplateType.DocumentLibrary).ToList();
            List l_default = l_libraries.FirstOrDefault(l => l.RootFolderUrl.EndsWith("/Shared Documents", StringComparison.OrdinalIgnoreCase)) ?? l_libraries.FirstOrDefault();
            if (l_default == null) throw new ServerException("The site has no document library.");
            return l_default;
        }

        /// <summary>The list of a server-relative URL (its root folder).</summary>
        public List GetList(string p_Url)
        {
            string l_rel = SPStore.ServerRelative(p_Url);
            List l_list = Lists.FirstOrDefault(l => string.Equals(l.RootFolderUrl, l_rel, StringComparison.OrdinalIgnoreCase));
            // This throws at the call, where CSOM fails only at ExecuteQuery. GetFileById,
            // DefaultDocumentLibrary and EnsureUser throw at the call too.
            if (l_list == null) throw new ServerException("List '" + l_rel + "' does not exist at site with URL '" + Url + "'.");
            return l_list;
        }

        /// <summary>The document of an id in one of the site's libraries.</summary>
        public File GetFileById(Guid p_Id)
        {
            foreach (List l_list in Lists.Where(l => l.BaseTemplate != (int)ListTemplateType.GenericList))
            {
                File l_found = FindFile(l_list.RootFolder, p_Id);
                if (l_found != null) return l_found;
            }
            throw new ServerException("File Not Found.");
        }

        private static File FindFile(Folder p_Folder, Guid p_Id)
        {
            File l_file = p_Folder.Files.FirstOrDefault(f => f.UniqueId == p_Id);
            if (l_file != null) return l_file;
            foreach (Folder l_sub in p_Folder.Folders)
            {
                l_file = FindFile(l_sub, p_Id);
                if (l_file != null) return l_file;
            }
            return null;
        }

        /// <summary>A document by URL; a missing one fails at ExecuteQuery.</summary>
        public File GetFileByUrl(string p_Url)
        {
            string l_rel = SPStore.ServerRelative(p_Url);
            File l_file = new File(m_Context, l_rel, StoreWrite.ListOf(m_Context, l_rel));
            m_Context.Queue(() => { if (!l_file.Exists) throw new ServerException("File Not Found."); });
            return l_file;
        }

        /// <summary>The site's user of a login or e-mail (SharePoint adds a tenant's user to the site; the store has no tenant).</summary>
        public User EnsureUser(string p_LogonName)
        {
            XElement l_user = Site.FindUser(p_LogonName);
            if (l_user == null) throw new ServerException("The specified user " + p_LogonName + " could not be found.");
            return new User(m_Context, l_user);
        }
    }

    public partial class WebCollection
    {
        /// <summary>Creates a sub-site: its folder and site file, listed in the parent's site file.</summary>
        public Web Add(WebCreationInformation p_Info)
        {
            Web l_parent = ((ClientContext)m_Context).Web;
            string l_rel = (l_parent.ServerRelativeUrl == "/" ? "" : l_parent.ServerRelativeUrl) + "/" + p_Info.Url.Trim('/');
            // UseSamePermissionsAsParentSite and Language are ignored here, while CSOM applies
            // both to the new site.
            m_Context.Queue(() =>
            {
                if (SPStore.LoadSite(l_rel) != null) throw new ServerException("The Web site address \"" + l_rel + "\" is already in use.");
                System.IO.Directory.CreateDirectory(SPStore.LocalPath(l_rel));
                new XDocument(new XElement("Site", new XAttribute("Title", p_Info.Title ?? ""), new XAttribute("Description", p_Info.Description ?? ""),
                    new XAttribute("WebTemplate", p_Info.WebTemplate ?? "STS"))).Save(System.IO.Path.Combine(SPStore.LocalPath(l_rel), SPStore.SiteFileName));
                StoreWrite.Site(l_parent.Site, (s, fresh) => s.Root.Add(new XElement("Web", new XAttribute("Name", p_Info.Url.Trim('/')))));
            });
            return new Web(m_Context, l_rel);
        }
    }
}
