using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using ISPReader;
using Microsoft.SharePoint.Client;
using SharePointServer;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SharepointScanner;
using TORTEZA.SysMessagingItems.Sharepoint;

namespace Tests
{
    /// <summary>
    /// A site the scanner tests build in the SharePoint stand-in's store (tests/App.config SharePointStoreRoot), served
    /// by the author.dll stand-in on a free port, and a scanner created as the program creates it, recording its events.
    /// </summary>
    internal sealed class ScannerTestSite : IDisposable
    {
        internal const string Admin = "admin@t.com", AdminPassword = "pw-admin", Member = "member@t.com";
        private static AuthorDllServer s_Server;
        /// <summary>
        /// Mono: System.Web (the scanner's UrlEncode for large documents) replaces the configuration system of a secondary
        /// AppDomain such as xunit's; each site puts the first one back when done, so later tests still read Tests.dll.config.
        /// </summary>
        private static readonly FieldInfo s_ConfigSystemField = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly object s_ConfigSystem = s_ConfigSystemField == null ? null : s_ConfigSystemField.GetValue(null);

        /// <summary>
        /// A random eight-character name keeps sites from different tests apart in the one store
        /// and on the one shared server.
        /// </summary>
        internal readonly string Name = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
        internal string Folder { get { return Path.Combine(SPStore.Root, "sites", Name); } }
        internal string Url { get { return "http://127.0.0.1:" + s_Server.Port + "/sites/" + Name; } }

        /// <summary>A site with an admin (Full Control), a member group (Contribute), the library "Docs" and what p_Lists adds.</summary>
        internal ScannerTestSite(string p_Lists = "", string p_SubSites = "")
        {
            // One server is started for the whole test run and shared by every site. It is never
            // stopped here.
            if (s_Server == null)
            {
                // Binding port 0 lets the operating system choose a free loopback port. The probe
                // is stopped at once so the server can bind that port.
                TcpListener l_probe = new TcpListener(IPAddress.Loopback, 0);
                l_probe.Start();
                int l_port = ((IPEndPoint)l_probe.LocalEndpoint).Port;
                l_probe.Stop();
                s_Server = new AuthorDllServer(l_port);
                s_Server.Start();
            }
            Directory.CreateDirectory(Path.Combine(Folder, "Docs"));
            // User 1 is the admin with Full Control; group 10 holds user 2 with Contribute.
            // p_SubSites goes in before the Docs list and p_Lists after it. Both are raw XML
            // inside <Site>, so callers can also add users, groups or role definitions this way.
            System.IO.File.WriteAllText(Path.Combine(Folder, SPStore.SiteFileName), "<Site Title='Test site'>"
                + "<RegionalSettings TimeZone='(UTC) Coordinated Universal Time'/>"
                + "<User Id='1' Login='" + Admin + "' Email='" + Admin + "' Password='" + AdminPassword + "'/>"
                + "<User Id='2' Login='" + Member + "' Email='" + Member + "' Password='pw-member'/>"
                + "<Group Id='10' Title='Members' Members='2'/>"
                + "<RoleAssignment Principal='1' Roles='Full Control'/><RoleAssignment Principal='10' Roles='Contribute'/>"
                + p_SubSites + "<List Title='Docs' Template='101' Versioning='true'/>" + p_Lists + "</Site>");
        }

        /// <summary>Writes a document (path in its library folder, from the site folder) with a modification time.</summary>
        internal string AddFile(string p_Path, byte[] p_Content, DateTime? p_Modified = null)
        {
            string l_file = Path.Combine(Folder, p_Path);
            Directory.CreateDirectory(Path.GetDirectoryName(l_file));
            System.IO.File.WriteAllBytes(l_file, p_Content);
            // Without p_Modified the file keeps the time it was written.
            if (p_Modified.HasValue) System.IO.File.SetLastWriteTimeUtc(l_file, p_Modified.Value);
            return l_file;
        }

        internal ScanRecorder NewScanner(bool p_Demo = false, string p_Password = AdminPassword)
        {
            CreateParam l_create = new CreateParam { m_strSourcePath = Url, UserName = Admin, m_strPassword = p_Password, m_IsDemoVersion = p_Demo };
            return new ScanRecorder((SPScanner)new SharepointFactory().CreateInstance(l_create, "a091c2a7-dc86-4a00-a02d-f1591b11bcf4"));
        }

        /// <summary>Scans the site as the program does, with the content in memory.</summary>
        internal ScanRecorder Scan(ScanType p_Type = ScanType.Scanning, Action<SPDownloadParam> p_Options = null, bool p_Demo = false, string p_Password = AdminPassword)
        {
            ScanRecorder l_recorder = NewScanner(p_Demo, p_Password);
            // InMemory mode puts each chunk's bytes in m_Data, which ScanRecorder.Content joins.
            SPDownloadParam l_params = new SPDownloadParam { ScanType = p_Type, ScanMode = Mode.InMemory };
            // The options run after ScanType and ScanMode are set, so they can override either
            // one.
            if (p_Options != null) p_Options(l_params);
            l_recorder.Scanner.Scan(l_params);
            return l_recorder;
        }

        public void Dispose()
        {
            // Errors are ignored because a test may already have deleted the folder, as
            // MissingSite_EndsAsAConnectionError does.
            try { Directory.Delete(Folder, true); } catch (Exception) { }
            // Put back after every site, so the next test still reads Tests.dll.config.
            if (s_ConfigSystem != null) s_ConfigSystemField.SetValue(null, s_ConfigSystem);
        }
    }

    /// <summary>The events of one scanner.</summary>
    internal sealed class ScanRecorder
    {
        internal readonly SPScanner Scanner;
        internal readonly List<SysSharepointSite> Sites = new List<SysSharepointSite>();
        internal readonly List<SharepointList> Lists = new List<SharepointList>();
        internal readonly List<SharePointItem> Items = new List<SharePointItem>();
        internal readonly List<SharePointItem> Versions = new List<SharePointItem>();
        internal readonly List<SPItemChunk> Chunks = new List<SPItemChunk>();
        internal readonly List<SPItemAttachment> Attachments = new List<SPItemAttachment>();
        internal readonly List<SPInfoClass> Failures = new List<SPInfoClass>();

        internal ScanRecorder(SPScanner p_Scanner)
        {
            Scanner = p_Scanner;
            Scanner.eSharepointSite += Sites.Add;
            Scanner.eSharepointList += Lists.Add;
            Scanner.eSharepointItem += Items.Add;
            Scanner.eItemVersion += Versions.Add;
            Scanner.eItemChunk += Chunks.Add;
            Scanner.eAttchment += Attachments.Add;
            Scanner.eReadFail += Failures.Add;
            Scanner.ePercentage += (p_List, p_Percent) => { };
        }

        /// <summary>The bytes of a document (or one of its versions) joined from its chunks in order.</summary>
        internal byte[] Content(string p_FileName, string p_Version = null)
        {
            // A null p_Version selects the current document's chunks. Chunks are ordered by index
            // because they may be recorded out of order; for example, chunks 0, 1 and 2 are joined
            // in that order.
            return Chunks.Where(c => c.m_FileName == p_FileName && c.m_VersionID == p_Version).OrderBy(c => c.m_ChunkIndex).SelectMany(c => c.m_Data).ToArray();
        }

        /// <summary>
        /// Ordinal order gives a fixed sequence whatever the arrival order or the culture.
        /// </summary>
        internal List<string> ItemNames { get { return Items.Select(i => i.m_DisplayName).OrderBy(n => n, StringComparer.Ordinal).ToList(); } }
    }
}
