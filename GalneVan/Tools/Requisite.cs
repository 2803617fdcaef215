namespace GalneVan.Tools
{
    /// <summary>
    /// The prerequisites to check (SysUtil.CheckPrerequisite): each flag set adds its check and its row.
    /// </summary>
    public class Requisite
    {
        /// <summary>
        /// Flags default to false, so a check runs only when the caller sets its flag.
        /// </summary>
        public bool GoogleApps;
        public bool LotusNotes;
        public bool AdobeReader;
        public bool Outlook;
        public bool Redemption;
        public bool DsoFramer;
        public bool NLSXBE;
        public bool OutlookConfigured;
        public bool Novell;
        public bool InternetConnection;
        public bool AccessToFileSystem;
        public bool FrameWork35;
        public bool OfficeUpgrade;

        //Folder Redemption.dll is copied to before it is registered
        public string COMLibPath;

        //Caption of the alerts the check shows
        public string CompanyName;
        public string ProductName;
    }
}
