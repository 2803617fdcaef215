// Stands in for: Microsoft.SharePoint.Client (CSOM) - folders, documents and their versions: the plain files of a
// library's folder in the store (Store.cs), older versions in .versions/<file name>/<label> beside them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public enum FileLevel { Published = 1, Draft = 2, Checkout = 255 }

    public enum CheckOutType { Online = 0, Offline = 1, None = 2 }

    public partial class Folder : ClientObject
    {
        internal string m_Rel;
        internal readonly List m_List;

        internal Folder(ClientRuntimeContext p_Context, string p_ServerRelativeUrl, List p_List) : base(p_Context)
        {
            m_Rel = p_ServerRelativeUrl;
            m_List = p_List;
        }

        internal string LocalPath { get { return SPStore.LocalPath(m_Rel); } }

        public string ServerRelativeUrl { get { return m_Rel; } }
        public string Name { get { return m_Rel.Substring(m_Rel.LastIndexOf('/') + 1); } }
        public Guid UniqueId { get { return SPStore.IdOf(m_Rel); } }
        /// <summary>
        /// TimeCreated gives the folder's last write time here, the same as TimeLastModified,
        /// unlike SharePoint, which keeps the creation time.
        /// </summary>
        public DateTime TimeCreated { get { return Directory.GetLastWriteTimeUtc(LocalPath); } }
        public DateTime TimeLastModified { get { return Directory.GetLastWriteTimeUtc(LocalPath); } }
        public int ItemCount { get { return Files.Count + Folders.Count; } }

        public FileCollection Files
        {
            get
            {
                IEnumerable<string> l_files = Directory.Exists(LocalPath) ? Directory.GetFiles(LocalPath).OrderBy(f => f, StringComparer.Ordinal) : Enumerable.Empty<string>();
                return new FileCollection(m_Context, l_files.Select(Path.GetFileName)
                    .Where(n => !n.StartsWith(".") && n != SPStore.SiteFileName)
                    .Select(n => new File(m_Context, m_Rel + "/" + n, m_List)));
            }
        }

        /// <summary>The sub-folders; hidden folders (.versions), sub-sites and a list's Attachments folder are not folders of the list.</summary>
        public FolderCollection Folders
        {
            get
            {
                IEnumerable<string> l_dirs = Directory.Exists(LocalPath) ? Directory.GetDirectories(LocalPath).OrderBy(d => d, StringComparer.Ordinal) : Enumerable.Empty<string>();
                bool l_isListRoot = m_List != null && m_List.BaseTemplate == (int)ListTemplateType.GenericList && m_Rel == m_List.RootFolderUrl;
                return new FolderCollection(m_Context, l_dirs
                    .Where(d => !Path.GetFileName(d).StartsWith(".") && !System.IO.File.Exists(Path.Combine(d, SPStore.SiteFileName)))
                    .Where(d => !(l_isListRoot && Path.GetFileName(d) == "Attachments"))
                    .Select(d => new Folder(m_Context, m_Rel + "/" + Path.GetFileName(d), m_List)));
            }
        }

        public Folder ParentFolder
        {
            get { return new Folder(m_Context, m_Rel.Substring(0, m_Rel.LastIndexOf('/')), m_List); }
        }

        public ListItem ListItemAllFields { get { return new ListItem(m_List, null, m_Rel, true); } }
    }

    public partial class FolderCollection : ClientObjectCollection<Folder>
    {
        internal FolderCollection(ClientRuntimeContext p_Context, IEnumerable<Folder> p_Folders) : base(p_Context, p_Folders) { }
    }

    public partial class File : ClientObject
    {
        internal string m_Rel;
        internal readonly List m_List;

        internal File(ClientRuntimeContext p_Context, string p_ServerRelativeUrl, List p_List) : base(p_Context)
        {
            m_Rel = p_ServerRelativeUrl;
            m_List = p_List;
        }

        internal string LocalPath { get { return SPStore.LocalPath(m_Rel); } }
        internal SiteFile Site { get { return m_Context.Site(SPStore.FindSite(m_Rel).ServerRelativeUrl); } }

        public bool Exists { get { return System.IO.File.Exists(LocalPath); } }
        public string ServerRelativeUrl { get { return m_Rel; } }
        public string Name { get { return m_Rel.Substring(m_Rel.LastIndexOf('/') + 1); } }
        public string Title { get { return ""; } }
        public Guid UniqueId { get { return SPStore.IdOf(m_Rel); } }
        public long Length { get { return new FileInfo(LocalPath).Length; } }
        public DateTime TimeLastModified { get { return System.IO.File.GetLastWriteTimeUtc(LocalPath); } }

        /// <summary>When the first version was written: the oldest version's file time.</summary>
        public DateTime TimeCreated
        {
            get
            {
                List<string> l_older = SPStore.OlderVersions(LocalPath);
                return l_older.Count == 0 ? TimeLastModified : System.IO.File.GetLastWriteTimeUtc(Path.Combine(SPStore.VersionsFolder(LocalPath), l_older[0]));
            }
        }

        public string UIVersionLabel { get { return SPStore.CurrentVersion(LocalPath); } }
        public int MajorVersion { get { return SPStore.ParseLabel(UIVersionLabel) / 512; } }
        public int MinorVersion { get { return SPStore.ParseLabel(UIVersionLabel) % 512; } }
        public string CheckInComment { get { return ""; } }
        /// <summary>
        /// Always Published here, whatever the document's state, whereas SharePoint reports the
        /// document's actual level.
        /// </summary>
        public FileLevel Level { get { return FileLevel.Published; } }
        public CheckOutType CheckOutType { get { return CheckOutType.None; } }
        /// <summary>Nobody has the document checked out or locked.</summary>
        public User CheckedOutByUser { get { return null; } }
        public User LockedByUser { get { return null; } }
        /// <summary>The site's first user (the store keeps no author per document).</summary>
        public User ModifiedBy { get { return Owner(m_Context, Site); } }

        public FileVersionCollection Versions
        {
            get { return new FileVersionCollection(m_Context, SPStore.OlderVersions(LocalPath).Select(l => new FileVersion(this, l))); }
        }

        public ListItem ListItemAllFields { get { return new ListItem(m_List, null, m_Rel, false); } }

        public ClientResult<Stream> OpenBinaryStream()
        {
            // The stream opens at once, with no ExecuteQuery, whereas in CSOM the result's Value
            // is only filled once the query runs.
            return new ClientResult<Stream>(new FileStream(SPStore.DocumentPath(m_Rel, null), FileMode.Open, FileAccess.Read, FileShare.Read));
        }

        /// <summary>Reads a document (or an older version through its _vti_history URL) with the context's sign-in.</summary>
        public static FileInformation OpenBinaryDirect(ClientContext p_Context, string p_ServerRelativeUrl)
        {
            SharePointOnlineCredentials l_cred = p_Context.Credentials as SharePointOnlineCredentials;
            // Credentials of any other type give 403 here, whereas SharePoint's OpenBinaryDirect
            // also accepts others, such as NetworkCredential.
            if (l_cred == null) throw new System.Net.WebException("The remote server returned an error: (403) Forbidden.");
            l_cred.GetAuthenticationCookie(new Uri(p_Context.Url));
            return new FileInformation(new FileStream(SPStore.DocumentPath(p_ServerRelativeUrl, null), FileMode.Open, FileAccess.Read, FileShare.Read));
        }

        internal static User Owner(ClientRuntimeContext p_Context, SiteFile p_Site)
        {
            XElement l_first = p_Site.Inherited("User").FirstOrDefault();
            return l_first == null ? null : new User(p_Context, l_first);
        }
    }

    public partial class FileCollection : ClientObjectCollection<File>
    {
        internal FileCollection(ClientRuntimeContext p_Context, IEnumerable<File> p_Files) : base(p_Context, p_Files) { }
    }

    public partial class FileInformation : IDisposable
    {
        internal FileInformation(Stream p_Stream) { Stream = p_Stream; }
        public Stream Stream { get; private set; }
        public void Dispose() { Stream.Dispose(); }
    }

    /// <summary>An older version of a document.</summary>
    public partial class FileVersion : ClientObject
    {
        internal readonly File m_File;
        internal readonly string m_Label;

        internal FileVersion(File p_File, string p_Label) : base(p_File.Context)
        {
            m_File = p_File;
            m_Label = p_Label;
        }

        internal string LocalPath { get { return Path.Combine(SPStore.VersionsFolder(m_File.LocalPath), m_Label); } }

        public string VersionLabel { get { return m_Label; } }
        public int ID { get { return SPStore.ParseLabel(m_Label); } }
        public bool IsCurrentVersion { get { return false; } }
        public string CheckInComment { get { return ""; } }
        public DateTime Created { get { return System.IO.File.GetLastWriteTimeUtc(LocalPath); } }
        public long Length { get { return new FileInfo(LocalPath).Length; } }
        public int Size { get { return (int)Length; } }
        public User CreatedBy { get { return File.Owner(m_Context, m_File.Site); } }

        /// <summary>"_vti_history/&lt;id&gt;/&lt;path of the document in its site&gt;", relative to the site.</summary>
        public string Url
        {
            get
            {
                string l_web = m_File.Site.ServerRelativeUrl;
                return "_vti_history/" + ID + "/" + m_File.ServerRelativeUrl.Substring(l_web == "/" ? 1 : l_web.Length + 1);
            }
        }
    }

    public partial class FileVersionCollection : ClientObjectCollection<FileVersion>
    {
        internal FileVersionCollection(ClientRuntimeContext p_Context, IEnumerable<FileVersion> p_Versions) : base(p_Context, p_Versions) { }
    }
}
