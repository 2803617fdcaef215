using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using ISPReader;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SharepointScanner;
using TORTEZA.SysMessagingItems.Sharepoint;

namespace MailExaminer
{
    /// <summary>
    /// The SharepointScanner jobs: sign-in and permission level (SPAuthenticator), scanning a site (SharepointFactory, SPScanner.Scan/Resume/Stop)
    /// and browsing it (GetSubSiteItem, GetListItems, GetSubFolders); every scanner event is printed.
    /// </summary>
    public static class ScanCommands
    {
        #region Variables
        private const string ClassName = "ScanCommands";
        /// <summary>The key the host creates the SharePoint reader with.</summary>
        private const string ReaderKey = "a091c2a7-dc86-4a00-a02d-f1591b11bcf4";

        internal const string Usage = @"  login <site> <user> <password>        SPAuthenticator: signed in or not, and the permission level
  scan <site> <user> <password> [options]   SPScanner.Scan (Ctrl+C: Stop); prints every event and m_LastErrorCode
      --type Scanning|ItemDisplay|Item|Contact|Full|Normal|Adhoc (Scanning)   --mode InMemory|FastScanMode|Protection (InMemory)
      --versions [--version-from N]  --permissions  --no-subsites --no-libraries --no-lists --no-pages
      --from DATE --to DATE --date created|modified   --select ID[:item,item...] (list or folder; repeatable)
      --extensions ext,ext   --resume (Resume instead of Scan)
  browse <site> <user> <password> --subsite URL | --list ID | --folder ID   GetSubSiteItem | GetListItems+GetSubFolders";
        #endregion

        #region login
        /// <summary>
        /// Positional arguments are site, user and password, and extra ones are ignored. Returns 0
        /// when signed in, 1 on too few arguments and 2 when sign-in is refused.
        /// </summary>
        public static int Login(string[] p_args)
        {
            if (p_args.Length < 3)
            {
                Console.WriteLine(Usage);
                return 1;
            }
            // The result is not used here. The licence check runs before the sign-in, just as
            // CreateScanner runs it before creating the scanner.
            LicenceCommands.IsDemoVersion();
            UserInfoParams l_user = new UserInfoParams { SiteUrl = p_args[0], UserID = p_args[1], UserPwd = p_args[2] };
            IUserManagement.IUserManagement l_auth = new SPAuthenticateFactory().CreateInstance(new CreateUserManagementParams());
            if (!l_auth.AuthenticateUser(l_user))
            {
                Console.WriteLine("sign-in refused for " + l_user.UserID + " at " + l_user.SiteUrl);
                return 2;
            }
            Console.WriteLine("signed in as " + l_user.UserID + " at " + l_user.SiteUrl);
            List<IUserManagement.User> l_levels = l_auth.getUserInfoList(l_user);
            // An empty list still counts as a successful sign-in, and the exit code stays 0.
            if (l_levels.Count == 0)
                Console.WriteLine("permission level: neither FULLMask nor ManageWeb");
            foreach (IUserManagement.User l_level in l_levels)
                Console.WriteLine("permission level: " + l_level.UserPermissionName + " (" + l_level.UserEmailID + ")");
            return 0;
        }
        #endregion

