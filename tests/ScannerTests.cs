using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ISPReader;
using MailExaminer;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SharepointScanner;
using TORTEZA.SysMessagingItems.Sharepoint;
using Xunit;

namespace Tests
{
    /// <summary>The SharepointScanner jobs (sign-in, scan, large documents, versions, permissions, list items, browse, stop/resume) on the SharePoint stand-in, then their error paths.</summary>
    public class ScannerTests
    {
        private static byte[] Bytes(string p_Text) { return Encoding.UTF8.GetBytes(p_Text); }
        private static string Text(byte[] p_Bytes) { return Encoding.UTF8.GetString(p_Bytes); }
        private static UserInfoParams User(ScannerTestSite p_Site, string p_User, string p_Password) { return new UserInfoParams { SiteUrl = p_Site.Url, UserID = p_User, UserPwd = p_Password }; }

        [Fact]
        public void Login_TellsThePermissionLevel()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                IUserManagement.IUserManagement l_admin = new SPAuthenticateFactory().CreateInstance(new CreateUserManagementParams());
                Assert.True(l_admin.AuthenticateUser(User(l_site, ScannerTestSite.Admin, ScannerTestSite.AdminPassword)));
                // The admin gets one entry with the full mask. The member, who holds only
                // Contribute through the group, gets none.
                Assert.Equal("FULLMask", l_admin.getUserInfoList(User(l_site, ScannerTestSite.Admin, ScannerTestSite.AdminPassword)).Single().UserPermissionName);

