using System;
using System.Collections.Generic;

namespace TORTEZA.Writer.SysWriterCommon
{
    /// <summary>
    /// Where the items come from (SPToSP, ArchiveMigration, DbIncremental) or what to do with a document
    /// that the destination already holds (CopyAsNewVersion, Overwrite, KeepBoth); the writer compares one value.
    /// </summary>
    [Serializable]
    public enum MigrationOption
    {
        SPToSP,
        ArchiveMigration,
        DbIncremental,
        CopyAsNewVersion,
        Overwrite,
        KeepBoth
    }

    /// <summary>What a host hands to a writer's factory: the destination, the account and the options.</summary>
    [Serializable]
    public class CreateMailboxWriterParams
    {
        public string UserId;
        public string Password;
        public string SiteUrl;
        public bool IsPermission;
        public bool IsVerions;
        public bool IsIncremental;
        public bool IsResume;
        /// <summary>Source user e-mail or group title to destination user or group.</summary>
        public Dictionary<string, string> UserMappingList;
        public Dictionary<string, string> permissionMapping;
        /// <summary>Table name to its kind; the kind "List" names the migrated-ids table.</summary>
        public Dictionary<string, string> DBTableEntries;
        /// <summary>A SharepointList (a library or list of the destination) or a SysSharepointSite.</summary>
        public object DestinationFolder;
        public MigrationOption MigrateOption;

        public CreateMailboxWriterParams() { }
    }
}