        #region scan
        /// <summary>
        /// Returns 0 only when m_LastErrorCode is ScanningCompleted, 2 for any other code, and 1 on
        /// too few arguments or an unknown option. Defaults are ScanType.Scanning and
        /// Mode.InMemory.
        /// </summary>
        public static int Scan(string[] p_args)
        {
            if (p_args.Length < 3)
            {
                Console.WriteLine(Usage);
                return 1;
            }
            SPDownloadParam l_params = new SPDownloadParam { ScanType = ScanType.Scanning, ScanMode = Mode.InMemory };
            bool l_resume = false;
            // Options start after the three positional arguments. An option that takes a value
            // consumes the next argument through i++. When that option is last on the line, its
            // value is null.
            for (int i = 3; i < p_args.Length; i++)
            {
                string l_value = i + 1 < p_args.Length ? p_args[i + 1] : null;
                switch (p_args[i])
                {
                    // Enum names are parsed case-insensitively, so "full" and "Full" both give
                    // ScanType.Full.
                    case "--type": l_params.ScanType = (ScanType)Enum.Parse(typeof(ScanType), l_value, true); i++; break;
                    case "--mode": l_params.ScanMode = (Mode)Enum.Parse(typeof(Mode), l_value, true); i++; break;
                    case "--versions": l_params.ReadVersions = true; break;
                    case "--version-from": l_params.VersionNumbers = l_value; i++; break;
                    case "--permissions": l_params.ReadPermissions = true; break;
                    case "--no-subsites": l_params.ReadSubSites = false; break;
                    case "--no-libraries": l_params.ReadDocLib = false; break;
                    case "--no-lists": l_params.ReadList = false; break;
                    case "--no-pages": l_params.ReadWebPages = false; break;
                    case "--from": l_params.FromFilterDate = l_value; i++; break;
                    case "--to": l_params.ToFilterDate = l_value; i++; break;
                    case "--date":
                        // Any value other than "created" selects the modification date.
                        l_params.DateFilterType = (int)(l_value == "created" ? FilterDateType.CreationDateTime : FilterDateType.ModificationDateTime); i++; break;
                    case "--select": Select(l_params, l_value); i++; break;
                    // Each extension loses dots and spaces at both ends and is lower-cased, so "
                    // .PDF" becomes "pdf".
                    case "--extensions": l_params.IncludeFileIdList = l_value.Split(',').Select(e => e.Trim('.', ' ').ToLowerInvariant()).ToList(); i++; break;
                    case "--resume": l_resume = true; break;
                    default:
                        Console.WriteLine("unknown option " + p_args[i]);
                        Console.WriteLine(Usage);
                        return 1;
                }
            }
            // A --from or --to given without --date filters on the modification date. An explicit
            // --date is kept as given.
            if (l_params.DateFilterType == (int)FilterDateType.None && (!string.IsNullOrEmpty(l_params.FromFilterDate) || !string.IsNullOrEmpty(l_params.ToFilterDate)))
                l_params.DateFilterType = (int)FilterDateType.ModificationDateTime;

            SPScanner l_scanner = CreateScanner(p_args[0], p_args[1], p_args[2]);
            // Setting e.Cancel keeps the process alive, so Stop can end the scan and the final
            // error code still gets printed and returned.
            ConsoleCancelEventHandler l_stop = (sender, e) =>
            {
                e.Cancel = true;
                Console.WriteLine("stopping...");
                l_scanner.Stop(false);
            };
            Console.CancelKeyPress += l_stop;
            try
            {
                if (l_resume)
                    l_scanner.Resume(l_params);
                else
                    l_scanner.Scan(l_params);
            }
            finally
            {
                // Removed in finally, so a Ctrl+C after the scan ends the process as usual.
                Console.CancelKeyPress -= l_stop;
            }
            Console.WriteLine("m_LastErrorCode: " + l_scanner.m_LastErrorCode);
            return l_scanner.m_LastErrorCode == LastErrorCode.ScanningCompleted ? 0 : 2;
        }

        /// <summary>--select ID[:item,item]: a list or folder to read, all of it or the items named.</summary>
        private static void Select(SPDownloadParam p_Params, string p_Value)
        {
            // Created on the first --select, and each later --select adds to the same dictionary.
            if (p_Params.SelectedFoldersCollection == null)
                p_Params.SelectedFoldersCollection = new ConcurrentDictionary<string, SysFolderSelectionInfo>();
            p_Params.IsIncludeFolders = true;
            // Only the first colon splits, so "L1:a,b" selects items "a" and "b" of "L1", and item
            // names may contain further colons. Repeating an ID replaces its earlier selection.
            string[] l_parts = p_Value.Split(new[] { ':' }, 2);
            SysFolderSelectionInfo l_selection = new SysFolderSelectionInfo { IsAllItems = l_parts.Length == 1 };
            if (l_parts.Length == 2)
                l_selection.SelectedItemsList = new ConcurrentBag<string>(l_parts[1].Split(','));
            p_Params.SelectedFoldersCollection[l_parts[0]] = l_selection;
        }
        #endregion

