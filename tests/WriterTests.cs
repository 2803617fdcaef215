using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using MailExaminer;
using Microsoft.SharePoint.Client;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;
using static Tests.CommandOutput;

namespace Tests
{
    /// <summary>
    /// The SPWriter jobs: `migrate` from a source site to a destination site of the SharePoint stand-in (documents, a large document
    /// in chunks, versions, list items with fields, attachments and an inline image, permissions with a user mapping,
    /// incremental runs, the conflict options), `users`, then the error paths (permission level, password, StopWriter).
    /// </summary>
    public class WriterTests
    {
        /// <summary>
        /// {0} is filled by string.Format with the site's server-relative path, so any literal
        /// brace added here must be doubled. Notes holds escaped HTML whose image points at the
        /// source site's Docs/pic.png.
        /// </summary>
        private const string Tasks = "<List Title='Tasks' Template='100' Versioning='true'><Field Name='Title' Type='Text'/><Field Name='Due' Type='DateTime'/>"
            + "<Field Name='Done' Type='Boolean'/><Field Name='Hours' Type='Number'/><Field Name='Notes' Type='Note'/>"
            + "<Item Id='1'><Value Field='Title'>Write</Value><Value Field='Due'>2024-02-10T17:00:00</Value><Value Field='Done'>true</Value>"
            + "<Value Field='Hours'>12.5</Value><Value Field='Notes'>&lt;div&gt;See &lt;img src=\"{0}/Docs/pic.png\" alt=\"p\"/&gt;&lt;/div&gt;</Value>"
            + "<Version Label='1.0'><Value Field='Title'>Draft</Value></Version></Item></List>";

        /// <summary>
        /// Mono: the first HttpUtility.HtmlEncode (the scanner's large documents) replaces the configuration system of xunit's
        /// AppDomain, and the settings the writer reads (connectivityCheckHost) vanish; it is done here once and undone.
        /// </summary>
        static WriterTests()
        {
            System.Reflection.FieldInfo l_field = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object l_config = l_field == null ? null : l_field.GetValue(null);
            Type.GetType("System.Web.HttpUtility, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a").GetMethod("HtmlEncode", new[] { typeof(string) }).Invoke(null, new object[] { "x" });
            if (l_config != null) l_field.SetValue(null, l_config);
        }

        private static byte[] Bytes(string p_Text) { return Encoding.UTF8.GetBytes(p_Text); }
        private static string Text(string p_File) { return System.IO.File.ReadAllText(p_File); }

        /// <summary>Adds the Tasks list to a site's file.</summary>
        private static void AddTasks(ScannerTestSite p_Site)
        {
            string l_file = Path.Combine(p_Site.Folder, SPStore.SiteFileName);
            // Inserts the list before the closing tag the site file ends with.
            System.IO.File.WriteAllText(l_file, Text(l_file).Replace("</Site>", string.Format(Tasks, "/sites/" + p_Site.Name) + "</Site>"));
        }

        /// <summary>migrate from p_Source to p_Dest as the admins, with the migrated-ids table in the destination's folder.</summary>
        private static int Migrate(ScannerTestSite p_Source, ScannerTestSite p_Dest, out string p_Output, params string[] p_Options)
        {
            // The ids table lives in the destination folder, so it is removed with the site. It
            // persists between two runs within one test, which the incremental test relies on.
            string[] l_args = new[] { p_Source.Url, ScannerTestSite.Admin, ScannerTestSite.AdminPassword, p_Dest.Url, ScannerTestSite.Admin, ScannerTestSite.AdminPassword,
                "--ids", Path.Combine(p_Dest.Folder, "ids.xml") }.Concat(p_Options).ToArray();
            return Run(MigrateCommands.Migrate, out p_Output, l_args);
        }

        private static XElement DestList(ScannerTestSite p_Dest, string p_Title)
        {
            // Single throws if the list is absent or its title repeats.
            return XDocument.Load(Path.Combine(p_Dest.Folder, SPStore.SiteFileName)).Root.Elements("List").Single(l => (string)l.Attribute("Title") == p_Title);
        }

        private static string Value(XElement p_Item, string p_Field)
        {
            // Returns null when the field has no value, and throws if it has more than one.
            return p_Item.Elements("Value").Where(v => (string)v.Attribute("Field") == p_Field).Select(v => v.Value).SingleOrDefault();
        }

