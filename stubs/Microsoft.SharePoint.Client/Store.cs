// Stands in for: the SharePoint Online server that Microsoft.SharePoint.Client (CSOM) talks to.
//
// THE STORE: a tree of plain files under one root folder, named by the appSetting "SharePointStoreRoot"
// (a relative path is taken from the program's folder; default: <program folder>/SharePointStore).
// The host and port of a URL are ignored; its path names the folder:
//   http://127.0.0.1:8080/sites/a  ->  <root>/sites/a
//
//   <root>/sites/a/_site.xml                   the site file (below), one per site or sub-site
//   <root>/sites/a/<Folder>/...                a document library: documents are plain files, folders are folders
//   <root>/sites/a/<Folder>/.versions/<file>/<label>   older versions of <file> (e.g. .versions/a.txt/1.0);
//                                              the file itself is the current version, labelled (highest major + 1).0
//   <root>/sites/a/Lists/<Folder>/Attachments/<item id>/<file>   the attachments of a list item
//   <root>/sites/a/<name>/_site.xml            a sub-site, listed in its parent's file as <Web Name="name"/>
//
// THE SITE FILE (_site.xml), written by hand; every attribute but Name/Title/Id/Principal is optional:
// <Site Title="Sample" Description="..." WebTemplate="STS" Language="1033" Created="2024-01-02T09:00:00">
//   <RegionalSettings DateFormat="0" DateSeparator="/" TimeZone="(UTC+01:00) Amsterdam, Berlin" Bias="-60"/>
//   <User Id="1" Login="admin@contoso.com" Email="admin@contoso.com" Title="Admin" Password="secret"/>
//   <Group Id="10" Title="Members" Owner="1" Members="2 3"/>            members: user ids
//   <RoleDefinition Name="Contribute" RoleType="Contributor" Description="..." Permissions="ViewListItems AddListItems"/>
//   <RoleAssignment Principal="10" Roles="Contribute"/>               principal: a user or group id; roles by name
//   <Web Name="team"/>
//   <List Title="Documents" Template="101" Folder="Shared Documents" Versioning="true" Created="...">
//     <RoleAssignment .../>                                              unique permissions (else the site's)
//   </List>
//   <List Title="Tasks" Template="100" Attachments="true" Versioning="true">
//     <Field Name="Title" Type="Text" Title="Title"/>                    Type: a FieldType name
//     <Item Id="1" Created="..." Modified="..." Author="1">
//       <Value Field="Title">Buy milk</Value>
//       <Version Label="1.0" Modified="..."><Value Field="Title">Buy mlk</Value></Version>   older versions
//       <RoleAssignment .../>
//     </Item>
//   </List>
// </Site>
// Users, groups and role definitions of a sub-site that declares none are its parent site's.
// Ids (site, list, folder, file) are derived from the URL unless an Id attribute gives one.
// A list's folder: Lists/<Folder> for Template="100", <Folder> for the others; Folder defaults to Title.
//
// Reading: every CSOM object reads this store when asked; writing (the writer's files Write*.cs): change the
// XElements of SiteFile and call Save(), or write the plain files; a second process sees it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    /// <summary>The SharePoint stand-in's store of plain files (see the top of this file).</summary>
    public static class SPStore
    {
        public const string SiteFileName = "_site.xml";
        public const string VersionsFolderName = ".versions";

        private static string s_Root;

        /// <summary>The store's root folder: the one set here (the HTTP stand-in's command line), else the appSetting.</summary>
        public static string Root
        {
            set { s_Root = value; }
            get
            {
                //read once: System.Web (used by the scanner) can replace the configuration a process reads
                if (s_Root == null)
                    s_Root = ConfigurationManager.AppSettings["SharePointStoreRoot"] ?? "SharePointStore";
                return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, s_Root));
            }
        }

        /// <summary>The server-relative path of a URL ("/sites/a/Shared Documents/x.txt"), unescaped, no trailing '/'.</summary>
        public static string ServerRelative(string p_Url)
        {
            string l_path = p_Url ?? "/";
            if (l_path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || l_path.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                l_path = new Uri(l_path).AbsolutePath;
            l_path = Uri.UnescapeDataString(l_path).Replace('\\', '/');
            if (!l_path.StartsWith("/")) l_path = "/" + l_path;
            while (l_path.Length > 1 && l_path.EndsWith("/")) l_path = l_path.Substring(0, l_path.Length - 1);
            return l_path;
        }

        /// <summary>The local path of a server-relative URL.</summary>
        public static string LocalPath(string p_ServerRelativeUrl)
        {
            string l_rel = ServerRelative(p_ServerRelativeUrl).TrimStart('/');
            return l_rel.Length == 0 ? Root : Path.Combine(Root, l_rel.Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>The site whose folder is the URL's, or null.</summary>
        public static SiteFile LoadSite(string p_Url)
        {
            string l_rel = ServerRelative(p_Url);
            string l_file = Path.Combine(LocalPath(l_rel), SiteFileName);
            return System.IO.File.Exists(l_file) ? new SiteFile(l_rel, l_file) : null;
        }

        /// <summary>The nearest site holding the URL (the site itself or one of its parents), or null.</summary>
        public static SiteFile FindSite(string p_Url)
        {
            string l_rel = ServerRelative(p_Url);
            while (true)
            {
                SiteFile l_site = LoadSite(l_rel);
                if (l_site != null || l_rel == "/") return l_site;
                l_rel = l_rel.Substring(0, l_rel.LastIndexOf('/'));
                if (l_rel.Length == 0) l_rel = "/";
            }
        }

        /// <summary>A stable id from a text (an URL): the same text always gives the same id.</summary>
        public static Guid IdOf(string p_Text)
        {
            using (MD5 l_md5 = MD5.Create())
                return new Guid(l_md5.ComputeHash(Encoding.UTF8.GetBytes((p_Text ?? "").ToLowerInvariant())));
        }

        #region Versions
        /// <summary>The labels of the older versions of a document, oldest first.</summary>
        public static List<string> OlderVersions(string p_FileLocalPath)
        {
            string l_dir = VersionsFolder(p_FileLocalPath);
            if (!Directory.Exists(l_dir)) return new List<string>();
            return Directory.GetFiles(l_dir).Select(Path.GetFileName).Where(l => ParseLabel(l) >= 0).OrderBy(ParseLabel).ToList();
        }

        /// <summary>The label of the current version of a document: (highest older major + 1).0.</summary>
        public static string CurrentVersion(string p_FileLocalPath)
        {
            List<string> l_older = OlderVersions(p_FileLocalPath);
            int l_major = l_older.Count == 0 ? 0 : l_older.Max(l => ParseLabel(l) / 512);
            return (l_major + 1).ToString(CultureInfo.InvariantCulture) + ".0";
        }

        public static string VersionsFolder(string p_FileLocalPath)
        {
            return Path.Combine(Path.GetDirectoryName(p_FileLocalPath), VersionsFolderName, Path.GetFileName(p_FileLocalPath));
        }

        /// <summary>SharePoint's version id of a label: major * 512 + minor; -1 if not a label.</summary>
        public static int ParseLabel(string p_Label)
        {
            string[] l_parts = (p_Label ?? "").Split('.');
            int l_major, l_minor;
            if (l_parts.Length != 2 || !int.TryParse(l_parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out l_major) || !int.TryParse(l_parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out l_minor))
                return -1;
            return l_major * 512 + l_minor;
        }

        public static string LabelOf(int p_VersionId)
        {
            return (p_VersionId / 512).ToString(CultureInfo.InvariantCulture) + "." + (p_VersionId % 512).ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// The local file of a document URL: the current version, or an older one when the URL is
        /// "&lt;web&gt;/_vti_history/&lt;version id&gt;/&lt;path in web&gt;" or a label is given.
        /// </summary>
        public static string DocumentPath(string p_ServerRelativeUrl, string p_VersionLabel)
        {
            string l_rel = ServerRelative(p_ServerRelativeUrl);
            int l_hist = l_rel.IndexOf("/_vti_history/", StringComparison.OrdinalIgnoreCase);
            if (l_hist >= 0)
            {
                string l_rest = l_rel.Substring(l_hist + "/_vti_history/".Length);
                int l_slash = l_rest.IndexOf('/');
                p_VersionLabel = LabelOf(int.Parse(l_rest.Substring(0, l_slash), CultureInfo.InvariantCulture));
                l_rel = l_rel.Substring(0, l_hist) + l_rest.Substring(l_slash);
            }
            string l_local = LocalPath(l_rel);
            if (!string.IsNullOrEmpty(p_VersionLabel) && p_VersionLabel != CurrentVersion(l_local))
                l_local = Path.Combine(VersionsFolder(l_local), p_VersionLabel);
            if (!System.IO.File.Exists(l_local))
                throw new ServerException("File Not Found.");
            return l_local;
        }

        /// <summary>The ticket of a signed-in user (the SPOIDCRL cookie value): login and a hash of the password.</summary>
        public static string Ticket(string p_Login, string p_Password)
        {
            using (SHA256 l_sha = SHA256.Create())
                return Uri.EscapeDataString(p_Login) + "|" + BitConverter.ToString(l_sha.ComputeHash(Encoding.UTF8.GetBytes(p_Login + "|" + p_Password))).Replace("-", "");
        }

        /// <summary>Whether a ticket is that of a user of the site at the URL with the password the store holds.</summary>
        public static bool CheckTicket(string p_Url, string p_Ticket)
        {
            int l_bar = (p_Ticket ?? "").LastIndexOf('|');
            if (l_bar < 0) return false;
            string l_login = Uri.UnescapeDataString(p_Ticket.Substring(0, l_bar));
            SiteFile l_site = FindSite(p_Url);
            XElement l_user = l_site == null ? null : l_site.FindUser(l_login);
            return l_user != null && Ticket(l_login, (string)l_user.Attribute("Password") ?? "") == p_Ticket;
        }
    }

    /// <summary>One site file of the store: its XML and what it inherits from its parent site.</summary>
    public class SiteFile
    {
        public readonly string ServerRelativeUrl;
        public readonly string XmlPath;
        public readonly XDocument Document;

        public SiteFile(string p_ServerRelativeUrl, string p_XmlPath)
        {
            ServerRelativeUrl = p_ServerRelativeUrl;
            XmlPath = p_XmlPath;
            Document = XDocument.Load(p_XmlPath);
        }

        public XElement Root { get { return Document.Root; } }
        public string FolderPath { get { return Path.GetDirectoryName(XmlPath); } }

        public void Save()
        {
            Document.Save(XmlPath);
        }

        /// <summary>The site above this one, or null.</summary>
        public SiteFile Parent
        {
            get
            {
                if (ServerRelativeUrl == "/") return null;
                string l_up = ServerRelativeUrl.Substring(0, ServerRelativeUrl.LastIndexOf('/'));
                return SPStore.FindSite(l_up.Length == 0 ? "/" : l_up);
            }
        }

        /// <summary>This site's elements of a name, or, if it has none, its parent site's.</summary>
        public IEnumerable<XElement> Inherited(string p_Name)
        {
            for (SiteFile l_site = this; l_site != null; l_site = l_site.Parent)
            {
                List<XElement> l_own = l_site.Root.Elements(p_Name).ToList();
                if (l_own.Count > 0) return l_own;
            }
            return new List<XElement>();
        }

        public XElement FindUser(string p_Login)
        {
            return Inherited("User").FirstOrDefault(u => string.Equals((string)u.Attribute("Login"), p_Login, StringComparison.OrdinalIgnoreCase)
                || string.Equals((string)u.Attribute("Email"), p_Login, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The user or group of an id.</summary>
        public XElement FindPrincipal(int p_Id)
        {
            return Inherited("User").Concat(Inherited("Group")).FirstOrDefault(p => (int?)p.Attribute("Id") == p_Id);
        }

        public XElement FindList(Guid p_Id)
        {
            return Root.Elements("List").FirstOrDefault(l => ListId(l) == p_Id);
        }

        public Guid ListId(XElement p_List)
        {
            string l_id = (string)p_List.Attribute("Id");
            return string.IsNullOrEmpty(l_id) ? SPStore.IdOf("list:" + ListFolderUrl(p_List)) : new Guid(l_id);
        }

        /// <summary>The server-relative URL of a list's root folder.</summary>
        public string ListFolderUrl(XElement p_List)
        {
            string l_folder = (string)p_List.Attribute("Folder") ?? (string)p_List.Attribute("Title");
            if ((int?)p_List.Attribute("Template") == (int)ListTemplateType.GenericList) l_folder = "Lists/" + l_folder;
            return (ServerRelativeUrl == "/" ? "" : ServerRelativeUrl) + "/" + l_folder;
        }

        public static string Attr(XElement p_Element, string p_Name, string p_Default)
        {
            XAttribute l_attr = p_Element == null ? null : p_Element.Attribute(p_Name);
            return l_attr == null ? p_Default : l_attr.Value;
        }

        public static bool Flag(XElement p_Element, string p_Name, bool p_Default)
        {
            return bool.Parse(Attr(p_Element, p_Name, p_Default ? "true" : "false"));
        }

        public static DateTime Date(XElement p_Element, string p_Name, DateTime p_Default)
        {
            string l_value = Attr(p_Element, p_Name, null);
            return l_value == null ? p_Default : DateTime.Parse(l_value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }
    }
}