        #region browse
        /// <summary>
        /// Needs site, user, password, a mode and its value. Returns 0 once the calls have been
        /// made and 1 on bad arguments.
        /// </summary>
        public static int Browse(string[] p_args)
        {
            if (p_args.Length < 5)
            {
                Console.WriteLine(Usage);
                return 1;
            }
            // The trailing slash is removed so the site URL is given the same way in every field
            // set below.
            string l_site = p_args[0].TrimEnd('/');
            SPScanner l_scanner = CreateScanner(l_site, p_args[1], p_args[2]);
            switch (p_args[3])
            {
                case "--subsite":
                    l_scanner.GetSubSiteItem(new SysSharepointSite { m_UrlPath = p_args[4].TrimEnd('/') });
                    break;
                case "--list":
                case "--folder":
                    // --list is passed as a DocumentLibrary, and --folder as
                    // NewDocumentLibraryTemplate, which is printed as "Folder". The site URL fills
                    // the website, parent and path fields.
                    SharepointList l_list = new SharepointList
                    {
                        ListTemplateType = p_args[3] == "--list" ? SPTemplateType.DocumentLibrary : SPTemplateType.NewDocumentLibraryTemplate,
                        m_ListID = new SharepointListID { m_SPlistUniqID = p_args[4] },
                        m_WebsiteUrl = l_site,
                        m_ParentUrl = l_site,
                        m_UrlPath = l_site
                    };
                    Console.WriteLine("-- files (GetListItems)");
                    l_scanner.GetListItems(l_list);
                    Console.WriteLine("-- sub-folders (GetSubFolders)");
                    l_scanner.GetSubFolders(l_list);
                    break;
                default:
                    Console.WriteLine(Usage);
                    return 1;
            }
            return 0;
        }
        #endregion

        #region Scanner and its events
        /// <summary>Creates the scanner as a host does: through SharepointFactory with the reader key, after the licence check.</summary>
        internal static SPScanner CreateScanner(string p_Site, string p_User, string p_Password)
        {
            CreateParam l_create = new CreateParam
            {
                m_strSourcePath = p_Site,
                UserName = p_User,
                m_strPassword = p_Password,
                m_IsDemoVersion = LicenceCommands.IsDemoVersion()
            };
            // The cast requires the factory to return an SPScanner; any other type throws
            // InvalidCastException.
            SPScanner l_scanner = (SPScanner)new SharepointFactory().CreateInstance(l_create, ReaderKey);
            l_scanner.eSharepointSite += p_Site1 => Print("site", p_Site1.m_Title + " " + p_Site1.m_UrlPath + (p_Site1.m_IsMainSite ? " (main)" : " parent=" + p_Site1.m_ParentUrl)
                + " id=" + p_Site1.m_SiteID.m_UniqSiteid + " template=" + p_Site1.m_Webtemplate);
            l_scanner.eSharepointList += p_List => Print("list", Template(p_List.ListTemplateType) + " " + p_List.m_Title + " " + p_List.m_UrlPath + " id=" + p_List.m_ListID.m_SPlistUniqID
                + " items=" + p_List.m_ItemCount + Permissions(p_List.m_Permissions));
            l_scanner.eSharepointItem += p_Item => Print("item", Item(p_Item));
            l_scanner.eItemVersion += p_Item => Print("version", Item(p_Item));
            l_scanner.eItemChunk += p_Chunk => Print("chunk", p_Chunk.m_FileName + (p_Chunk.m_IsVersionData ? " version " + p_Chunk.m_VersionID : "") + " #" + p_Chunk.m_ChunkIndex
                + " offsets " + p_Chunk.m_StartOffset + "-" + p_Chunk.m_EndOffset + " bytes=" + (p_Chunk.m_Data == null ? 0 : p_Chunk.m_Data.Length) + " of " + p_Chunk.m_DocSize + (p_Chunk.m_IsEOF ? " eof" : ""));
            // The temp file must still exist when the event fires, because its length is read from
            // disk at that point.
            l_scanner.eAttchment += p_Attachment => Print("attachment", p_Attachment.m_FileName + " of " + p_Attachment.m_parentItemUrl + " url=" + p_Attachment.m_AttchmentURL
                + (p_Attachment.m_AttachData != null ? " bytes=" + p_Attachment.m_AttachData.Length : "")
                + (p_Attachment.m_tempFilePath != null ? " temp=" + p_Attachment.m_tempFilePath + " bytes=" + new System.IO.FileInfo(p_Attachment.m_tempFilePath).Length : ""));
            l_scanner.eReadFail += p_Info => Print("read-failure", p_Info.m_SourceUrl + " template=" + p_Info.m_TemplateType + " id=" + Id(p_Info.m_SrcID));
            l_scanner.ePercentage += (p_ListID, p_Percent) => Print("percent", p_ListID.m_SPlistUniqID + " " + p_Percent + "%");
            // Always answers with a null table, so no migrated IDs are supplied from here.
            l_scanner.eGetMigratedIdsForList += (out DataTable p_Table, string p_ListID) => { p_Table = null; };
            return l_scanner;
        }

