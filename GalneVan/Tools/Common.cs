using System;
using System.Windows.Forms;

using System.Net.Sockets;

namespace GalneVan.Tools
{
    /// <summary>
    /// This class holds the prerequisites values.
    /// </summary>
    internal class Common
    {
        #region Constants
        /// <summary>
        /// This value is used to check the presence of Microsoft Outlook.
        /// </summary>
        internal const string PrerequisiteOutlook = "Outlook";
        /// <summary>
        /// This value is used to check the presence of Lotus Notes.
        /// </summary>
        internal const string PrerequisiteLotusNotes = "Lotus Notes";
        /// <summary>
        /// This value is used to check accessibility to Google mail servers.
        /// </summary>
        internal const string PrerequisiteGoogleApps = "Access To Google Apps";
        /// <summary>
        /// This value is used to check whether the user machine has active internet connection.
        /// </summary>
        internal const string PrerequisiteInternetConnection = "Internet Connection";
        /// <summary>
        /// This value is used to check the presence of Adobe Reader.
        /// </summary>
        internal const string PrerequisiteAdobeReader = "Adobe Reader";
        /// <summary>
        /// This value is used to check the presence of outlook component.
        /// </summary>
        internal const string PrerequisiteOutlookComponent = "Outlook Component";
        /// <summary>
        /// This value is used to check the presence of Lotus Notes component.
        /// </summary>
        internal const string PrerequisiteLotusNotesComponent = "Lotus Notes Component";
        /// <summary>
        /// This value is used to check whether the user has Outlook profile configuration.
        /// </summary>
        internal const string PrerequisiteOutlookConfigured = "Outlook Profile Configured";
        /// <summary>
        /// This value is used to check the presence of novell client.
        /// </summary>
        internal const string PrerequisiteNovellInstalled = "Novell Installed";
        /// <summary>
        /// This value is used to check accessibility to file system.
        /// </summary>
        internal const string PrerequisiteAccessToFS = "Access To File System";
        /// <summary>
        /// This value is used to check whether the user has 32 bit operating system machine.
        /// </summary>
        internal const string PrerequisiteOSType = "32 Bit Operating SysTem";
        /// <summary>
        /// This value is used to check the presence of .Net Framework 3.5.
        /// </summary>
        internal const string PrerequisiteNetFramworkType = ".Net Framework 3.5";
        /// <summary>
        /// This value is used to check the presence of Microsoft Office 2007 or above.
        /// </summary>
        internal const string PrerequisiteOfficeUpGrade = "Microsoft Office 2007 or Above Version";
        /// <summary>
        /// This value names the DSOFramer prerequisite, following the pattern of the other
        /// constants in this class. Being a const string, its text is copied into each piece of
        /// code that uses it when that code is compiled, so editing the text changes every place
        /// that shows it or compares against it. Any code built separately against an older copy
        /// keeps the old text until rebuilt.
        /// </summary>
        internal const string PrerequisiteDSOFramer = "DSOFramer";
        #endregion
    }
}
