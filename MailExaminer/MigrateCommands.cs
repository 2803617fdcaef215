using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using ISPReader;
using ISPWriter;
using IUserManagement;
using Microsoft.SharePoint.Client;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;
using TORTEZA.Writer.SysWriterCommon;

namespace MailExaminer
{
    /// <summary>
    /// The SPWriter jobs: migrate a site (the scanner of the source joined to the writer of the destination)
    /// and the destination's user list. The writer is a plug-in: its factory is created as a host loads one.
    /// </summary>
    public static class MigrateCommands
    {
        internal const string MigrateUsage = @"usage: MailExaminer migrate <source site> <user> <password> <destination site> <user> <password> [options]
  --versions                 the documents' and list items' versions
  --permissions              the permissions, users and groups mapped by --map
  --map <source>=<dest>      a source user e-mail or group title and the destination's (repeatable)
  --conflict <option>        a document the destination holds: CopyAsNewVersion, Overwrite or KeepBoth
  --incremental              write only what the migrated-ids table does not hold yet
  --library <title>          the destination library the source's libraries go into, as folders
  --ids <file>               the migrated-ids table (default: migrated-<destination>.xml here)";

        #region migrate
        /// <summary>migrate: scans the source site into the writer of the destination site.</summary>
        public static int Migrate(string[] args)
        {
            // The six positional arguments are the source site, user and password (0–2) and then
            // the destination's (3–5); options start at 6.
            if (args.Length < 6)
            {
                Console.WriteLine(MigrateUsage);
                return 1;
            }
            CreateMailboxWriterParams l_Params = new CreateMailboxWriterParams();
            l_Params.SiteUrl = args[3];
            l_Params.UserId = args[4];
            l_Params.Password = args[5];
            // Source names match ignoring case. A repeated --map for the same source keeps the
            // last destination.
            l_Params.UserMappingList = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // SPToSP is the default; --conflict replaces it.
            l_Params.MigrateOption = MigrationOption.SPToSP;
            string l_Library = null, l_IdsFile = null;
            for (int i = 6; i < args.Length; i++)
            {
                string l_Next = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--versions": l_Params.IsVerions = true; break;
                    case "--permissions": l_Params.IsPermission = true; break;
                    case "--incremental": l_Params.IsIncremental = true; break;
                    case "--map":
                        // A result of 0 or below rejects both a missing '=' and an empty source
                        // name.
                        int l_Eq = (l_Next ?? "").IndexOf('=');
                        if (l_Eq <= 0) { Console.WriteLine("--map wants <source>=<destination>"); return 1; }
                        l_Params.UserMappingList[l_Next.Substring(0, l_Eq)] = l_Next.Substring(l_Eq + 1);
                        i++;
                        break;
                    case "--conflict":
                        MigrationOption l_Option;
                        // Enum.TryParse accepts any MigrationOption name, ignoring case, and also
                        // numeric text, not only the three names in the message.
                        if (l_Next == null || !Enum.TryParse(l_Next, true, out l_Option)) { Console.WriteLine("--conflict wants CopyAsNewVersion, Overwrite or KeepBoth"); return 1; }
                        l_Params.MigrateOption = l_Option;
                        i++;
                        break;
                    case "--library": l_Library = l_Next; i++; break;
                    case "--ids": l_IdsFile = l_Next; i++; break;
                    default:
                        Console.WriteLine("unknown option " + args[i] + Environment.NewLine + MigrateUsage);
                        return 1;
                }
            }
            // the licence check (demo or full version) comes with the scanner, created as the scan command creates it
            TORTEZA.SharepointScanner.SPScanner l_Scanner = ScanCommands.CreateScanner(args[0], args[1], args[2]);
            string l_Reason;
            // Exit codes: 1 for usage or option errors, 2 when the source or destination cannot be
            // used, and 3 when some items failed.
            if (!CheckAccount(l_Params.SiteUrl, l_Params.UserId, l_Params.Password, out l_Reason))
            {
                Console.WriteLine("destination: " + l_Reason);
                return 2;
            }
            if (l_Library != null)
            {
                l_Params.DestinationFolder = FindLibrary(l_Params.SiteUrl, l_Params.UserId, l_Params.Password, l_Library);
                if (l_Params.DestinationFolder == null)
                {
                    Console.WriteLine("destination: no library titled " + l_Library);
                    return 1;
                }
            }
            // With no --ids, the table file is named after the destination and placed in the
            // current directory.
            MigratedIdsTable l_Ids = new MigratedIdsTable(l_IdsFile ?? DefaultIdsFile(l_Params.SiteUrl));
            // The table entries are set before CreateWriter receives the parameters.
            l_Params.DBTableEntries = SiteMigration.TableEntries(l_Ids);