                IUserManagement.IUserManagement l_member = new SPAuthenticateFactory().CreateInstance(new CreateUserManagementParams());
                Assert.True(l_member.AuthenticateUser(User(l_site, ScannerTestSite.Member, "pw-member")));
                Assert.Empty(l_member.getUserInfoList(User(l_site, ScannerTestSite.Member, "pw-member")));
            }
        }

        [Fact]
        public void ScanCommand_PrintsSiteSubSiteLibraryFolderAndDocumentsWithContent()
        {
            using (ScannerTestSite l_site = new ScannerTestSite(p_SubSites: "<Web Name='sub'/>"))
            {
                l_site.AddFile("Docs/a.txt", Bytes("alpha"));
                l_site.AddFile("Docs/F/b.txt", Bytes("bravo!"));
                l_site.AddFile("sub/_site.xml", Bytes("<Site Title='Sub'/>"));
                string l_text;
                int l_exit = CommandOutput.Run(ScanCommands.Scan, out l_text, l_site.Url, ScannerTestSite.Admin, ScannerTestSite.AdminPassword);

                Assert.Equal(0, l_exit);
                Assert.Contains("site         Test site " + l_site.Url + " (main)", l_text);
                Assert.Contains("list         DocumentLibrary Docs " + l_site.Url + "/Docs ", l_text);
                Assert.Contains("list         Folder F " + l_site.Url + "/Docs/F ", l_text);
                // "alpha" is 5 UTF-8 bytes, so one chunk covers offsets 0-5. The end offset is
                // exclusive and equals the byte count.
                Assert.Contains("chunk        a.txt #0 offsets 0-5 bytes=5 of 5 eof", l_text);
                Assert.Contains("chunk        b.txt #0 offsets 0-6 bytes=6 of 6 eof", l_text);
                Assert.Contains("site         Sub " + l_site.Url + "/sub parent=" + l_site.Url, l_text);
                // The completion code must be the last line printed.
                Assert.EndsWith("m_LastErrorCode: ScanningCompleted" + Environment.NewLine, l_text);
            }
        }

        [Fact]
        public void LargeDocument_ArrivesThroughTheHttpStandInInTenMegabyteChunksThatJoinToTheFile()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                // 35 MiB + 123 bytes splits into three chunks of 10485760 bytes (10 MiB) and a
                // last one of 5242880 + 123 = 5243003 bytes.
                byte[] l_big = new byte[35 * 1024 * 1024 + 123];
                // The pattern changes with position, so a missing, repeated or misordered chunk
                // fails the comparison. An all-zero array would not show this.
                for (int i = 0; i < l_big.Length; i++) l_big[i] = (byte)(i * 31 + i / 977);
                l_site.AddFile("Docs/big.bin", l_big);

                ScanRecorder l_scan = l_site.Scan();

                var l_chunks = l_scan.Chunks.OrderBy(c => c.m_ChunkIndex).ToList();
                Assert.Equal(new long[] { 10485760, 10485760, 10485760, l_big.Length - 3 * 10485760 }, l_chunks.Select(c => (long)c.m_Data.Length));
                // Chunks are contiguous: each one starts where the previous one ended.
                for (int i = 1; i < l_chunks.Count; i++) Assert.Equal(l_chunks[i - 1].m_EndOffset, l_chunks[i].m_StartOffset);
                Assert.True(l_chunks.Last().m_IsEOF);
                Assert.True(l_big.SequenceEqual(l_scan.Content("big.bin")));
            }
        }

        [Fact]
        public void LargeDocument_ASmallVersionOfIt_ArrivesThroughTheHttpStandInToo()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                l_site.AddFile("Docs/.versions/big.bin/1.0", Bytes("one"));
                // The current document is over 30 MiB, while its version is only 3 bytes. The
                // version's content must still arrive.
                l_site.AddFile("Docs/big.bin", new byte[30 * 1024 * 1024 + 1]);

                ScanRecorder l_scan = l_site.Scan(p_Options: p => p.ReadVersions = true);

                Assert.Equal("one", Text(l_scan.Content("big.bin", "1.0")));
            }
        }

        [Fact]
        public void Versions_ArriveEachWithItsOwnContentAndUrl()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                l_site.AddFile("Docs/.versions/r.txt/1.0", Bytes("one"));
                l_site.AddFile("Docs/.versions/r.txt/2.0", Bytes("two two"));
                l_site.AddFile("Docs/r.txt", Bytes("three three three"));

                ScanRecorder l_scan = l_site.Scan(p_Options: p => p.ReadVersions = true);

                // There is one version event for the document, but each version's content arrives
                // as its own chunks, keyed by its label.
                Assert.Single(l_scan.Versions);
                Assert.Equal("one", Text(l_scan.Content("r.txt", "1.0")));
                Assert.Equal("two two", Text(l_scan.Content("r.txt", "2.0")));
                Assert.Equal("three three three", Text(l_scan.Content("r.txt")));
                // Chunk URLs list the versions oldest first and then the current document. They
                // are compared after the site's Docs prefix.
                Assert.Equal(new[] { "/r.txt/1.0", "/r.txt/2.0", "/r.txt" }, l_scan.Chunks.Select(c => c.m_SourceUrl.Substring((l_site.Url + "/Docs").Length)));
            }
        }

        [Fact]
        public void Permissions_GiveRolesTheirPermissionKindsAndGroupMembers()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                l_site.AddFile("Docs/p.txt", Bytes("p"));

                ScanRecorder l_scan = l_site.Scan(p_Options: p => p.ReadPermissions = true);

                // A ConcurrentBag has no order, so entries are picked by predicate, not by index.
                ConcurrentBag<SPRoleDefinations> l_permissions = l_scan.Items.Single().m_Permissions;
                SPRoleDefinations l_group = l_permissions.Single(p => p.m_Isgroup);
                Assert.Equal("Members", l_group.m_SpGroupName);
                Assert.Equal(ScannerTestSite.Member, l_group.m_Members.Single().m_EmailID);
                SPROle l_contribute = l_group.m_Roles.Single();
                Assert.Equal("Contribute/Contributor", l_contribute.m_Name + "/" + l_contribute.m_RoleKind);
                Assert.Contains("AddListItems", l_contribute.m_PermissionKind);
                Assert.DoesNotContain("ManageWeb", l_contribute.m_PermissionKind);
                SPRoleDefinations l_user = l_permissions.Single(p => !p.m_Isgroup);
                Assert.Equal(ScannerTestSite.Admin + " Full Control", l_user.m_Members.Single().m_EmailID + " " + l_user.m_Roles.Single().m_Name);
                // The library carries the same two assignments as the site: the admin and the
                // Members group.
                Assert.Equal(2, l_scan.Lists.Single().m_Permissions.Count);
            }
        }

        [Fact]
        public void ListItems_ComeWithFieldValuesVersionsAndAttachments()
        {
            // Owner holds user id 2, which the scan reports as the member's email. Version 1.0
            // changes only the Title.
            string l_list = "<List Title='Tasks' Template='100' Versioning='true'><Field Name='Title' Type='Text'/><Field Name='Due' Type='DateTime'/>"
                + "<Field Name='Done' Type='Boolean'/><Field Name='Owner' Type='User'/>"
                + "<Item Id='1' Created='2024-05-01T00:00:00'><Value Field='Title'>Task one</Value><Value Field='Due'>2024-05-06T07:08:00</Value>"
                + "<Value Field='Done'>true</Value><Value Field='Owner'>2</Value><Version Label='1.0'><Value Field='Title'>Task 1</Value></Version></Item></List>";
            using (ScannerTestSite l_site = new ScannerTestSite(l_list))
            {
                l_site.AddFile("Lists/Tasks/Attachments/1/note.txt", Bytes("attached"));

                // With ReadDocLib false the Docs library is not read, so Items holds only the
                // task.
                ScanRecorder l_scan = l_site.Scan(ScanType.Item, p => { p.ReadVersions = true; p.ReadDocLib = false; });

                SharePointItem l_item = l_scan.Items.Single();
                // The scan reports a DateTime as M/d/yyyy HH:mm and a Boolean true as "Yes".
                Assert.Equal("Task one|5/6/2024 07:08|Yes|" + ScannerTestSite.Member,
                    string.Join("|", new[] { "Title", "Due", "Done", "Owner" }.Select(f => l_item.m_FieldValues[f].m_value)));
                Assert.Equal("Task 1", l_scan.Versions.Single().m_FieldValues["Title"].m_value);
                SPItemAttachment l_attachment = l_scan.Attachments.Single();
                Assert.Equal("note.txt", l_item.m_Attachments.Single().m_FileName);
                // Attachment content arrives as a temporary file, not in memory.
                Assert.Equal("attached", System.IO.File.ReadAllText(l_attachment.m_tempFilePath));
            }
        }

        [Fact]
        public void Browse_ListsALibrarysFilesAFoldersSubFoldersAndASubSitesLists()
        {
            using (ScannerTestSite l_site = new ScannerTestSite(p_SubSites: "<Web Name='sub'/>"))
            {
                l_site.AddFile("Docs/a.txt", Bytes("a"));
                l_site.AddFile("Docs/F/b.txt", Bytes("b"));
                l_site.AddFile("Docs/F/G/c.txt", Bytes("c"));
                l_site.AddFile("sub/_site.xml", Bytes("<Site Title='Sub'><List Title='SubDocs' Template='101'/></Site>"));
                // The full tree scan only supplies the ids of Docs and F for the browse calls
                // below; the sub-site is left out.
                ScanRecorder l_tree = l_site.Scan(ScanType.Full, p => p.ReadSubSites = false);
                SharepointList l_docs = l_tree.Lists.Single(l => l.m_Title == "Docs");
                SharepointList l_folder = l_tree.Lists.Single(l => l.m_Title == "F");

                ScanRecorder l_browse = l_site.NewScanner();
                // Only the library's top level comes back: a.txt, but not F/b.txt.
                l_browse.Scanner.GetListItems(new SharepointList { ListTemplateType = SPTemplateType.DocumentLibrary, m_ListID = l_docs.m_ListID, m_WebsiteUrl = l_site.Url, m_ParentUrl = l_docs.m_UrlPath });
                Assert.Equal(new[] { "a.txt" }, l_browse.ItemNames);
                l_browse.Scanner.GetSubFolders(l_folder);
                // Only the direct subfolder G is listed, and none of its files.
                Assert.Equal(new[] { "G" }, l_browse.Lists.Select(l => l.m_Title));
                l_browse.Scanner.GetSubSiteItem(new SysSharepointSite { m_UrlPath = l_site.Url + "/sub" });
                // Last() is used because the earlier browse calls already added lists.
                Assert.Equal("SubDocs", l_browse.Lists.Last().m_Title);
            }
        }

        [Fact]
        public void Stop_EndsTheScanAndResumeReadsTheSiteAgain()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                for (int i = 0; i < 5; i++) l_site.AddFile("Docs/d" + i + ".txt", Bytes("doc " + i));
                ScanRecorder l_scan = l_site.NewScanner();
                Task l_stop = null;
                // Stop runs on another task, started from the first item's handler. The 500 ms
                // sleep holds the scan inside that handler so Stop can take effect before more
                // items are read.
                l_scan.Scanner.eSharepointItem += p => { if (l_stop == null) { l_stop = Task.Run(() => l_scan.Scanner.Stop(false)); Thread.Sleep(500); } };
                SPDownloadParam l_params = new SPDownloadParam { ScanType = ScanType.Scanning, ScanMode = Mode.InMemory };

                l_scan.Scanner.Scan(l_params);
                l_stop.Wait();
                Assert.Equal(LastErrorCode.DownloadingStopExplicitly, l_scan.Scanner.m_LastErrorCode);
                // The exact count depends on timing; it only has to be short of all five.
                Assert.True(l_scan.Items.Count < 5);

                // Cleared so the count below holds only what Resume reads, which is all five
                // documents again.
                l_scan.Items.Clear();
                l_scan.Scanner.Resume(l_params);
                Assert.Equal(LastErrorCode.ScanningCompleted, l_scan.Scanner.m_LastErrorCode);
                Assert.Equal(5, l_scan.Items.Count);
            }
        }

        [Fact]
        public void WrongPassword_IsRefusedAndTheScanEndsAsLoginFailed()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                Assert.False(new SPAuthenticateFactory().CreateInstance(new CreateUserManagementParams()).AuthenticateUser(User(l_site, ScannerTestSite.Admin, "wrong")));
                ScanRecorder l_scan = l_site.Scan(p_Password: "wrong");
                Assert.Equal(LastErrorCode.LoginFailed, l_scan.Scanner.m_LastErrorCode);
                Assert.Empty(l_scan.Sites);
            }
        }

        [Fact]
        public void MissingSite_EndsAsAConnectionError()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                // The site file is removed, so the server has no site at this URL.
                Directory.Delete(l_site.Folder, true);
                ScanRecorder l_scan = l_site.Scan();
                Assert.Equal(LastErrorCode.SharepointConnectionError, l_scan.Scanner.m_LastErrorCode);
                Assert.Empty(l_scan.Sites);
            }
        }

        [Fact]
        public void MistypedScanOption_GetsOneLineFromTheStartAndExitOne()
        {
            string l_text;
            // This goes through the program's entry point, so argument checking happens as on the
            // command line. No server listens at this URL, so the error must come before any
            // connection.
            int l_exit = CommandOutput.Run(p => (int)typeof(ScanCommands).Assembly.EntryPoint.Invoke(null, new object[] { p }), out l_text,
                "scan", "http://127.0.0.1/sites/none", "u", "p", "--type", "Bogus");

            Assert.Equal(1, l_exit);
            Assert.Single(l_text.Trim().Split('\n'));
            Assert.Contains("'Bogus'", l_text);
        }

        [Fact]
        public void DemoVersion_StopsReadingListItemsAtItsLimit()
        {
            // There are 101 items, one more than the demo limit, so the cut is visible.
            string l_items = string.Concat(Enumerable.Range(1, 101).Select(i => "<Item Id='" + i + "'><Value Field='Title'>i" + i + "</Value></Item>"));
            using (ScannerTestSite l_site = new ScannerTestSite("<List Title='Many' Template='100'>" + l_items + "</List>"))
            {
                ScanRecorder l_demo = l_site.Scan(p_Demo: true);
                Assert.Equal(100, l_demo.Items.Count);
                Assert.Equal(LastErrorCode.ScanningCompleted, l_demo.Scanner.m_LastErrorCode);
                Assert.Equal(101, l_site.Scan(p_Demo: false).Items.Count);
            }
        }

        [Fact]
        public void DateAndFolderFilters_LeaveOutWhatIsOutside()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                l_site.AddFile("Docs/old.txt", Bytes("o"), new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc));
                l_site.AddFile("Docs/new.txt", Bytes("n"), new DateTime(2024, 6, 1, 0, 0, 0, DateTimeKind.Utc));
                l_site.AddFile("Docs/F/in.txt", Bytes("i"), new DateTime(2024, 6, 1, 0, 0, 0, DateTimeKind.Utc));
                l_site.AddFile("Docs/G/out.txt", Bytes("u"), new DateTime(2019, 6, 1, 0, 0, 0, DateTimeKind.Utc));

                ScanRecorder l_dated = l_site.Scan(p_Options: p => { p.FromFilterDate = "2024-01-01"; p.ToFilterDate = "2024-12-31"; p.DateFilterType = (int)FilterDateType.ModificationDateTime; });
                Assert.Equal(new[] { "in.txt", "new.txt" }, l_dated.ItemNames);

                // The folder's id, taken from the first scan's list events, is the key of the
                // folder selection.
                string l_folderID = l_dated.Lists.Single(l => l.m_Title == "F").m_ListID.m_SPlistUniqID;
                ScanRecorder l_selected = l_site.Scan(p_Options: p =>
                {
                    p.IsIncludeFolders = true;
                    p.SelectedFoldersCollection = new ConcurrentDictionary<string, SysFolderSelectionInfo>();
                    p.SelectedFoldersCollection[l_folderID] = new SysFolderSelectionInfo { IsAllItems = true };
                });
                // Selecting only F leaves out the library root and G.
                Assert.Equal(new[] { "in.txt" }, l_selected.ItemNames);
            }
        }
    }
}
