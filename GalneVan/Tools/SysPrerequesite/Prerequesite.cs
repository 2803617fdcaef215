/*
 * Checks the prerequisites that a Requisite object selects and shows the results in a grid. The
 * constructor builds the controls and then runs one of two checkPrerequisite overloads. Each
 * enabled probe stores its result in an m_is* field, and setImage then turns that field into a row
 * of m_prerequisiteDataTable. The table is bound to PrerequisteDataGridView, and checkStatus fills
 * the action panel for the first row and again for any clicked row. Some probes depend on earlier
 * ones: checkNLSXBE reads m_LotusNotesVer, and the Outlook profile check reads
 * m_isOutlookInstalled. The OK button may register Redemption through regsvr32 before the form
 * closes.
 */
#region

using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DSOFramer;
using log4net;
using log4net.Core;
using Microsoft.Win32;
using Domino;
using Redemption;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysTableLayout;
using GalneVan.Tools.SysTextBox;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace GalneVan.Tools.SysPrerequesite
{
    /// <summary>
    /// This class is used for checking the Prerequisites for Lotus Notes and Outlook processing
    /// </summary>
    public partial class Prerequesite : Form
    {
        #region Variables
        /// <summary>
        /// Class tag passed as the first argument of every LogError call in this form.
        /// </summary>
        private const string CLASS_NAME = "SysAlertMessage";
        /// <summary>
        /// Help-page address that checkStatus stores in ActionLinkLabel.Links[0].LinkData for both
        /// the "Lotus Notes" and "Lotus Notes Component" rows. ActionLinkLabel_LinkClicked opens
        /// it.
        /// </summary>
        private const string LotusNotesNotInstalled = "http://supportkb.example/index.php?_m=knowledgebase&_a=viewarticle&kbarticleid=3&nav=0,3";
        /// <summary>
        /// Stored by checkStatus as the link target for the "Outlook" and "Outlook Profile
        /// Configured" rows.
        /// </summary>
        private const string OutlookNotInstalled = "http://supportfaqs.example/outlook-not-installed-configured-properly.html";
        /// <summary>
        /// Stored by checkStatus as the link target for the "Outlook Component" row only.
        /// </summary>
        private const string OutlookComponentNotRegistered = "http://supportkb.example/index.php?_m=knowledgebase&_a=viewarticle&kbarticleid=30&nav=0,3";
        /// <summary>
        /// Supplies the flags that choose which checks run. RegisterRedemption also reads
        /// COMLibPath, CompanyName and ProductName from it.
        /// </summary>
        private Requisite m_RequisiteObj;
        /// <summary>
        /// Starts true and is set to false by setImage as soon as any check adds a failed row. No
        /// code in this form sets it back to true.
        /// </summary>
        internal bool m_isCreateFile = true;
        /// <summary>
        /// Holds the CurVer string read by isLotusNotesInstalled. checkNLSXBE switches on it to
        /// choose an interop assembly folder; null or an unknown value selects the Default folder.
        /// </summary>
        private string m_LotusNotesVer;
        private string m_NovellVer;


        //Platform Constants
        internal const UInt16 PROCESSOR_ARCHITECTURE_INTEL = 0;
        /// <summary>
        /// These architecture codes are compared in checkOSPlatform with
        /// SYSTEM_INFO.wProcessorArchitecture; any other code maps to Platform.Unknown.
        /// </summary>
        internal const UInt16 PROCESSOR_ARCHITECTURE_IA64 = 6;
        internal const UInt16 PROCESSOR_ARCHITECTURE_AMD64 = 9;
        internal const UInt16 PROCESSOR_ARCHITECTURE_UNKNOWN = 0xFFFF;

        private bool m_isAdobeReaderInstalled = false;
        private bool m_isLotusNotesInstalled = false;
        private bool m_isOutlookInstalled = false;
        private bool m_isNovellInstalled = false;
        /// <summary>
        /// Set by isFileSystemAccess: true only when test.txt could be created in the startup
        /// folder.
        /// </summary>
        private bool m_isAccessToFileSystem = false;
        /// <summary>
        /// Set by either isRedemptionRegistered overload. The OK handler reads it to decide whether
        /// to run RegisterRedemption.
        /// </summary>
        private bool m_isRedemptionRegistered = false;
        private bool m_isDSOFramerRegistered = false;
        private bool m_isNLSXBE = false;
        /// <summary>
        /// Written in two places: isOutlookConfigured (profile count greater than zero) and the
        /// second line of the helper process output in isRedemptionRegistered(bool).
        /// </summary>
        private bool m_isOutlookConfigured = false;
        bool m_is64BitOS = false;
        bool m_isFrameWork35 = false;
        /// <summary>
        /// isOffice2007orAboveVersionInstalled builds this value over several fallback steps. Each
        /// step runs only while the value is still false.
        /// </summary>
        bool m_isOfficeUpgrade = false;
        bool m_isAccessToGoogleApps = false;
        bool m_IsInternetConnection = false;
        /// <summary>
        /// Rebuilt on every checkPrerequisite call, with columns Component, Status, IsStatus and
        /// Reason. The grid handlers address these by index, so their order must not change.
        /// </summary>
        private DataTable m_prerequisiteDataTable = null;
        /// <summary>
        /// IntPtr.Size is 8 only in a 64-bit process. RegisterDSOFramer and RegisterRedemption use
        /// this to choose the SysWOW64 regsvr32, and GetOutlookBitFormat returns "x86" at once when
        /// it is false.
        /// </summary>
        private static bool m_Is64BitProcess
         = (IntPtr.Size == 8);
        /// <summary>
        /// Set to true by isRedemptionRegistered() when creating the COM object fails with a
        /// message that contains its CLSID.
        /// </summary>
        public bool m_isRegistered = false;
        /// <summary>
        /// Static, so every instance of this form writes through the same logger.
        /// </summary>
        static Logger.ExceptionLogger LogObj = new Logger.ExceptionLogger("Prerequesite");
        //sets when OK button is clicked
        public bool m_OkButtonClick = false;
        #endregion Variables



        #region Properties
        #endregion Properties

        /// <summary>
        /// Constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Prerequesite(Requisite ObjRequisite)
        {
            
            // Any exception during setup is logged and the constructor still returns a form.
            // checkPrerequisite catches its own errors, so this catch mainly covers
            // InitializeComponent.
            try
            {
                // Must run first, because checkPrerequisite writes to the grid and to the
                // action-panel labels that this call creates.
                InitializeComponent();
                InitializeControlLabelsFromResourceFile();
                // Fill docking replaces the designer's anchor-based layout inside the table cell.
                PrerequisteDataGridView.Dock = DockStyle.Fill;
                PrerequisteDataGridView.BorderStyle = BorderStyle.None;
                // Must be assigned before checkPrerequisite, which reads every flag from this
                // object.
                m_RequisiteObj = ObjRequisite;              
                checkPrerequisite();                          
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "Prerequesite()", ex);
            }
           
        }
        /// <summary>
        /// Constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Prerequesite(Requisite ObjRequisite,bool p_Is32BitProcess)
        {
            
            // Differs from the other constructor only in the overload it calls. That overload
            // skips the internet check and queries Redemption through a helper process.
            try
            {
                InitializeComponent();
                InitializeControlLabelsFromResourceFile();
                PrerequisteDataGridView.Dock = DockStyle.Fill;
                PrerequisteDataGridView.BorderStyle = BorderStyle.None;
                m_RequisiteObj = ObjRequisite;              
                // Passing the flag only selects the overload; the overload it calls does not read
                // the flag's value.
                checkPrerequisite(p_Is32BitProcess);                          
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "Prerequesite()", ex);
            }
           
        }
        #region reload Resource

        /// <summary>
        /// This function will initializes all the control Labels with values from the Resource File.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitializeControlLabelsFromResourceFile()
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "InitializeControlLabelsFromResourceFile", ex);
            }
        }


        #endregion reload Resource


        #region "Check Prerequisites"
        /// <summary>
        /// This functions checks the prerequisites
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkPrerequisite()
        {
            // The order of the blocks matters. The Lotus Notes block sets m_LotusNotesVer for the
            // later NLSXBE block, and the Outlook block sets m_isOutlookInstalled for the profile
            // block. Rows appear in the grid in this same order.
            try
            {
                // A fresh table on every call, so running the check again through
                // checkPrerequisite(Requisite) replaces the old rows instead of adding to them.
                m_prerequisiteDataTable = new DataTable();
                // Column 0 holds the row name. checkStatus switches on this exact string, so it
                // must match the names passed to setImage.
                m_prerequisiteDataTable.Columns.Add("Component", typeof(string));
                m_prerequisiteDataTable.Columns.Add("Status", typeof(Image));
                // Holds the text "TRUE" or "FALSE" for checkStatus, because the image in the
                // Status column cannot be tested directly.
                m_prerequisiteDataTable.Columns.Add("IsStatus", typeof(string));
                m_prerequisiteDataTable.Columns.Add("Reason", typeof(string));

                //Access To google Apps
                if (m_RequisiteObj.GoogleApps)
                {
                    // The probe returns its result and also sets the same field itself.
                    m_isAccessToGoogleApps = isAccessToGoogleApps();
                    setImage(m_isAccessToGoogleApps, "Access To Google Apps");
                }
                // Lotus Notes Installed
                if (m_RequisiteObj.LotusNotes)
                {
                    // Returns the version string; the installed flag is set as a side effect, so
                    // setImage reads the field after this call.
                    m_LotusNotesVer = isLotusNotesInstalled();
                    setImage(m_isLotusNotesInstalled, "Lotus Notes");
                }

                // Adobe Reader Installed
                if (m_RequisiteObj.AdobeReader)
                {
                    m_isAdobeReaderInstalled = isAdobeReaderInstalled();
                    setImage(m_isAdobeReaderInstalled, "Adobe Reader");
                }

                // MS Outlook Installed
                if (m_RequisiteObj.Outlook)
                {
                    // This result also limits the profile check further down and the registration
                    // done in sysButton_Ok_Click.
                    m_isOutlookInstalled = isOutlookInstalled();
                    setImage(m_isOutlookInstalled, "Outlook");
                }               


                //Component Register Or Not
                if (m_RequisiteObj.Redemption)
                {                    
                    // Returns nothing; its result reaches setImage only through
                    // m_isRedemptionRegistered.
                    isRedemptionRegistered();
                    setImage(m_isRedemptionRegistered, "Outlook Component");
                }

                // Adds no grid row. If the control cannot be created, isDsoFramerRegistered tries
                // to register it silently.
                if (m_RequisiteObj.DsoFramer)
                {
                    isDsoFramerRegistered();
                }               

                //NLSXBE or not
                if (m_RequisiteObj.NLSXBE)
                {
                    // Depends on m_LotusNotesVer. If the LotusNotes flag is off, the version is
                    // null and the Default interop assembly is used.
                    checkNLSXBE();
                    setImage(m_isNLSXBE, "Lotus Notes Component");
                }
                //Outlook Configured
                if (m_RequisiteObj.OutlookConfigured)
                {
                    // Profiles are queried only when Outlook was detected. Otherwise the field
                    // keeps its earlier value (false on the first run), and the row shows a cross.
                    if(m_isOutlookInstalled)
                        isOutlookConfigured();
                    setImage(m_isOutlookConfigured, "Outlook Profile Configured");
                }

                // Novell Installed
                if (m_RequisiteObj.Novell)
                {
                    // The returned version is stored, but the row reflects m_isNovellInstalled.
                    m_NovellVer = isNovellInstalled();
                    setImage(m_isNovellInstalled, "Novell Installed");
                }
                //Internet Connection Available or Not
                if (m_RequisiteObj.InternetConnection)
                {
                    m_IsInternetConnection = IsAccessToInternetConnection();
                    setImage(m_IsInternetConnection, "Internet Connection");
                }
                // Access To File System
                if (m_RequisiteObj.AccessToFileSystem)
                {
                    isFileSystemAccess();
                    setImage(m_isAccessToFileSystem, "Access To File System");
                }
                //Check Framework
                if (m_RequisiteObj.FrameWork35)
                {
                    isFramework35();
                    setImage(m_isFrameWork35, ".Net Framework 3.5");
                }

                if (m_RequisiteObj.OfficeUpgrade)
                {
                    isOffice2007orAboveVersionInstalled();
                    setImage(m_isOfficeUpgrade, "Microsoft Office 2007 or Above Version");
                }
                #region DataTable Style
                // Binding makes the grid generate one column for each table column, in table
                // order, which is what the index-based lookups below and in the click handlers
                // rely on.
                PrerequisteDataGridView.DataSource = m_prerequisiteDataTable;
                // Column 2 is IsStatus. It is hidden because it only carries the text flag that
                // checkStatus reads.
                PrerequisteDataGridView.Columns[2].Visible = false;
                PrerequisteDataGridView.Columns["Reason"].HeaderText = "";
                // The Status column is sized to its tick or cross images, and the other columns
                // fill the remaining width.
                this.PrerequisteDataGridView.Columns["Status"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // Column 3 is Reason, so the "(Click for Details)" text is hidden as well.
                PrerequisteDataGridView.Columns[3].Visible = false;
                // The first row's result fills the action panel before any click. For example, if
                // the first row is "Lotus Notes" with "FALSE", the panel shows the not-installed
                // message and the link. If no check is enabled, there is no row 0, the indexer
                // throws, and the catch below logs it.
                string Status = PrerequisteDataGridView[2, 0].Value.ToString();
                string requisiteName = PrerequisteDataGridView[0, 0].Value.ToString();
                checkStatus(Status, requisiteName);
                #endregion
            }
            catch (Exception e)
            {
                // Only the exception message is logged here, not the exception object.
                LogObj.LogError(CLASS_NAME, "checkPrerequisite", e.Message);
            }
        }


        /// <summary>
        /// Function to Checks Whether the system can access Internet or not
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsAccessToInternetConnection()
        {
           
            // Reachability means only that GetResponse returned without throwing. DNS failures,
            // timeouts and HTTP error statuses all raise exceptions and give false.
            m_IsInternetConnection = false;
            try
            {
                System.Net.WebRequest webRequest = System.Net.WebRequest.Create("http://" + (System.Configuration.ConfigurationManager.AppSettings["connectivityCheckHost"] ?? "mail.google.com"));
                System.Net.WebResponse webResponse = webRequest.GetResponse();
                m_IsInternetConnection = true;

            }
            catch (Exception )
            {
                m_IsInternetConnection = false;
            }
            // The result is both stored in the field and returned, and the caller assigns it to
            // the same field again.
            return m_IsInternetConnection;
        }
        /// <summary>
        /// This functions checks the prerequisites
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkPrerequisite(bool p_Is32BitProcess)
        {
            // Matches the parameterless overload except that it has no internet check and it
            // checks Redemption out of process.
            try
            {
                m_prerequisiteDataTable = new DataTable();
                m_prerequisiteDataTable.Columns.Add("Component", typeof(string));
                m_prerequisiteDataTable.Columns.Add("Status", typeof(Image));
                m_prerequisiteDataTable.Columns.Add("IsStatus", typeof(string));
                m_prerequisiteDataTable.Columns.Add("Reason", typeof(string));

                //Access To google Apps
                if (m_RequisiteObj.GoogleApps)
                {
                    m_isAccessToGoogleApps = isAccessToGoogleApps();
                    setImage(m_isAccessToGoogleApps, "Access To Google Apps");
                }
                // Lotus Notes Installed
                if (m_RequisiteObj.LotusNotes)
                {
                    m_LotusNotesVer = isLotusNotesInstalled();
                    setImage(m_isLotusNotesInstalled, "Lotus Notes");
                }

                // Adobe Reader Installed
                if (m_RequisiteObj.AdobeReader)
                {
                    m_isAdobeReaderInstalled = isAdobeReaderInstalled();
                    setImage(m_isAdobeReaderInstalled, "Adobe Reader");
                }

                // MS Outlook Installed
                if (m_RequisiteObj.Outlook)
                {
                    m_isOutlookInstalled = isOutlookInstalled();
                    setImage(m_isOutlookInstalled, "Outlook");
                }
               

                //Component Register Or Not
                if (m_RequisiteObj.Redemption)
                {
                    // Besides setting m_isRedemptionRegistered, the helper run also sets
                    // m_isOutlookConfigured from its second output line.
                    isRedemptionRegistered(p_Is32BitProcess);
                    setImage(m_isRedemptionRegistered, "Outlook Component");
                }
               
                if (m_RequisiteObj.DsoFramer)
                {
                    isDsoFramerRegistered();
                }
            
               

                //NLSXBE or not
                if (m_RequisiteObj.NLSXBE)
                {
                    checkNLSXBE();
                    setImage(m_isNLSXBE, "Lotus Notes Component");
                }
                //Outlook Configured
                if (m_RequisiteObj.OutlookConfigured)
                {
                    // When Outlook is installed, the in-process profile check overwrites what the
                    // helper reported. When Outlook is not installed, the helper's value is the
                    // one shown.
                    if (m_isOutlookInstalled)
                        isOutlookConfigured();
                    setImage(m_isOutlookConfigured, "Outlook Profile Configured");
                }

                // Novell Installed
                if (m_RequisiteObj.Novell)
                {
                    m_NovellVer = isNovellInstalled();
                    setImage(m_isNovellInstalled, "Novell Installed");
                }
                
                // Access To File System
                if (m_RequisiteObj.AccessToFileSystem)
                {
                    isFileSystemAccess();
                    setImage(m_isAccessToFileSystem, "Access To File System");
                }
            

                //Check Framework
                if (m_RequisiteObj.FrameWork35)
                {
                    isFramework35();
                    setImage(m_isFrameWork35, ".Net Framework 3.5");
                }

                // This is the last check, so the Office row is always the bottom row when it is
                // present.
                if (m_RequisiteObj.OfficeUpgrade)
                {
                    isOffice2007orAboveVersionInstalled();
                    setImage(m_isOfficeUpgrade, "Microsoft Office 2007 or Above Version");
                }

                #region DataTable Style

                PrerequisteDataGridView.DataSource = m_prerequisiteDataTable;
                PrerequisteDataGridView.Columns[2].Visible = false;
                PrerequisteDataGridView.Columns["Reason"].HeaderText = "";
                this.PrerequisteDataGridView.Columns["Status"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                PrerequisteDataGridView.Columns[3].Visible = false;
                string Status = PrerequisteDataGridView[2, 0].Value.ToString();
                string requisiteName = PrerequisteDataGridView[0, 0].Value.ToString();
                checkStatus(Status, requisiteName);
                #endregion
            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "checkPrerequisite", e.Message);
            }
        }
       
        /// <summary>
        /// Checks whether the machine can access Google Apps
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool isAccessToGoogleApps()
        {
            
            // Sends the same request as IsAccessToInternetConnection, but as a separate request.
            // The two rows can therefore differ if connectivity changes between them.
            m_isAccessToGoogleApps = false;
            try
            {
                System.Net.WebRequest webRequest = System.Net.WebRequest.Create("http://" + (System.Configuration.ConfigurationManager.AppSettings["connectivityCheckHost"] ?? "mail.google.com"));
                System.Net.WebResponse webResponse = webRequest.GetResponse();
                m_isAccessToGoogleApps = true;

            }
            catch (Exception )
            {
                // Returns directly; the field already holds false from the reset at the top of the
                // method.
                return false;
            }
            return m_isAccessToGoogleApps;

        }

        /// <summary>
        /// Checks whether adobe reader is installed on the System
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool isAdobeReaderInstalled()
        {
            // Looks for an "Acrobat Reader" subkey under HKLM\Software\Adobe. HKCU is searched
            // only when the HKLM Adobe key itself is missing. So if HKLM has an Adobe key without
            // that subkey, the result is false and HKCU is not checked.
            bool isAdobe = false;

            try
            {

                // If the Software key cannot be opened, the chained OpenSubKey call throws, and
                // the catch turns that into false.
                RegistryKey adobeKey = Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Adobe");

                if (adobeKey != null)
                {
                    RegistryKey acrobatReaderKey = adobeKey.OpenSubKey("Acrobat Reader");
                    if (acrobatReaderKey != null)
                        isAdobe = true;
                }
                else
                {
                    adobeKey = Registry.CurrentUser.OpenSubKey("Software").OpenSubKey("Adobe");
                    if (adobeKey != null)
                    {
                        RegistryKey acrobatReaderKey = adobeKey.OpenSubKey("Acrobat Reader");
                        if (acrobatReaderKey != null)
                            isAdobe = true;
                    }
				
					else
                        isAdobe = false;
                }
            }
            catch (Exception )
            {
                isAdobe = false;
            }
            return isAdobe;
        }


        /// <summary>
        /// This function is used to set a row status to true or false
        /// </summary>
        /// <param name="status"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkStatus(string status, string requisiteName)
        {
            // Fills the action panel for one row, using its name (column 0) and its text status
            // (column 2). It is called once after binding and again from both cell-click handlers.
            try
            {
                // The link text is cleared first, so a link from the previously selected row does
                // not stay visible for rows whose case does not set new text.
                ActionLinkLabel.Text = "";
                // The comparison ignores case. Any value other than "FALSE" takes the success
                // branch.
                if (status.ToUpper() == "FALSE")
                {
                    sysActionPanel.Visible = true;
                    ActionTopPanel.Visible = true;
                    // The case labels must match the RowName strings passed to setImage. Names
                    // without a case, such as "Novell Installed" or the Office row, leave
                    // ActionLabel showing the previous row's text.
                    switch (requisiteName)
                    {
                        case "Lotus Notes":
                            ActionLabel.Text = "Lotus Notes is not installed on the System.";
                            lblregisterLink.Visible = false;
                            ActionLinkLabel.Visible=true;
                            ActionLinkLabel.Text = "Click Here for More Details";
                            // ActionLinkLabel_LinkClicked later reads this LinkData as the address
                            // to open.
                            ActionLinkLabel.Links[0].LinkData = LotusNotesNotInstalled;
                            break;
                        case "Outlook":
                            ActionLabel.Text = "MS Outlook is not installed on the System, please install MS Outlook.";
                            ActionLinkLabel.Visible = true;
                            ActionLinkLabel.Text = "Click Here for More Details";
                            ActionLinkLabel.Links[0].LinkData = OutlookNotInstalled;
                            lblregisterLink.Visible = false;
                            break;                        
                        case "Lotus Notes Component":
                            ActionLabel.Text = "Lotus Notes Component is not Registered, please register NLSXBE.dll.";
                            ActionLinkLabel.Visible = true;
                            ActionLinkLabel.Text = "Click Here for More Details";
                            ActionLinkLabel.Links[0].LinkData = LotusNotesNotInstalled;
                            lblregisterLink.Visible = false;
                             break;
                        case "Outlook Component":
                            ActionLabel.Text = "Outlook Component is not Registered, please register Redemption.dll.";
                            // Only the failed "Outlook Component" row shows lblregisterLink, whose
                            // click runs RegisterRedemption. The designer places it at the same
                            // position as ActionLinkLabel.
                            lblregisterLink.Text = "Click Here to Register the Component.";
                            lblregisterLink.Visible = true;
                            ActionLinkLabel.Visible = true;
                            ActionLinkLabel.Text = "Click Here for More Details";
                              ActionLinkLabel.Links[0].LinkData = OutlookComponentNotRegistered;
                            break;
                        case "DSOFramer":
                            break;
                        case "Outlook Profile Configured":
                            ActionLabel.Text = "Outlook is not configured, please create an Outlook Profile.";
                            ActionLinkLabel.Visible = true;
                            ActionLinkLabel.Text = "Click Here for More Details";
                            ActionLinkLabel.Links[0].LinkData = OutlookNotInstalled;
                            lblregisterLink.Visible = false;
                            break;
                        // Rows without a help link hide both links, so only ActionLabel explains
                        // the failure.
                        case "Access To File System":
                            ActionLabel.Text = "Access to File System is denied.";
                            ActionLinkLabel.Visible = false;
                            lblregisterLink.Visible = false;
                            break;
                        case "32 Bit Operating SysTem":
                            ActionLabel.Text = "Operating System Type is 64 Bit.";
                            ActionLinkLabel.Visible = false;
                            lblregisterLink.Visible = false;
                              break;
                        case ".Net Framework 3.5":
                            ActionLabel.Text = ".Net Framework 3.5 is not installed on the machine.";
                            ActionLinkLabel.Visible = false;
                            lblregisterLink.Visible = false;
                            break;
                        case "Adobe Reader":
                            ActionLabel.Text = "Adobe Reader is not installed on the machine.";
                            ActionLinkLabel.Visible = false;
                            lblregisterLink.Visible = false;
                            break;
                        case "Access To Google Apps":
                            ActionLabel.Text = "Access to Google Apps account is denied.";
                            ActionLinkLabel.Visible = false;
                            lblregisterLink.Visible = false;
                            break;
                        case "Internet Connection":
                            ActionLabel.Text = "Internet connection is not available.";
                            ActionLinkLabel.Visible = false;
                            lblregisterLink.Visible = false;
                            break;
                    }
                }
                else
                {
                    // The action panel is shown for passing rows too, with a confirmation message
                    // in place of the failure text.
                    sysActionPanel.Visible = true;
                    ActionTopPanel.Visible = true;
                    switch (requisiteName)
                    {
                        case "Lotus Notes":
                            ActionLabel.Text = "Lotus Notes installed on the System.";
                            lblregisterLink.Visible = false;
                            ActionLinkLabel.Text = "Click Here for More Details";
                            ActionLinkLabel.Visible = false;
                            ActionLinkLabel.Links[0].LinkData = LotusNotesNotInstalled;
                            break;
                        case "Outlook":
                            ActionLabel.Text = "MS Outlook is installed on the System." ;
                            ActionLinkLabel.Text = "Click Here for More Details";
                            ActionLinkLabel.Visible = false;
                            ActionLinkLabel.Links[0].LinkData = OutlookNotInstalled;
                            lblregisterLink.Visible = false;
                            break;                       
                        case "Lotus Notes Component":
                            ActionLabel.Text = "Lotus Notes is installed on the System.";
                            ActionLinkLabel.Text = "Click Here for More Details";
                            ActionLinkLabel.Links[0].LinkData = LotusNotesNotInstalled;
                            ActionLinkLabel.Visible = false;
                            lblregisterLink.Visible = false;
                            break;
                        case "Outlook Component":
                            ActionLabel.Text = "Outlook Component is installed on the System.";
                            lblregisterLink.Text = "Click Here to Register the Component.";
                            lblregisterLink.Visible = false;
                            ActionLinkLabel.Text = "Click Here for More Details";
                            ActionLinkLabel.Links[0].LinkData = OutlookComponentNotRegistered;
                            ActionLinkLabel.Visible = false;
                            break;
                        case "DSOFramer":
                            break;
                        case "Outlook Profile Configured":
                            ActionLabel.Text = "Outlook is configured" ;
                            ActionLinkLabel.Text = "Click Here for More Details";
                            ActionLinkLabel.Links[0].LinkData = OutlookNotInstalled;
                            ActionLinkLabel.Visible = false;
                            lblregisterLink.Visible = false;
                            break;
                        // ActionLinkLabel visibility is left unchanged in this case, so it keeps
                        // its previous state while its text is empty from the reset above.
                        case "Access To File System":
                            ActionLabel.Text = "Access to File System.";
                            lblregisterLink.Visible = false;
                            break;
                        case "32 Bit Operating SysTem":
                            ActionLabel.Text = "Operating System Type is 64 Bit.";
                            lblregisterLink.Visible = false;
                            break;
                        case ".Net Framework 3.5":
                            ActionLabel.Text = ".Net Framework 3.5 is installed on the machine.";
                            lblregisterLink.Visible = false;
                            break;
                        case "Adobe Reader":
                            ActionLabel.Text = "Adobe Reader is installed on the machine.";
                            lblregisterLink.Visible = false;
                            break;
                        case "Access To Google Apps":
                            ActionLabel.Text = "Access to Google Apps account.";
                            lblregisterLink.Visible = false;
                            break;
                        case "Internet Connection":
                            ActionLabel.Text = "Internet connection is available.";
                            ActionLinkLabel.Visible = false;
                            lblregisterLink.Visible = false;
                            break;
                    }
                }
                
            }
            catch (Exception e)
            {
                // Failures while setting labels or links are logged and leave the panel partly
                // updated.
                LogObj.LogError(CLASS_NAME, "checkStatus", e.Message);
            }
        }
        /// <summary>
        /// This function checks for the version of Office
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void isOffice2007orAboveVersionInstalled()
        {
            // Tries several ways to find Word and stops at the first success. The steps are: the
            // App Paths Winword.exe path from HKCU and then HKLM, checked by file version; then
            // the default value of Office\12.0\Word or Office\14.0\Word; and finally, on a 64-bit
            // OS, checkMsOffice's query of the 64-bit registry view.
            try
            {
                string strKeyName;
                string wordPath;
                string word2007;
                RegistryKey hKey;

                strKeyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Winword.exe";

                wordPath = null;
                // hKey begins as a root key and is reassigned to the opened subkey, or to null
                // when the subkey does not exist.
                hKey = Microsoft.Win32.Registry.CurrentUser;
                try
                {
                    hKey = hKey.OpenSubKey(strKeyName, false);
                    if (hKey != null)
                    {
                        // This reads the key's unnamed default value. If that value is absent,
                        // ToString throws, the error is logged, and wordPath stays null so the
                        // HKLM lookup runs.
                        wordPath = hKey.GetValue(string.Empty).ToString();
                        
                    }
                }
                catch (Exception ex)
                {
                    LogObj.LogError(CLASS_NAME, "isOffice2007orAboveVersionInstalled", ex.Message);
                }
                // Not found for the current user so trying the local machine
                hKey = Microsoft.Win32.Registry.LocalMachine;
                // HKLM is consulted only when HKCU gave no path. hKey is reset to the root above
                // either way, so the later Close always acts on a valid reference.
                if (string.IsNullOrEmpty(wordPath))
                {
                    try
                    {
                        hKey = hKey.OpenSubKey(strKeyName, false);
                        if (hKey != null)
                        {
                            wordPath = hKey.GetValue(string.Empty).ToString();
                           
                        }
                    }
                    catch (Exception ex)
                    {
                        LogObj.LogError(CLASS_NAME, "isOffice2007orAboveVersionInstalled", ex.Message);
                        m_isOfficeUpgrade = false;
                    }
                }

                try
                {
                    // File.Exists returns false for a null path, so a failed lookup ends in the
                    // else branch instead of throwing.
                    if (File.Exists(wordPath))
                    {
                        System.Diagnostics.FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(wordPath);
                        // Compares the executable's major file version with 12, the same number as
                        // the Office\12.0 key checked next. A major version of 11 gives false and
                        // moves on to the registry fallbacks; 12 or 14 gives true.
                        if (fileVersion.FileMajorPart >= 12)
                            m_isOfficeUpgrade = true;
                        else
                            m_isOfficeUpgrade = false;
                    }
                    else
                    {
                        m_isOfficeUpgrade = false;
                    }
                
                }
                catch (Exception ex)
                {
                    LogObj.LogError(CLASS_NAME, "isOffice2007orAboveVersionInstalled", ex.Message);
                }

                if (m_isOfficeUpgrade == false)
                {
                    // Runs only if the file-version test did not succeed.
                    strKeyName = "SOFTWARE\\Microsoft\\Office\\12.0\\Word";
                    hKey = Microsoft.Win32.Registry.LocalMachine;

                    try
                    {
                        hKey = hKey.OpenSubKey(strKeyName, false);
                        if (hKey != null)
                        {
                            wordPath = hKey.GetValue(string.Empty).ToString();
                            if (File.Exists(wordPath))
                                m_isOfficeUpgrade = true;
                            else
                                m_isOfficeUpgrade = false;
                        }
                        else
                        {
                            // if there is no office installed in this key then check for next verson  key
                            if (hKey != null)
                                hKey.Close();
                            // The 14.0 key is tried only when the 12.0 key is absent. If the 12.0
                            // key exists but its path is not on disk, the result is false without
                            // looking at 14.0.
                            hKey = Microsoft.Win32.Registry.LocalMachine;
                            strKeyName = "SOFTWARE\\Microsoft\\Office\\14.0\\Word";
                            hKey = hKey.OpenSubKey(strKeyName);
                            if (hKey != null)
                            {
                                wordPath = hKey.GetValue(string.Empty).ToString();
                                if (File.Exists(wordPath))
                                    m_isOfficeUpgrade = true;
                                else
                                    m_isOfficeUpgrade = false;
                            }
                            else
                            {
                                m_isOfficeUpgrade = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogObj.LogError(CLASS_NAME, "isOffice2007orAboveVersionInstalled", ex.Message);
                        m_isOfficeUpgrade = false;
                    }
                }
                if (m_isOfficeUpgrade == false)
                {
                    // checkOSPlatform returns an enum name such as "X64". It returns null only
                    // when it failed, in which case Equals throws and the outer catch logs it,
                    // leaving the flag false.
                    string bit = checkOSPlatform();

                    // The 64-bit registry view is queried only on 64-bit architectures. On X86 or
                    // Unknown, the flag stays false.
                    if (bit.Equals("X64") || bit.Equals("IA64"))
                        if (checkMsOffice() == true)
                            m_isOfficeUpgrade = true;
                        else
                            m_isOfficeUpgrade = false;
                    else
                        m_isOfficeUpgrade = false;
                }

                // Closes whichever key hKey refers to last, whether that is a subkey or a root
                // key.
                if (hKey != null)
                    hKey.Close();
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "isOffice2007orAboveVersionInstalled", ex.Message);
            }
        }
        /// <summary>
        /// This function checks for registry for office
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool checkMsOffice()
        {
            // Calls RegOpenKeyEx directly so it can pass WOW64_64Key. This lets a 32-bit process
            // see the 64-bit registry view, which Registry.LocalMachine would redirect. A return
            // of 0 means the key was opened.
            bool isOfficeKeyAvailable = false;
            // Receives the handle from RegOpenKeyEx; -1 only marks that nothing has been opened
            // yet.
            int hKey = -1;

            try
            {

                //registry value for Ms word
                string strKeyName = "SOFTWARE\\Microsoft\\Office\\12.0\\Word";
                // The access mask is QueryValue | WOW64_64Key = 0x00000001 | 0x00000100 =
                // 0x00000101. The hive value 0x80000002 is the predefined HKEY_LOCAL_MACHINE
                // handle.
                uint resultkey = RegOpenKeyEx((UIntPtr)(uint)RegHive.HKEY_LOCAL_MACHINE, strKeyName, 0, (int)(RegSAM.QueryValue | RegSAM.WOW64_64Key), out hKey);

                // A nonzero result (key absent or access denied) leads to the 14.0 key; if 12.0
                // opens, the check succeeds at once.
                if (resultkey != 0)
                {
                    //registry value for Ms word
                    strKeyName = "SOFTWARE\\Microsoft\\Office\\14.0\\Word";
                    resultkey = RegOpenKeyEx((UIntPtr)(uint)RegHive.HKEY_LOCAL_MACHINE, strKeyName, 0, (int)(RegSAM.QueryValue | RegSAM.WOW64_64Key), out hKey);
                    if (resultkey == 0)
                        isOfficeKeyAvailable = true;
                    else
                        isOfficeKeyAvailable = false;
                }
                else
                {
					
                    isOfficeKeyAvailable = true;

                }
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "checkMsOffice", ex.Message);
            }
            return isOfficeKeyAvailable;
        }
        /// <summary>
        /// This function checks for the platform
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string checkOSPlatform()
        {
            // Returns the name of a Platform member, or null if an exception occurred before one
            // was chosen.
            string platform = null;
            try
            {
                // Windows 5.1 and later provide GetNativeSystemInfo, which reports the real
                // processor architecture even to a 32-bit process under WOW64. Older versions fall
                // back to GetSystemInfo. For example, version 6.1 has Major 6 > 5 and uses the
                // native call.
                SYSTEM_INFO sysInfo = new SYSTEM_INFO();
                // detect operating system type.
                if (Environment.OSVersion.Version.Major > 5
                    || (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor >= 1)) {
                    GetNativeSystemInfo(ref sysInfo);
                } else {
                    GetSystemInfo(ref sysInfo);
                }

                try
                {
                    // translate to platform enum
                    switch (sysInfo.wProcessorArchitecture)
                    {
                        // Architecture code 6 maps to "IA64", 9 to "X64", 0 to "X86", and every
                        // other code to "Unknown".
                        case PROCESSOR_ARCHITECTURE_IA64:
                            platform = Platform.IA64.ToString();
                            break;
                        case PROCESSOR_ARCHITECTURE_AMD64:
                            platform = Platform.X64.ToString();
                            break;
                        case PROCESSOR_ARCHITECTURE_INTEL:
                            platform = Platform.X86.ToString();
                            break;
                        default:
                            platform = Platform.Unknown.ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    LogObj.LogError(CLASS_NAME, "checkOSPlatform", ex.Message);

                }
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "checkOSPlatform", ex.Message);

            }
            return platform;
        }
        /// <summary>
        /// This function checks is framework3.5 is installed
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void isFramework35()
        {
            // Lists the subkey names under HKLM NDP and succeeds on the first name that contains
            // "3.5", for example "v3.5". A missing NDP key makes GetSubKeyNames throw on null, and
            // the catch sets false.
            try
            {
                string keyPath = "Software\\Microsoft\\NET Framework Setup\\NDP";
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyPath);
                string[] dotNetversion = rk.GetSubKeyNames();
                foreach (string Keysname in dotNetversion)
                {
                    if (Keysname.Contains("3.5"))
                    {
                        m_isFrameWork35 = true;
                        return;
                    }
                }
                m_isFrameWork35 = false;
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "isFramework35", ex.Message);
                m_isFrameWork35 = false;
            }


        }

        /// <summary>
        /// Function to Check whether Novell is Installed or Not
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string isNovellInstalled()
        {

            // A registered Novell.Application ProgID counts as installed; otherwise the HKLM
            // Software\Novell key must exist. The returned version is null on every path, so the
            // caller learns the result only through m_isNovellInstalled.
            string version = null;

            try
            {

                Type TNovell = Type.GetTypeFromProgID("Novell.Application", false);
                if (TNovell == null)
                {
                    RegistryKey novellKey = null;

                    novellKey = Registry.LocalMachine.OpenSubKey("Software\\Novell", false);
                    if (novellKey != null)
                    {
                        m_isNovellInstalled = true;
                        return version;
                    }
                    m_isNovellInstalled = false;

                }
                else
                    m_isNovellInstalled = true;
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "isNovellInstalled", ex.Message);
                m_isNovellInstalled = false;
            }

            return version;
        }
        /// <summary>
        /// This function checks whether the Outlook is installed or Not.. 
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool isOutlookInstalled()
        {
            try
            {
                // The false argument makes GetTypeFromProgID return null instead of throwing when
                // the ProgID is not registered.
                Type TOutlook = Type.GetTypeFromProgID("Outlook.Application", false);
                if (TOutlook == null)
                {
                    RegistryKey OutlookKey = null;
                    try
                    {
                        // Fallback: finds the highest numeric subkey under HKCU Office and tries a
                        // version-specific ProgID with that number.
                        OutlookKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office", false);
                        if (OutlookKey != null)
                        {
                            double nMaxVersion = 0;
                            double nTempValue = 0;
                            string[] strSubKeys = OutlookKey.GetSubKeyNames();
                            for (int i = 0; i < strSubKeys.Length; i++)
                            {
                                nTempValue = 0;
                                try
                                {
                                    // Parsing uses en-US number format, so names such as "12.0"
                                    // parse on any locale. Non-numeric names such as "Common"
                                    // throw, stay at 0, and are skipped.
                                    nTempValue = Convert.ToDouble(strSubKeys[i],
                                    CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
                                }
                                catch { }
                                if (nTempValue > nMaxVersion)
                                    nMaxVersion = nTempValue;
                            }
                            OutlookKey.Close();

                            // For example, subkeys "12.0", "14.0" and "Common" give nMaxVersion
                            // 14, whose ToString is "14", so the ProgID tried is
                            // "Outlook.Application.14". On a comma-decimal locale, a value such as
                            // 12.5 prints as "12,5", which the Replace turns into "12.5".
                            if (nMaxVersion != 0)
                                TOutlook = Type.GetTypeFromProgID("Outlook.Application."
                                + nMaxVersion.ToString().Replace(",", "."), false);
                        }
                    }
                    catch
                    {
                        if (OutlookKey != null)
                            OutlookKey.Close();
                    }
                }
                // True if either the version-independent ProgID or the versioned ProgID resolved
                // to a type.
                return TOutlook != null;
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "isOutlookInstalled", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This function checks wether the File can be created or not
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void isFileSystemAccess()
        {
            // Write access means File.Create succeeded on test.txt in the startup folder. An
            // existing file is truncated, and the file remains after the check. A read-only folder
            // raises an exception and gives false.
            FileStream createFileStream = null;
            string filePath;
            lock (this)
            {
                filePath = Path.Combine(Application.StartupPath, "test.txt");
                try
                {
                    createFileStream = File.Create(filePath);
                    createFileStream.Close();
                    m_isAccessToFileSystem = true;

                }
                catch (Exception ex)
                {
                    LogObj.LogError(CLASS_NAME, "isFileSystemAccess", ex.Message);

                    m_isAccessToFileSystem = false;
                }

            }
        }

        /// <summary>
        /// This function is used to check whether the Lotus notes is installed on the System or not
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string isLotusNotesInstalled()
        {
            // The CurVer key under HKCR Lotus.NotesSession names the current versioned ProgID.
            // checkNLSXBE matches that string against values such as "Lotus.NotesSession.7.0".
            const string KEY = @"Lotus.NotesSession\CurVer";
            string version = null;
            try
            {
                RegistryKey lotusKey = Registry.ClassesRoot.OpenSubKey(KEY);
                // If the key is missing, the method returns null early and m_isLotusNotesInstalled
                // keeps its previous value (false on the first run).
                if (lotusKey == null)
                {
                    return version;
                }
                else
                {
                    // Only the data of the first value returned is used; the loop breaks after one
                    // iteration. If the key has no values, the version stays null but the
                    // component still counts as installed.
                    string[] val = lotusKey.GetValueNames();
                    foreach (string strvel in val)
                    {
                        version = lotusKey.GetValue(strvel).ToString();
                        break;
                    }
                }

                m_isLotusNotesInstalled = true;
            }
            catch (Exception)
            {
                m_isLotusNotesInstalled = false;
            }

            return version;
        }
        /// <summary>
        /// This function checks whether nlsxbe.dll is registored on the machine or not
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkNLSXBE()
        {

            try
            {
                Assembly dominoAssemblyObject = null;
                // Selects the interop assembly under BaseDirectory\Assembly matching the version
                // from CurVer. A null or unmatched version uses the Default folder.
                switch (m_LotusNotesVer)
                {
                    case "Lotus.NotesSession.6.5":
                        dominoAssemblyObject = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                           "Assembly\\6.5\\Interop.Domino.dll"));
                        break;
                    case "Lotus.NotesSession.6.53":
                        dominoAssemblyObject = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                           "Assembly\\6.53\\Interop.Domino.dll"));
                        break;
                    case "Lotus.NotesSession.7.0":
                        dominoAssemblyObject = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                           "Assembly\\7.0\\Interop.Domino.dll"));
                        break;
                    default :
                        dominoAssemblyObject = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                           "Assembly\\Default\\Interop.Domino.dll"));
                        break;
                
                }
                
               

                // Looks up the NotesSessionClass type by name in the loaded assembly. If it is not
                // found, the type stays null, CreateInstance throws, and the catch handles it.
                Type[] typesDomino = dominoAssemblyObject.GetTypes();
                Type NotesSessionType = null;
                foreach (Type type in typesDomino)
                {
                    if (type.Name == "NotesSessionClass")
                    {
                        NotesSessionType = type;
                        break;
                    }
                }
                NotesSession NotesSessionClass = (NotesSession)Activator.CreateInstance(NotesSessionType);
                // Success requires both creating the COM object and initializing a session, so a
                // registered but unusable component still fails here.
                NotesSessionClass.Initialize(null);
                m_isNLSXBE = true;
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "checkNLSXBE", ex.Message);
                // Only an exception whose message contains this CLSID sets false. Any other
                // failure leaves m_isNLSXBE at whatever value it already had.
                if (ex.Message.Contains("29131539-2EED-1069-BF5D-00DD011186B7"))
                    m_isNLSXBE = false;
            }
        }
        /// <summary>
        /// Function to Check whether Redemption is registered or not
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void isRedemptionRegistered()
        {
            RDOSession RedemptionSessionClass = null;
            try
            {
                // GetTypeFromCLSID returns a type even for an unregistered class, so the real test
                // is CreateInstance. A failure there has the CLSID in its message, which is what
                // the catch below checks for.
                RedemptionSessionClass = (RDOSession)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("29AB7A12-B531-450E-8F7A-EA94C2F3C05F")));
                m_isRedemptionRegistered = true;
            }
            catch (Exception ex)
            {
                // Failures whose message lacks the CLSID change neither flag.
                if (ex.Message.Contains("29AB7A12-B531-450E-8F7A-EA94C2F3C05F"))
                {
                    m_isRedemptionRegistered = false;
                    m_isRegistered = true;
                }
            }
            finally
            {
                if (RedemptionSessionClass != null)
                {
                    // Releases the runtime callable wrapper at once, so the COM object is not kept
                    // alive until garbage collection.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(RedemptionSessionClass);
                    RedemptionSessionClass = null;
                }
            }
        }

        /// <summary>
        /// Function to Check whether Redemption is registered or not
        /// The check runs in a separate helper process
        /// </summary>
        /// <param name="p_Is32BitProcess"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void isRedemptionRegistered(bool p_Is32BitProcess)
        {
            // Runs SysCheckPrerequisite.exe from the startup folder. The first line it prints is
            // the Redemption result and the second is the Outlook profile result. If the
            // executable is missing, proc.Start throws and the error is logged.
            try
            {
                //check redemption in the helper process
                string executablePath = Path.Combine(Application.StartupPath, "SysCheckPrerequisite.exe");
                using (Process proc = new Process())
                {
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    proc.StartInfo.FileName = executablePath;
                    proc.Start();
                    if (File.Exists(executablePath))
                    {
                        // Output is read to the end before WaitForExit. A full output pipe could
                        // otherwise block the child while this thread waits for it to exit.
                        string strOuptut = proc.StandardOutput.ReadToEnd();

                        proc.WaitForExit();
                        // For example, output "True\r\nFalse\r\n" splits into "True\r", "False\r"
                        // and "". Lowercasing and trimming '\r' gives "true" and "false", so
                        // Redemption counts as registered and the profile as not configured.
                        string[] strOutputValues = strOuptut.Split('\n');

                        if (strOutputValues != null && strOutputValues.Length > 0)
                        {

                            string val1 = strOutputValues[0].ToLower();
                            if (val1.Trim('\r') == "true")
                            {
                                m_isRedemptionRegistered = true;
                            }
                            else
                                m_isRedemptionRegistered = false;
                            // If the helper printed only one line, this index throws. The first
                            // flag is already set, m_isOutlookConfigured stays unchanged, and the
                            // catch logs the error.
                            string val2 = strOutputValues[1].ToLower();
                            if (val2.Trim('\r') == "true")
                            {
                                m_isOutlookConfigured = true;
                            }
                            else
                                m_isOutlookConfigured = false;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "isRedemptionRegistered", e.Message);
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// Function to Check whether DsoFramer is registered or not
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void isDsoFramerRegistered()
        {
            // Adds no grid row. Success sets m_isDSOFramerRegistered; a failure to create the
            // control triggers a silent registration attempt that tries creating it again.
            FramerControlClass DsoFramerSessionClass = null;
            try
            {
                DsoFramerSessionClass = new FramerControlClass();
                m_isDSOFramerRegistered = true;
            }
            catch (Exception)
            {
                RegisterDSOFramer();
            }
            finally
            {
                if (DsoFramerSessionClass != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(DsoFramerSessionClass);
                    DsoFramerSessionClass = null;
                }
            }
        }

        /// <summary>
        /// Function to Check whether the Outlook Profile is Configured or Not
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void isOutlookConfigured()
        {

            // Counts Outlook as configured when a Redemption session reports at least one profile.
            // Any failure, including an unregistered Redemption, results in false.
            RDOSession RedemptionSessionClass = null;
            try
            {

                RedemptionSessionClass = (RDOSession)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("29AB7A12-B531-450E-8F7A-EA94C2F3C05F")));
                Redemption.RDOProfiles profiles = RedemptionSessionClass.Profiles;
                if (profiles.Count > 0)
                {
                    m_isOutlookConfigured = true;
                }
                else
                {
                    m_isOutlookConfigured = false;
                }


            }
            catch (Exception e)
            {
                LogObj.LogError(CLASS_NAME, "isOutlookConfigured", e.StackTrace + e.Message);
                m_isOutlookConfigured = false;
            }
            finally
            {
                if (RedemptionSessionClass != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(RedemptionSessionClass);
                    RedemptionSessionClass = null;
                }
            }
        }

        #endregion "Check Prerequisites"

        #region "Set Images to the Cells"
        /// <summary>
        /// This function is used to set the image based on the result of the
        /// function
        /// </summary>
        /// <param name="value"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setImage(bool value, string RowName)
        {
            // Adds one row per check: the name, a tick or cross bitmap, the text "TRUE" or
            // "FALSE", and, on failure only, the hidden Reason text.
            try
            {
                DataRow objdatarow = m_prerequisiteDataTable.NewRow();
                objdatarow[0] = RowName;
                if (value)
                {
                    // Image 0 is the designer's tick.ico and image 1 is cross (1).ico. Each row
                    // gets its own Bitmap copy of the ImageList image.
                    Image imagTick = imageList1.Images[0];
                    Bitmap bitmaptick = new Bitmap(imagTick);
                    objdatarow[1] = bitmaptick;
                    objdatarow[2] = "TRUE";
                }
                else
                {
                    Image cross = imageList1.Images[1];
                    Bitmap crossBitmap = new Bitmap(cross);
                    objdatarow[1] = crossBitmap;
                    objdatarow[2] = "FALSE";
                    objdatarow[3] = "(Click for Details)";
                    // A single failed check clears m_isCreateFile for the rest of this form's
                    // lifetime.
                    m_isCreateFile = false;
                }
                // Any exception while building the row is swallowed, so that check produces no row
                // and nothing is logged.
                m_prerequisiteDataTable.Rows.Add(objdatarow);
            }
            catch (Exception )
            {
            }
        }

		#endregion
		
         #region "Sys Button"        
        /// <summary>
        /// OK Button_Click Event
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void sysButton_Ok_Click(object sender, EventArgs e)
        {
            // Registration runs only when the Redemption check was requested, Outlook was
            // detected, and Redemption was not found registered. Close is in finally, so the form
            // closes even when registration throws.
            try
            {
                // Public flag that records that the form was dismissed with OK.
                m_OkButtonClick = true;

                if (m_RequisiteObj.Redemption)
                {
                    if(m_isOutlookInstalled && !m_isRedemptionRegistered)
                    {
                        RegisterRedemption();
                    }
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "sysButton_Ok_Click", ex);
            }
            finally
            {
                try
                {
                    this.Close();
                }
                catch (Exception) { }
            }
        }		
        #endregion "Sys Button"

        #region events
        #region PrerequisteDataGridView events

        /// <summary>
        /// This event handles the cell column click event for the PrerequisteDataGridView
        /// For checking the prerequisites and also for clicking the product link.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrerequisteDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored. A click on cell content raises both
            // CellClick and CellContentClick, so checkStatus runs twice with the same arguments
            // and gives the same result.
            if (e.RowIndex > -1)
            {
                string Status = PrerequisteDataGridView[2, e.RowIndex].Value.ToString();
                string requisiteName = PrerequisteDataGridView[0, e.RowIndex].Value.ToString();
                checkStatus(Status, requisiteName);
            }
        }

        #endregion PrerequisteDataGridView events
        #region supportlink Events
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void supportLink_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts iexplore with the link text as its argument. If that fails, Process.Start on
            // the text itself hands the address to the shell's default handler.
            try
            {
                Process browserProcess = new Process();
                browserProcess.StartInfo.FileName = "iexplore";
                browserProcess.StartInfo.Arguments = supportLink.Text;
                browserProcess.Start();
            }
            catch (Exception)
            {
                try
                {
                    Process.Start(supportLink.Text);
                }
                catch (Exception)
                { }
            }          
        }
        #endregion

        #region lblregisterLink Events
        /// <summary>
        /// RegisterRedemption catches its own errors, so this handler's catch applies only to
        /// anything it lets through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblregisterLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                RegisterRedemption();                
            }
            catch (Exception) { }
        }
        #endregion
        #region SysCheckPrerequisite registration calls
        /// <summary>
        /// This function is used to Register the dsoframer.ocx into the System registery.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RegisterDSOFramer()
        {
            // Runs regsvr32 with /s on dsoframer.ocx from the startup folder. It then tries to
            // create the control again, and only when that succeeds is m_isDSOFramerRegistered
            // set. The regsvr32 exit code is not read.
            try
            {
                string regFilePath = null;
                string filePath = Environment.SystemDirectory;
                regFilePath = Path.Combine(Application.StartupPath, "dsoframer.ocx");

                string pass_Param = "/s \"" + regFilePath + "\"";

                // In a 64-bit process the SysWOW64 copy of regsvr32 is used. For example, a system
                // directory of C:\Windows\System32 becomes C:\Windows, and then
                // C:\Windows\SysWOW64\regsvr32.exe.
                if (m_Is64BitProcess)
                {
                    filePath = Path.GetDirectoryName(filePath);
                    filePath = filePath + Path.DirectorySeparatorChar + "SysWOW64" + Path.DirectorySeparatorChar + "regsvr32.exe";
                }
                else
                    filePath = filePath + Path.DirectorySeparatorChar + "regsvr32.exe";
                Process proc = new Process();
                proc.StartInfo.FileName = filePath;
                proc.StartInfo.Arguments = pass_Param;
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;

                proc.StartInfo.RedirectStandardOutput = true;
                proc.Start();
                proc.WaitForExit();
                proc.Close();
                FramerControlClass DsoFramerSessionClass = new FramerControlClass();
                m_isDSOFramerRegistered = true;
                DsoFramerSessionClass = null;


            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "RegisterDSOFramer", ex);
            }
        }


        /// <summary>
        /// This function is used to find the bit type for Outlook("x86","x64")
        /// </summary>
        /// <returns>The function will be returning either "x86" or "x64" </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetOutlookBitFormat()
        {
            // Returns "x86" at once in a 32-bit process. Otherwise it reads the Bitness value from
            // the Office 14.0 Outlook key, then from 15.0. It returns "x86" when neither key has
            // the value or when reading fails.
            string retBitFormat = null;
            try
            {
                if (!m_Is64BitProcess)
                    return "x86";

                string keyName = @"SOFTWARE\Microsoft\Office\14.0\Outlook";
                RegistryKey outlookkey = Registry.LocalMachine.OpenSubKey(keyName, false);
                string[] val;
                if (outlookkey != null)
                {
                    val = outlookkey.GetValueNames();
                    if (val != null && val.Contains("Bitness"))
                    {
                        // The cast requires a string value. Any other registry type throws, the
                        // error is logged, and the method returns "x86".
                        retBitFormat = (string)outlookkey.GetValue("Bitness");
                    }
                }

                if (string.IsNullOrEmpty(retBitFormat))
                {
                    keyName = @"SOFTWARE\Microsoft\Office\15.0\Outlook";
                    outlookkey = Registry.LocalMachine.OpenSubKey(keyName, false);
                    if (outlookkey != null)
                    {
                        val = outlookkey.GetValueNames();
                        if (val != null && val.Contains("Bitness"))
                        {
                            retBitFormat = (string)outlookkey.GetValue("Bitness");
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "GetOutlookBitFormat", ex);
            }

            return string.IsNullOrEmpty(retBitFormat) ? "x86" : retBitFormat;
        }
        /// <summary>
        /// This function is used to Register the Redemption.dll into the System registery.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RegisterRedemption()
        {
            // Registers Redemption.dll from COMLibPath when that is set, or from the startup
            // folder otherwise. The DLL is copied in first if it is not there, and regsvr32 runs
            // silently. Exit code 0 shows a success alert; any other code is logged.
            try
            {
                string regFilePath = null;
                string filePath = Environment.SystemDirectory;
                // The target folder is created before the copy, because File.Copy does not create
                // directories.
                if (!string.IsNullOrEmpty(m_RequisiteObj.COMLibPath) && !Directory.Exists(m_RequisiteObj.COMLibPath))
                {
                    Directory.CreateDirectory(m_RequisiteObj.COMLibPath);
                }
                if (string.IsNullOrEmpty(m_RequisiteObj.COMLibPath))
                    regFilePath = Path.Combine(Application.StartupPath, "Redemption.dll");
                else
                    regFilePath = Path.Combine(m_RequisiteObj.COMLibPath, "Redemption.dll");

                if (!File.Exists(regFilePath))
                {
                    File.Copy(Application.StartupPath + @"\Redemption.dll", regFilePath, true);
                }

                string pass_Param = "/s \"" + regFilePath + "\"";

                // The SysWOW64 regsvr32 is used only when this process is 64-bit and Outlook
                // reports x86 (case-insensitive). A 64-bit process with Bitness "x64", or any
                // 32-bit process, uses the system-directory regsvr32.
                if (m_Is64BitProcess && GetOutlookBitFormat().Equals("x86", System.StringComparison.OrdinalIgnoreCase))
                {                    
                    filePath = Path.GetDirectoryName(filePath);
                    filePath = filePath + Path.DirectorySeparatorChar + "SysWOW64" + Path.DirectorySeparatorChar + "regsvr32.exe";
                 }
                else
                {
                    filePath = filePath + Path.DirectorySeparatorChar + "regsvr32.exe";
                }
                Process proc = new Process();
                proc.StartInfo.FileName = filePath;               
                proc.StartInfo.Arguments = pass_Param;
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;
               
                proc.StartInfo.RedirectStandardOutput = true;
                proc.Start();
                proc.WaitForExit();
                // The exit code must be read before Close, because Close releases the process
                // handle and ExitCode is then no longer available.
                int exitCode = proc.ExitCode;
                proc.Close();
                if (exitCode == 0)
                    SysUtil.ShowAlert(m_RequisiteObj.CompanyName, m_RequisiteObj.ProductName, "Redemption API registered successfully.", Choice.OK, IconType.INFORMATION);
                else
                    LogObj.LogError(CLASS_NAME, "RegisterRedemption", "regsvr32 exited with code " + exitCode);
                
            }
            catch (Exception ex)
            {
                LogObj.LogError(CLASS_NAME, "RegisterRedemption", ex);
            }
        }

        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ActionLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process browserProcess = new Process();
                browserProcess.StartInfo.FileName = "iexplore";
                // LinkData was set by checkStatus for the currently selected row. If that row had
                // no link, LinkData is null, ToString throws, and the catch logs it.
                browserProcess.StartInfo.Arguments = ActionLinkLabel.Links[0].LinkData.ToString();
                browserProcess.Start();
            }
            catch (Exception Ex)
            {
                LogObj.LogError(CLASS_NAME, "ActionLinkLabel_LinkClicked", Ex.Message);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrerequisteDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same handling as CellContentClick, so a click anywhere in a data row, not just on
            // its content, updates the action panel.
            if (e.RowIndex > -1)
            {
                string Status = PrerequisteDataGridView[2, e.RowIndex].Value.ToString();
                string requisiteName = PrerequisteDataGridView[0, e.RowIndex].Value.ToString();
                checkStatus(Status, requisiteName);



            }
        }
        #endregion events

        #region Public Functions

        /// <summary>
        /// function to Check the prerequisites
        /// </summary>
        /// <param name="objRequisite"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void checkPrerequisite(Requisite objRequisite)
        {
            // Replaces the selection of checks and runs the parameterless overload again. That
            // rebuilds the table, but field values from an earlier run remain unless a probe
            // overwrites them. Any exception is swallowed without logging.
            try
            {
                m_RequisiteObj = objRequisite;
                checkPrerequisite();

            }
            catch (Exception)
            { }
        }

        #endregion
    }
}