            // The scan reads versions, permissions and incrementally exactly as the writer was
            // told to write them.
            SPDownloadParam l_ScanParam = new SPDownloadParam { ScanType = ScanType.Scanning, ScanMode = Mode.InMemory, ReadWebPages = false,
                ReadVersions = l_Params.IsVerions, ReadPermissions = l_Params.IsPermission, IncrementalReading = l_Params.IsIncremental };
            ISharepointWriter l_Writer = CreateWriter(l_Params);
            if (l_Writer == null)
            {
                Console.WriteLine("destination: the writer could not be created (see ErrorWarning.log)");
                return 2;
            }

            SiteMigration l_Migration = new SiteMigration(l_Scanner, l_Writer, l_Ids, l_Params.IsIncremental);
            ReadDateFormat(args[0], args[1], args[2], l_Migration);
            // Setting e.Cancel keeps the process alive after Ctrl+C. Stop runs on its own thread
            // so the handler returns at once, and Run can end and print its counts.
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; new System.Threading.Thread(l_Migration.Stop).Start(); };
            l_Migration.Run(l_ScanParam);
            Console.WriteLine("{0} written, {1} failed, {2} skipped as migrated before; migrated-ids table: {3}",
                l_Migration.WrittenCount, l_Migration.FailedCount, l_Migration.SkippedCount, l_Ids.FilePath);
            // The counts are printed before the scan status is checked, so a failed scan still
            // reports them.
            if (l_Scanner.m_LastErrorCode != LastErrorCode.ScanningCompleted)
            {
                Console.WriteLine("source: the scan ended with " + l_Scanner.m_LastErrorCode);
                return 2;
            }
            return l_Migration.FailedCount == 0 ? 0 : 3;
        }
        #endregion

        #region users
        /// <summary>users: the users and groups of a site (ISharepointWriter.GetSiteUserList).</summary>
        public static int Users(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("usage: MailExaminer users <site> <user> <password>");
                return 1;
            }
            // The result is ignored; the call is made for the version line it prints.
            LicenceCommands.IsDemoVersion();
            string l_Reason;
            if (!CheckAccount(args[0], args[1], args[2], out l_Reason))
            {
                Console.WriteLine(l_Reason);
                return 2;
            }
            CreateMailboxWriterParams l_Params = new CreateMailboxWriterParams();
            l_Params.SiteUrl = args[0];
            l_Params.UserId = args[1];
            l_Params.Password = args[2];
            l_Params.UserMappingList = new Dictionary<string, string>();
            ISharepointWriter l_Writer = CreateWriter(l_Params);
            if (l_Writer == null)
            {
                Console.WriteLine("the writer could not be created (see ErrorWarning.log)");
                return 2;
            }
            // The writer is given the site as its main site before its users are asked for.
            SysSharepointSite l_Site = new SysSharepointSite();
            l_Site.m_IsMainSite = true;
            l_Site.m_SiteID = new SharepointSiteID();
            l_Site.m_SiteID.m_UniqSiteid = args[0];
            l_Writer.AddSPSite(l_Site);
            foreach (string l_User in l_Writer.GetSiteUserList(args[0]))
                Console.WriteLine(l_User);
            l_Writer.StopWriter(false);
            return 0;
        }
        #endregion

        #region Plug-ins
        /// <summary>Loads the writer plug-in's assembly and creates its internal factory, as a host loads a plug-in.</summary>
        private static object CreatePlugin(string p_TypeName)
        {
            // The assembly is loaded by name. GetType throws if the type is missing, and the true
            // argument to CreateInstance allows a non-public constructor.
            Type l_Type = Assembly.Load("SPWriter").GetType(p_TypeName, true);
            return Activator.CreateInstance(l_Type, true);
        }

        /// <summary>The writer of a destination, or null (SPWriterFactory logs why).</summary>
        public static ISharepointWriter CreateWriter(CreateMailboxWriterParams p_Params)
        {
            // The cast throws if the factory does not implement ISPWriterFactory.
            return ((ISPWriterFactory)CreatePlugin("SPWriter.SPWriterFactory")).CreateInstance(p_Params);
        }

        /// <summary>
        /// The writer's sign-in and permission level (SPAuthenticateFactory): the writer needs Full Control or Manage Web.
        /// </summary>
        public static bool CheckAccount(string p_Site, string p_User, string p_Password, out string p_Reason)
        {
            IUserManagementFactory l_Factory = (IUserManagementFactory)CreatePlugin("SPWriter.SPAuthenticateFactory");
            IUserManagement.IUserManagement l_Auth = l_Factory.CreateInstance(new CreateUserManagementParams());
            UserInfoParams l_Info = new UserInfoParams();
            l_Info.SiteUrl = p_Site;
            l_Info.UserID = p_User;
            l_Info.UserPwd = p_Password;
            p_Reason = null;
            // Signing in is not enough: an empty user-info list means the account lacks the
            // permission level the writer needs.
            if (!l_Auth.AuthenticateUser(l_Info))
                p_Reason = "sign-in failed for " + p_User + " on " + p_Site;
            else if (l_Auth.getUserInfoList(l_Info).Count == 0)
                p_Reason = p_User + " has neither Full Control nor Manage Web on " + p_Site;
            return p_Reason == null;
        }
        #endregion

        #region Helpers
        private static string DefaultIdsFile(string p_Site)
        {
            // The site must be an absolute URL, or the Uri constructor throws. Host "h.x" with
            // path "/sites/a" gives "h.x/sites/a", then "h_x_sites_a", then
            // "migrated-h_x_sites_a.xml".
            Uri l_Uri = new Uri(p_Site);
            string l_Name = (l_Uri.Host + l_Uri.AbsolutePath).Trim('/');
            foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '/', ':', '.' }))
                l_Name = l_Name.Replace(c, '_');
            return "migrated-" + l_Name + ".xml";
        }

        /// <summary>The source site's regional date order and separator (the scanner gives a list them only as ScanType Full or Normal).</summary>
        private static void ReadDateFormat(string p_Site, string p_User, string p_Password, SiteMigration p_Migration)
        {
            // Any failure leaves SiteMigration's date format and separator as they were; the
            // migration still runs.
            try
            {
                ClientContext l_Context = Open(p_Site, p_User, p_Password);
                RegionalSettings l_Settings = l_Context.Web.RegionalSettings;
                // Only the two settings are requested, so the single ExecuteQuery fetches just
                // those.
                l_Context.Load(l_Settings, s => s.DateFormat, s => s.DateSeparator);
                l_Context.ExecuteQuery();
                p_Migration.SourceDateFormat = (SPDateTimeFormat)l_Settings.DateFormat;
                p_Migration.SourceDateSeparator = l_Settings.DateSeparator;
            }
            catch (Exception)
            {
            }
        }

        private static ClientContext Open(string p_Site, string p_User, string p_Password)
        {
            // SharePointOnlineCredentials takes a SecureString, so the password is copied into one
            // character by character.
            SecureString l_Password = new SecureString();
            foreach (char c in p_Password)
                l_Password.AppendChar(c);
            ClientContext l_Context = new ClientContext(p_Site);
            l_Context.Credentials = new SharePointOnlineCredentials(p_User, l_Password);
            return l_Context;
        }

        /// <summary>A destination library as the writer takes it: its root folder's id, tagged DocumentLibrary.</summary>
        private static SharepointList FindLibrary(string p_Site, string p_User, string p_Password, string p_Title)
        {
            try
            {
                ClientContext l_Context = Open(p_Site, p_User, p_Password);
                List l_List = l_Context.Web.Lists.GetByTitle(p_Title);
                l_Context.Load(l_List, l => l.RootFolder, l => l.BaseTemplate);
                l_Context.ExecuteQuery();
                // A list that is not a document library gives null. So does a missing title, whose
                // error surfaces at ExecuteQuery and is caught.
                if (l_List.BaseTemplate != (int)ListTemplateType.DocumentLibrary)
                    return null;
                SharepointList l_Library = new SharepointList();
                l_Library.ListTemplateType = SPTemplateType.DocumentLibrary;
                l_Library.m_Title = p_Title;
                l_Library.m_ListID = new SharepointListID();
                l_Library.m_ListID.m_SPlistUniqID = l_List.RootFolder.UniqueId.ToString();
                return l_Library;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
    }
}
