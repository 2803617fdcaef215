// Stands in for: Microsoft.SharePoint.Client (CSOM) - what the writer (SPWriter) writes of documents and folders:
// new folders, documents (whole, SaveBinaryDirect, or in chunks StartUpload/ContinueUpload/FinishUpload), renames,
// deletes, and their versions (check-out, check-in, publish) in the store (Store.cs). In a library that keeps versions
// a new content moves the current one to .versions/<file>/<label> first.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public class FileCreationInformation
    {
        public string Url { get; set; }
        public bool Overwrite { get; set; }
        public byte[] Content { get; set; }
        public Stream ContentStream { get; set; }
    }

    public enum CheckinType { MinorCheckIn = 0, MajorCheckIn = 1, OverwriteCheckIn = 2 }

    [Flags]
    public enum MoveOperations
    {
        None = 0, Overwrite = 1, AllowBrokenThickets = 8, BypassApprovePermission = 64, RetainEditorAndModifiedOnMove = 2048
    }

    public partial class ResourcePath
    {
        public string DecodedUrl { get; private set; }

        public static ResourcePath FromDecodedUrl(string p_DecodedUrl)
        {
            return new ResourcePath { DecodedUrl = p_DecodedUrl };
        }
    }

    /// <summary>The content writes of documents.</summary>
    internal static class FileWrite
    {
        /// <summary>Whether the library holding a server-relative URL keeps versions (read fresh from its site file).</summary>
        internal static bool IsVersioned(string p_ServerRelativeUrl)
        {
            SiteFile l_site = SPStore.FindSite(p_ServerRelativeUrl);
            XElement l_list = l_site == null ? null : l_site.Root.Elements("List")
                .FirstOrDefault(l => p_ServerRelativeUrl.StartsWith(l_site.ListFolderUrl(l) + "/", StringComparison.OrdinalIgnoreCase));
            return l_list != null && SiteFile.Flag(l_list, "Versioning", false);
        }

        /// <summary>Writes a document's content; the current content becomes an older version where versions are kept.</summary>
        internal static void Content(string p_ServerRelativeUrl, byte[] p_Data)
        {
            lock (StoreWrite.Lock)
            {
                string l_local = SPStore.LocalPath(p_ServerRelativeUrl);
                Directory.CreateDirectory(Path.GetDirectoryName(l_local));
                if (System.IO.File.Exists(l_local) && IsVersioned(p_ServerRelativeUrl))
                {
                    string l_older = Path.Combine(SPStore.VersionsFolder(l_local), SPStore.CurrentVersion(l_local));
                    Directory.CreateDirectory(Path.GetDirectoryName(l_older));
                    if (System.IO.File.Exists(l_older)) System.IO.File.Delete(l_older);
                    System.IO.File.Move(l_local, l_older);
                }
                System.IO.File.WriteAllBytes(l_local, p_Data);
            }
        }

        /// <summary>Deletes a document and its older versions.</summary>
        internal static void Delete(string p_ServerRelativeUrl)
        {
            lock (StoreWrite.Lock)
            {
                string l_local = SPStore.LocalPath(p_ServerRelativeUrl);
                if (!System.IO.File.Exists(l_local)) throw new ServerException("File Not Found.");
                System.IO.File.Delete(l_local);
                if (Directory.Exists(SPStore.VersionsFolder(l_local))) Directory.Delete(SPStore.VersionsFolder(l_local), true);
            }
        }

        /// <summary>The folder where a chunked upload gathers its bytes.</summary>
        internal static string UploadPath(Guid p_UploadId)
        {
            string l_dir = Path.Combine(SPStore.Root, ".uploads");
            Directory.CreateDirectory(l_dir);
            return Path.Combine(l_dir, p_UploadId.ToString());
        }
    }

    public partial class FileCollection
    {
        /// <summary>Adds a document at an absolute or server-relative URL (or a name beside this collection's documents).</summary>
        public File Add(FileCreationInformation p_Info)
        {
            string l_url = p_Info.Url ?? "";
            if (!l_url.StartsWith("/") && !l_url.Contains("://"))
            {
                // A bare name fails at once when the collection holds no documents, while CSOM
                // resolves it against the folder itself, empty or not.
                if (m_Items.Count == 0) throw new ServerException("The file URL must be absolute or server-relative.");
                string l_sibling = m_Items[0].m_Rel;
                l_url = l_sibling.Substring(0, l_sibling.LastIndexOf('/')) + "/" + l_url;
            }
            string l_rel = SPStore.ServerRelative(l_url);
            byte[] l_data = p_Info.Content ?? AttachmentCollection.ReadAll(p_Info.ContentStream);
            File l_file = new File(m_Context, l_rel, StoreWrite.ListOf(m_Context, l_rel));
            m_Context.Queue(() =>
            {
                if (l_file.Exists && !p_Info.Overwrite) throw new ServerException("A file with the name " + l_rel + " already exists.");
                FileWrite.Content(l_rel, l_data);
            });
            return l_file;
        }

        /// <summary>A document of this collection's folder by URL; a missing one fails at ExecuteQuery.</summary>
        public File GetByUrl(string p_Url)
        {
            string l_rel = SPStore.ServerRelative(p_Url);
            File l_file = new File(m_Context, l_rel, StoreWrite.ListOf(m_Context, l_rel));
            m_Context.Queue(() => { if (!l_file.Exists) throw new ServerException("File Not Found."); });
            return l_file;
        }
    }

    public partial class FolderCollection
    {
        /// <summary>Adds a folder at a server-relative URL (or a name beside this collection's folders); an existing one is returned.</summary>
        public Folder Add(string p_Url)
        {
            string l_url = p_Url ?? "";
            if (!l_url.StartsWith("/") && !l_url.Contains("://"))
            {
                // As for documents, an empty collection fails here at the call, unlike CSOM.
                if (m_Items.Count == 0) throw new ServerException("The folder URL must be absolute or server-relative.");
                string l_sibling = m_Items[0].m_Rel;
                l_url = l_sibling.Substring(0, l_sibling.LastIndexOf('/')) + "/" + l_url;
            }
            string l_rel = SPStore.ServerRelative(l_url);
            Folder l_folder = new Folder(m_Context, l_rel, StoreWrite.ListOf(m_Context, l_rel));
            m_Context.Queue(() =>
            {
                if (l_folder.m_List == null) throw new ServerException("The folder " + l_rel + " is in no library.");
                Directory.CreateDirectory(l_folder.LocalPath);
            });
            return l_folder;
        }
    }

    public partial class Folder
    {
        public ResourcePath ServerRelativePath { get { return ResourcePath.FromDecodedUrl(m_Rel); } }

        /// <summary>A folder keeps no properties in the store beside its name.</summary>
        public void Update()
        {
        }
    }

    public partial class File
    {
        public ResourcePath ServerRelativePath { get { return ResourcePath.FromDecodedUrl(m_Rel); } }

        private void MustExist()
        {
            if (!Exists) throw new ServerException("File Not Found.");
        }

        public void DeleteObject()
        {
            string l_rel = m_Rel;
            m_Context.Queue(() => FileWrite.Delete(l_rel));
        }

        /// <summary>A document keeps no properties in the store beside its content.</summary>
        public void Update()
        {
            m_Context.Queue(MustExist);
        }

        public void CheckOut()
        {
            m_Context.Queue(MustExist);
        }

        /// <summary>Check-in and publish: every content the store keeps is a published version.</summary>
        public void CheckIn(string p_Comment, CheckinType p_CheckinType)
        {
            // The comment and the check-in type are ignored, so no minor or major version is made
            // here. Nothing is recorded as checked out or in, unlike CSOM.
            m_Context.Queue(MustExist);
        }

        public void Publish(string p_Comment)
        {
            m_Context.Queue(MustExist);
        }

        /// <summary>Renames or moves the document (with its older versions); this object then names the new place.</summary>
        public void MoveToUsingPath(ResourcePath p_NewPath, MoveOperations p_Flags)
        {
            string l_new = SPStore.ServerRelative(p_NewPath.DecodedUrl);
            m_Context.Queue(() =>
            {
                lock (StoreWrite.Lock)
                {
                    if (l_new == m_Rel) return;
                    MustExist();
                    string l_from = LocalPath, l_to = SPStore.LocalPath(l_new);
                    if (System.IO.File.Exists(l_to))
                    {
                        if ((p_Flags & MoveOperations.Overwrite) == 0) throw new ServerException("A file with the name " + l_new + " already exists.");
                        FileWrite.Delete(l_new);
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(l_to));
                    System.IO.File.Move(l_from, l_to);
                    if (Directory.Exists(SPStore.VersionsFolder(l_from)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(SPStore.VersionsFolder(l_to)));
                        Directory.Move(SPStore.VersionsFolder(l_from), SPStore.VersionsFolder(l_to));
                    }
                    m_Rel = l_new;
                }
            });
        }

        /// <summary>Writes a document's content straight (not batched), with the context's sign-in.</summary>
        public static void SaveBinaryDirect(ClientContext p_Context, string p_ServerRelativeUrl, Stream p_Stream, string p_ETag)
        {
            SharePointOnlineCredentials l_cred = p_Context.Credentials as SharePointOnlineCredentials;
            // Only SharePointOnlineCredentials pass here. CSOM also sends other credentials, such
            // as Windows ones on premises.
            if (l_cred == null) throw new System.Net.WebException("The remote server returned an error: (403) Forbidden.");
            l_cred.GetAuthenticationCookie(new Uri(p_Context.Url));
            FileWrite.Content(SPStore.ServerRelative(p_ServerRelativeUrl), AttachmentCollection.ReadAll(p_Stream));
        }

        /// <summary>Starts a chunked upload with the first chunk; the result is the offset after it.</summary>
        public ClientResult<long> StartUpload(Guid p_UploadId, Stream p_Stream)
        {
            byte[] l_data = AttachmentCollection.ReadAll(p_Stream);
            ClientResult<long> l_result = new ClientResult<long>();
            m_Context.Queue(() =>
            {
                System.IO.File.WriteAllBytes(FileWrite.UploadPath(p_UploadId), l_data);
                l_result.Value = l_data.Length;
            });
            return l_result;
        }

        public ClientResult<long> ContinueUpload(Guid p_UploadId, long p_FileOffset, Stream p_Stream)
        {
            byte[] l_data = AttachmentCollection.ReadAll(p_Stream);
            ClientResult<long> l_result = new ClientResult<long>();
            m_Context.Queue(() => l_result.Value = Append(p_UploadId, p_FileOffset, l_data));
            return l_result;
        }

        /// <summary>Ends a chunked upload with the last chunk: the gathered bytes become the document's content.</summary>
        public File FinishUpload(Guid p_UploadId, long p_FileOffset, Stream p_Stream)
        {
            byte[] l_data = AttachmentCollection.ReadAll(p_Stream);
            m_Context.Queue(() =>
            {
                Append(p_UploadId, p_FileOffset, l_data);
                string l_upload = FileWrite.UploadPath(p_UploadId);
                FileWrite.Content(m_Rel, System.IO.File.ReadAllBytes(l_upload));
                System.IO.File.Delete(l_upload);
            });
            return this;
        }

        private static long Append(Guid p_UploadId, long p_FileOffset, byte[] p_Data)
        {
            string l_upload = FileWrite.UploadPath(p_UploadId);
            if (!System.IO.File.Exists(l_upload)) throw new ServerException("The upload session " + p_UploadId + " does not exist.");
            if (new FileInfo(l_upload).Length != p_FileOffset) throw new ServerException("The offset " + p_FileOffset + " does not match the upload session's.");
            using (FileStream l_stream = new FileStream(l_upload, FileMode.Append, FileAccess.Write))
                l_stream.Write(p_Data, 0, p_Data.Length);
            return p_FileOffset + p_Data.Length;
        }
    }
}
