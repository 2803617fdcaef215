/*
 * Fills a borderless alert form from an AlertParams and reports which button the user pressed.
 * Callers construct the form, which builds its controls, then call SetFeilds to set the caption,
 * message, optional link, visible buttons and icon before showing it. Each button handler stores
 * its DialogResult and then disposes the form. Exceptions in construction, setup and button
 * handlers are written to one shared logger instead of being rethrown.
 */
using System;
using System.Windows.Forms;
using Logger;
using GalneVan.Properties;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysPictureBox;
using GalneVan.Tools.SysTableLayout;

namespace GalneVan.Tools.SysAlertMessage
{
    internal partial class AlertLongMessage : Form
    {
        #region Private Members
        private const string CLASS_NAME = "AlertLongMessage";
        /// <summary>
        /// Static, so every AlertLongMessage instance logs through the same logger, tagged with
        /// this class name.
        /// </summary>
        private static ExceptionLogger m_objLogger = new ExceptionLogger(CLASS_NAME);
        #endregion Private Members

        #region Public Properties
        /// <summary>
        /// Reads and writes the caption label directly; SetFeilds overwrites it, so a value set
        /// before SetFeilds is lost.
        /// </summary>
        public string CAPTION
        {
            get { return this.sysLabel_Caption.Text; }
            set { this.sysLabel_Caption.Text = value; }

        }
        public string ALERT_MESSAGE
        {
            get { return this.sysLabelMessage.Text; }
            set { this.sysLabelMessage.Text = value; }
        }
        #endregion Public Properties

        #region Constructor
        public AlertLongMessage()
        {
            components = null;
            // A failure while building the controls is logged and not rethrown, so the constructor
            // still returns a form.
            try
            {
                InitializeComponent();
            }
            catch (Exception p_objException)
            {
                m_objLogger.LogError(CLASS_NAME, CLASS_NAME, p_objException.Message);
            }
        }
        #endregion Constructor

        #region Functions
        internal void SetFeilds(AlertParams p_objAlertparams)
        {
            try
            {
                // With CompanyName "A" and ProductName "B" the caption reads "A B"; with a null or
                // empty CompanyName it reads just "B", with no leading space.
                if (!string.IsNullOrEmpty(p_objAlertparams.CompanyName))
                {
                    this.sysLabel_Caption.Text = p_objAlertparams.CompanyName + " " +
                                                 p_objAlertparams.ProductName;
                }
                else
                {
                    this.sysLabel_Caption.Text = p_objAlertparams.ProductName;
                }

                this.sysLabelMessage.Text = p_objAlertparams.Message;

                // The link label starts hidden, so it appears only when LinkText is non-empty;
                // otherwise LinkValue is ignored.
                if (!string.IsNullOrEmpty(p_objAlertparams.LinkText))
                {
                    //Link is true
                    this.lnklblPath.Visible = true;
                    this.lnklblPath.Text = p_objAlertparams.LinkText;
                    // LinkValue rides along as LinkData, which lnklblPath_LinkClicked reads back
                    // from Links[0].
                    LinkLabel.Link data = new LinkLabel.Link(0, 0, p_objAlertparams.LinkValue);
                    // Clearing first guarantees the new link sits at index 0, where the click
                    // handler looks for it.
                    this.lnklblPath.Links.Clear();
                    this.lnklblPath.Links.Add(data);
                }

                // A lone button is moved to x=428, the right-hand slot; YESNO puts Yes at 340,
                // just left of No. An unmatched value keeps the designer layout, with OK at 250,
                // Yes at 339 and No at 428, all visible.
                switch (p_objAlertparams.ChoiceButton)
                {
                    case Choice.NO:
                        this.sysButton_No.Visible = true;
                        this.sysButton_No.Location = new System.Drawing.Point(428, 5);
                        this.sysButtonOK.Visible = false;
                        this.sysButtonYes.Visible = false;
                        break;
                    case Choice.OK:
                        this.sysButtonOK.Visible = true;
                        this.sysButtonOK.Location = new System.Drawing.Point(428, 5);
                        this.sysButtonYes.Visible = false;
                        this.sysButton_No.Visible = false;
                        break;
                    case Choice.YES:
                        this.sysButtonOK.Visible = false;
                        this.sysButton_No.Visible = false;
                        this.sysButtonYes.Visible = true;
                        this.sysButtonYes.Location = new System.Drawing.Point(428, 5);
                        break;
                    case Choice.YESNO:
                        this.sysButtonOK.Visible = false;
                        this.sysButtonYes.Visible = true;
                        this.sysButtonYes.Location = new System.Drawing.Point(340, 5);
                        this.sysButton_No.Visible = true;
                        this.sysButton_No.Location = new System.Drawing.Point(428, 5);
                        break;

                    default:
                        break;
                }

                // An unmatched icon type leaves the picture box without an image.
                switch (p_objAlertparams.ObjIconType)
                {
                    case IconType.ERROR:
                        this.sysInfoPicture.Image = Resources.AlertMessageClose;
                        break;
                    case IconType.INFORMATION:
                        this.sysInfoPicture.Image = Resources.AlertMessageInformation;
                        break;
                    case IconType.QUESTION:
                        this.sysInfoPicture.Image = Resources.AlertMessageQuestion;
                        break;
                    case IconType.WARNING:
                        this.sysInfoPicture.Image = Resources.AlertMessageAlert;
                        break;
                    default:
                        break;
                }

            }
            catch (Exception p_objException)
            {
                // An exception stops setup at whatever step it reached; the controls already set
                // keep their new values.
                m_objLogger.LogError(CLASS_NAME, "SetFeilds", p_objException.Message);
            }
        }
        #endregion Functions

        #region Event Handler
        private void sysButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before Dispose so the caller can read which button closed
                // the form.
                this.DialogResult = DialogResult.OK;
                this.Dispose();
            }
            catch (Exception p_objException)
            {
                m_objLogger.LogError(CLASS_NAME, "sysButtonOK_Click", p_objException.Message);
            }
        }
        private void sysButtonYes_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as OK, reporting Yes to the caller.
                this.DialogResult = DialogResult.Yes;
                this.Dispose();
            }
            catch (Exception p_objException)
            {
                m_objLogger.LogError(CLASS_NAME, "sysButtonYes_Click", p_objException.Message);
            }
        }
        private void sysButton_No_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as OK, reporting No to the caller.
                this.DialogResult = DialogResult.No;
                this.Dispose();
            }
            catch (Exception p_objException)
            {
                m_objLogger.LogError(CLASS_NAME, "sysButton_No_Click", p_objException.Message);
            }
        }
        private void lnklblPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Index 0 holds the link added in SetFeilds, and its LinkData string is passed
            // unchanged to Process.Start to open it.
            string strLinkData = this.lnklblPath.Links[0].LinkData.ToString();
            System.Diagnostics.Process.Start(strLinkData);
        }

        #endregion Event Handler
    }
}