        private static void Print(string p_Event, string p_Text)
        {
            // The event name is padded to 12 columns, so "percent" gets five trailing spaces and
            // the texts line up.
            Console.WriteLine(p_Event.PadRight(12) + " " + p_Text);
        }

        private static string Item(SharePointItem p_Item)
        {
            // The "s" format with the invariant culture gives the same sortable timestamp on any
            // machine.
            string l_text = Template(p_Item.m_TemplateType) + " " + p_Item.m_DisplayName + " " + p_Item.m_UrlPath + " id=" + p_Item.m_ListItemID.m_SpItemUniqID
                + " size=" + p_Item.m_Length + " created=" + p_Item.m_CreatedDT.ToString("s", CultureInfo.InvariantCulture)
                + " modified=" + p_Item.m_ModifiedDate.ToString("s", CultureInfo.InvariantCulture);
            if (p_Item.m_Version != null) l_text += " version=" + p_Item.m_Version.m_VersionLabel + (p_Item.m_Version.m_IsCurrentVersion ? " (current)" : "");
            if (p_Item.m_IsPreviouslyMigrated) l_text += " previously-migrated";
            if (p_Item.m_TempFilepath != null) l_text += " temp=" + p_Item.m_TempFilepath;
            // Only view fields are printed, ordered ordinally by internal name, so the output is
            // identical from run to run.
            if (p_Item.m_FieldValues != null)
                l_text += " fields:" + string.Concat(p_Item.m_FieldValues.Values.Where(f => f.m_IsViewField).OrderBy(f => f.m_InternalName, StringComparer.Ordinal)
                    .Select(f => " " + f.m_InternalName + "(" + f.m_FieldType + ")=" + f.m_value));
            if (p_Item.m_Attachments != null) l_text += " attachments=" + p_Item.m_Attachments.Count;
            return l_text + Permissions(p_Item.m_Permissions);
        }

        private static string Permissions(ConcurrentBag<SPRoleDefinations> p_Permissions)
        {
            if (p_Permissions == null) return "";
            // ConcurrentBag enumeration order is not fixed, so entries are sorted by group name,
            // with null treated as empty. A null member list prints as {}.
            return " permissions:" + string.Concat(p_Permissions.OrderBy(p => p.m_SpGroupName ?? "", StringComparer.Ordinal).Select(p => " "
                + (p.m_Isgroup ? "group " + p.m_SpGroupName : "user") + "[" + string.Join(",", p.m_Roles.Select(r => r.m_Name)) + "]{"
                + string.Join(",", (p.m_Members ?? new List<SPMember>()).Select(m => m.m_EmailID)) + "}"));
        }

        /// <summary>The SharePoint name of a template (the writer's aliases share its value).</summary>
        private static string Template(SPTemplateType p_Template)
        {
            // The names are spelled out because ToString on a value shared by several aliases may
            // return any of them.
            switch (p_Template)
            {
                case SPTemplateType.DocumentLibrary: return "DocumentLibrary";
                case SPTemplateType.GenericList: return "GenericList";
                case SPTemplateType.NewDocumentLibraryTemplate: return "Folder";
                default: return p_Template.ToString();
            }
        }

        private static string Id(object p_ID)
        {
            if (p_ID is SharepointItemID) return ((SharepointItemID)p_ID).m_SpItemUniqID;
            if (p_ID is SharepointListID) return ((SharepointListID)p_ID).m_SPlistUniqID;
            // Covers every other ID type; Convert.ToString turns null into an empty string.
            return Convert.ToString(p_ID);
        }
        #endregion
    }
}