        [Fact]
        public void Migrate_DocumentsWithTheirContent_AScanOfTheDestinationShowsThem()
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                l_source.AddFile("Docs/a.txt", Bytes("alpha"));
                l_source.AddFile("Docs/F/b.txt", Bytes("bravo!"));
                string l_out;
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out));

                ScanRecorder l_scan = l_dest.Scan();
                Assert.Equal(new[] { "a.txt", "b.txt" }, l_scan.ItemNames);
                Assert.Equal("alpha", Encoding.UTF8.GetString(l_scan.Content("a.txt")));
                Assert.Equal("bravo!", Encoding.UTF8.GetString(l_scan.Content("b.txt")));
                Assert.Contains("written content  " + l_source.Url + "/Docs/F/b.txt -> ", l_out);
            }
        }

        [Fact]
        public void Migrate_ALargeDocument_IsWrittenInChunksWithTheSameBytes()
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                byte[] l_big = new byte[31 * 1024 * 1024 + 7];
                // A fixed seed makes the content the same on every run.
                new Random(4).NextBytes(l_big);
                l_source.AddFile("Docs/big.bin", l_big);
                string l_out;
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out));

                Assert.True(l_big.SequenceEqual(System.IO.File.ReadAllBytes(Path.Combine(l_dest.Folder, "Docs", "big.bin"))));
            }
        }

        [Fact]
        public void Migrate_Versions_OfDocumentsAndListItems()
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                AddTasks(l_source);
                l_source.AddFile("Docs/.versions/r.txt/1.0", Bytes("v1"));
                l_source.AddFile("Docs/.versions/r.txt/2.0", Bytes("v2"));
                l_source.AddFile("Docs/r.txt", Bytes("v3"));
                string l_out;
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out, "--versions"));

                // the writer first makes the document empty, then writes each version over it: the destination's
                // oldest version is that empty one
                string l_file = Path.Combine(l_dest.Folder, "Docs", "r.txt");
                Assert.Equal("v3", Text(l_file));
                Assert.Equal(new[] { "", "v1", "v2" }, SPStore.OlderVersions(l_file).Select(l => Text(Path.Combine(SPStore.VersionsFolder(l_file), l))));
                XElement l_item = DestList(l_dest, "Tasks").Element("Item");
                Assert.Equal("Write", Value(l_item, "Title"));
                // The last Version element holds the older field values.
                Assert.Equal("Draft", Value(l_item.Elements("Version").Last(), "Title"));
            }
        }

        [Fact]
        public void Migrate_ListItemsWithFieldsAttachmentsAndAnInlineImage()
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                AddTasks(l_source);
                l_source.AddFile("Lists/Tasks/Attachments/1/note.txt", Bytes("attached"));
                l_source.AddFile("Docs/pic.png", Bytes("PNG"));
                string l_out;
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out));

                XElement l_item = DestList(l_dest, "Tasks").Element("Item");
                Assert.Equal("Write", Value(l_item, "Title"));
                Assert.Equal("2024-02-10T00:00:00", Value(l_item, "Due"));
                // The destination stores a Boolean true as "1".
                Assert.Equal("1", Value(l_item, "Done"));
                Assert.Equal("12.5", Value(l_item, "Hours"));
                // The image source is rewritten to the destination site's path and points at a
                // copy named pic_1.png.
                Assert.Contains("src=\"/sites/" + l_dest.Name + "/Docs/pic_1.png\"", Value(l_item, "Notes"));
                Assert.Equal("PNG", Text(Path.Combine(l_dest.Folder, "Docs", "pic_1.png")));
                // The attachment folder is named by the destination item's Id, which is read here
                // rather than assumed to be 1.
                Assert.Equal("attached", Text(Path.Combine(l_dest.Folder, "Lists", "Tasks", "Attachments", (string)l_item.Attribute("Id"), "note.txt")));
            }
        }

        [Fact]
        public void Migrate_PermissionsWithAUserMapping()
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite("<User Id='3' Login='boss@t.com' Email='boss@t.com' Password='x'/><Group Id='11' Title='Team' Members='2'/>"))
            {
                l_source.AddFile("Docs/a.txt", Bytes("alpha"));
                string l_out;
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out, "--permissions", "--map", ScannerTestSite.Admin + "=boss@t.com", "--map", "Members=Team"));

                XElement l_doc = DestList(l_dest, "Docs").Elements("Document").Single(d => (string)d.Attribute("Path") == "a.txt");
                Assert.Equal(new[] { "11:Contribute", "3:Full Control" }, l_doc.Elements("RoleAssignment")
                    .Select(a => (string)a.Attribute("Principal") + ":" + (string)a.Attribute("Roles")).OrderBy(s => s, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void Migrate_ACustomPermissionLevel_IsAssignedByItsName()
        {
            const string l_Standard = "<RoleDefinition Name='Full Control' RoleType='Administrator' Permissions='FullMask'/>"
                + "<RoleDefinition Name='Contribute' RoleType='Contributor' Permissions='ViewListItems AddListItems EditListItems'/>";
            using (ScannerTestSite l_source = new ScannerTestSite(l_Standard + "<RoleDefinition Name='Review' RoleType='None' Permissions='ViewListItems OpenItems'/>"))
            using (ScannerTestSite l_dest = new ScannerTestSite(l_Standard + "<RoleDefinition Name='Other' RoleType='None' Permissions='ViewListItems'/>"
                + "<User Id='3' Login='boss@t.com' Email='boss@t.com' Password='x'/><Group Id='11' Title='Team' Members='2'/>"))
            {
                string l_file = Path.Combine(l_source.Folder, SPStore.SiteFileName);
                // The source's Members group now holds the custom level Review. The destination
                // defines only Other, yet Review must still be assigned by name.
                System.IO.File.WriteAllText(l_file, Text(l_file).Replace("<RoleAssignment Principal='10' Roles='Contribute'/>", "<RoleAssignment Principal='10' Roles='Review'/>"));
                l_source.AddFile("Docs/a.txt", Bytes("alpha"));
                string l_out;
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out, "--permissions", "--map", ScannerTestSite.Admin + "=boss@t.com", "--map", "Members=Team"));

                XElement l_doc = DestList(l_dest, "Docs").Elements("Document").Single(d => (string)d.Attribute("Path") == "a.txt");
                Assert.Equal(new[] { "11:Review", "3:Full Control" }, l_doc.Elements("RoleAssignment")
                    .Select(a => (string)a.Attribute("Principal") + ":" + (string)a.Attribute("Roles")).OrderBy(s => s, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void Migrate_AUrlFieldWithAPlainLink_KeepsTheLink()
        {
            using (ScannerTestSite l_source = new ScannerTestSite("<List Title='Links' Template='100'><Field Name='Title' Type='Text'/><Field Name='Link' Type='URL'/>"
                + "<Item Id='1'><Value Field='Title'>Home</Value><Value Field='Link'>http://example.com/?a=1&amp;b=2, Example</Value></Item></List>"))
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                string l_out;
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out));

                Assert.Equal("http://example.com/?a=1&b=2, Example", Value(DestList(l_dest, "Links").Element("Item"), "Link"));
            }
        }

        [Fact]
        public void Migrate_Incremental_WritesNothingMigratedBefore()
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                AddTasks(l_source);
                l_source.AddFile("Docs/a.txt", Bytes("alpha"));
                string l_out;
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out));
                l_source.AddFile("Docs/new.txt", Bytes("new"));
                // The second run adds only new.txt. The document and task from the first run count
                // as skipped.
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out, "--incremental"));

                Assert.Contains("2 written, 0 failed, 2 skipped as migrated before", l_out);
                Assert.Equal(new[] { "a.txt", "new.txt" }, Directory.GetFiles(Path.Combine(l_dest.Folder, "Docs")).Select(Path.GetFileName).OrderBy(n => n));
                // The task item must not be written a second time.
                Assert.Single(DestList(l_dest, "Tasks").Elements("Item"));
            }
        }

        /// <summary>
        /// KeepBoth leaves the existing file alone and writes the source one as a_1.txt. Overwrite
        /// replaces it. CopyAsNewVersion replaces it and keeps "old" among the older versions.
        /// p_Other means a file name for the first and version content for the last.
        /// </summary>
        [Theory]
        [InlineData(MigrationOption.KeepBoth, "old", "a_1.txt")]
        [InlineData(MigrationOption.Overwrite, "alpha", null)]
        [InlineData(MigrationOption.CopyAsNewVersion, "alpha", "old")]
        public void Migrate_ADocumentTheDestinationHolds_ByTheConflictOption(MigrationOption p_Option, string p_Content, string p_Other)
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                l_source.AddFile("Docs/a.txt", Bytes("alpha"));
                string l_existing = l_dest.AddFile("Docs/a.txt", Bytes("old"));
                string l_out;
                Assert.Equal(0, Migrate(l_source, l_dest, out l_out, "--conflict", p_Option.ToString()));

                Assert.Equal(p_Content, Text(l_existing));
                string[] l_names = Directory.GetFiles(Path.Combine(l_dest.Folder, "Docs")).Select(Path.GetFileName).ToArray();
                if (p_Option == MigrationOption.KeepBoth)
                    Assert.Equal("alpha", Text(Path.Combine(l_dest.Folder, "Docs", p_Other)));
                else
                    Assert.Equal(new[] { "a.txt" }, l_names);
                if (p_Option == MigrationOption.CopyAsNewVersion)
                    Assert.Contains(p_Other, SPStore.OlderVersions(l_existing).Select(l => Text(Path.Combine(SPStore.VersionsFolder(l_existing), l))));
            }
        }

        [Fact]
        public void Users_ListsTheGroupsAndUsersOfTheSite()
        {
            using (ScannerTestSite l_site = new ScannerTestSite())
            {
                string l_out;
                Assert.Equal(0, Run(MigrateCommands.Users, out l_out, l_site.Url, ScannerTestSite.Admin, ScannerTestSite.AdminPassword));
                // Skip(1) drops the first line; groups come before users.
                Assert.Equal(new[] { "Members", ScannerTestSite.Admin, ScannerTestSite.Member }, l_out.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).Skip(1));
            }
        }

        [Fact]
        public void Migrate_ADestinationUserWithoutFullControlOrManageWeb_WritesNothing()
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                l_source.AddFile("Docs/a.txt", Bytes("alpha"));
                string l_out;
                // The member holds only Contribute, so the run exits with 2 before writing
                // anything.
                Assert.Equal(2, Run(MigrateCommands.Migrate, out l_out, l_source.Url, ScannerTestSite.Admin, ScannerTestSite.AdminPassword, l_dest.Url, ScannerTestSite.Member, "pw-member"));
                Assert.Contains(ScannerTestSite.Member + " has neither Full Control nor Manage Web", l_out);
                Assert.Empty(Directory.GetFiles(Path.Combine(l_dest.Folder, "Docs")));
            }
        }

        [Fact]
        public void Migrate_AWrongPassword_FailsTheSignIn()
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                string l_out;
                Assert.Equal(2, Run(MigrateCommands.Migrate, out l_out, l_source.Url, ScannerTestSite.Admin, "wrong", l_dest.Url, ScannerTestSite.Admin, ScannerTestSite.AdminPassword,
                    "--ids", Path.Combine(l_dest.Folder, "ids.xml")));
                Assert.Contains("source: the scan ended with LoginFailed", l_out);
                Assert.Equal(2, Run(MigrateCommands.Migrate, out l_out, l_source.Url, ScannerTestSite.Admin, ScannerTestSite.AdminPassword, l_dest.Url, ScannerTestSite.Admin, "wrong"));
                Assert.Contains("sign-in failed for " + ScannerTestSite.Admin, l_out);
                // CreateWriter returns null when sign-in fails.
                Assert.Null(MigrateCommands.CreateWriter(new CreateMailboxWriterParams { SiteUrl = l_dest.Url, UserId = ScannerTestSite.Admin, Password = "wrong" }));
            }
        }

        [Fact]
        public void StopWriter_MidRun_WritesNoMoreDocuments()
        {
            using (ScannerTestSite l_source = new ScannerTestSite())
            using (ScannerTestSite l_dest = new ScannerTestSite())
            {
                for (int i = 0; i < 20; i++)
                    l_source.AddFile("Docs/d" + i.ToString("00") + ".txt", Bytes("document " + i));
                MigratedIdsTable l_ids = new MigratedIdsTable(Path.Combine(l_dest.Folder, "ids.xml"));
                ISPWriter.ISharepointWriter l_writer = MigrateCommands.CreateWriter(new CreateMailboxWriterParams
                    { SiteUrl = l_dest.Url, UserId = ScannerTestSite.Admin, Password = ScannerTestSite.AdminPassword, DBTableEntries = SiteMigration.TableEntries(l_ids) });
                SiteMigration l_migration = new SiteMigration(l_source.NewScanner().Scanner, l_writer, l_ids, false);
                Task l_stop = null;
                // Stop is requested once, from another task, after the first document's last chunk
                // is written.
                l_migration.eveWritten += p_Info => { if (l_stop == null && p_Info.m_IsEOF) l_stop = Task.Run(() => l_migration.Stop()); };
                TextWriter l_console = Console.Out;
                // Console output is silenced for the run and restored in finally, even if Run
                // throws.
                Console.SetOut(TextWriter.Null);
                try { l_migration.Run(new SPDownloadParam { ScanMode = Mode.InMemory, ReadList = false }); }
                finally { Console.SetOut(l_console); }
                // The bounded wait fails the test instead of hanging if Stop never returns.
                Assert.True(l_stop.Wait(TimeSpan.FromSeconds(30)));

                int l_written = Directory.GetFiles(Path.Combine(l_dest.Folder, "Docs")).Length;
                // At least one document and fewer than all twenty; the exact count depends on
                // timing.
                Assert.InRange(l_written, 1, 19);
                // Recounting after a second shows that no writes go on after Run returns.
                Thread.Sleep(1000);
                Assert.Equal(l_written, Directory.GetFiles(Path.Combine(l_dest.Folder, "Docs")).Length);
            }
        }
    }
}
