using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Tools.SysAboutUs
{
    /// <summary>
    /// The About box SysUtil.ShowAboutUs shows: product and version, company and copyright year, web site; OK closes it.
    /// </summary>
    internal class AboutUs : Form
    {
        #region Constant
        private const string CLASS_NAME = "AboutUs";
        #endregion

        #region Declaration
        private static Logger.ExceptionLogger m_objLogger = new Logger.ExceptionLogger(CLASS_NAME);
        internal GalneVan.Tools.SysPanel.SysPanel sysPanel_Title;
        internal GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel_Caption;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelProduct;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelCopyright;
        private LinkLabel lnklblWebSite;
        private GalneVan.Tools.SysButton.SysButton sysButtonOK;
        #endregion

        #region Constructor
        public AboutUs()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception objException)
            {
                // A layout failure is only logged; the form is still returned with whatever
                // controls were built.
                m_objLogger.LogError(CLASS_NAME, CLASS_NAME, objException.Message);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Loads the fields with the passed params; the year defaults to the current one.
        /// </summary>
        internal void SetFields(AboutUsParams p_objAboutParams)
        {
            try
            {
                string strYear = string.IsNullOrEmpty(p_objAboutParams.Year) ? SysUtil.Year : p_objAboutParams.Year;
                this.Text = "About " + p_objAboutParams.ProductName;
                sysLabel_Caption.Text = this.Text;
                // Trim drops the space left by an empty version, e.g. "Foo " becomes "Foo".
                sysLabelProduct.Text = (p_objAboutParams.ProductName + " " + p_objAboutParams.ProductVersion).Trim();
                // Trim also drops the trailing space when CompanyName is empty.
                sysLabelCopyright.Text = ("Copyright © " + strYear + " " + p_objAboutParams.CompanyName).Trim();
                lnklblWebSite.Text = p_objAboutParams.ProductWebSite;
                // With no site the link is hidden, so a click can never pass an empty string to
                // Process.Start.
                lnklblWebSite.Visible = !string.IsNullOrEmpty(p_objAboutParams.ProductWebSite);
            }
            catch (Exception objException)
            {
                m_objLogger.LogError(CLASS_NAME, "SetFields", objException.Message);
            }
        }
        #endregion

        #region Events
        private void sysButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void lnklblWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the link text with the shell's default handler; a failure is logged and
                // not shown to the user.
                Process.Start(lnklblWebSite.Text);
            }
            catch (Exception objException)
            {
                m_objLogger.LogError(CLASS_NAME, "lnklblWebSite_LinkClicked", objException.Message);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            Color objBodyColor = Color.FromArgb(228, 237, 254);
            this.sysPanel_Title = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel_Caption = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabelProduct = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabelCopyright = new GalneVan.Tools.SysLabel.SysLabel();
            this.lnklblWebSite = new LinkLabel();
            this.sysButtonOK = new GalneVan.Tools.SysButton.SysButton();
            this.SuspendLayout();
            // sysPanel_Title
            this.sysPanel_Title.BackColor = Color.FromArgb(58, 110, 165);
            this.sysPanel_Title.Controls.Add(this.sysLabel_Caption);
            this.sysPanel_Title.Dock = DockStyle.Top;
            this.sysPanel_Title.Movable = true;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.Size = new Size(400, 21);
            // sysLabel_Caption
            this.sysLabel_Caption.AutoSize = true;
            this.sysLabel_Caption.BackColor = Color.Transparent;
            this.sysLabel_Caption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.sysLabel_Caption.ForeColor = Color.White;
            this.sysLabel_Caption.Location = new Point(6, 4);
            this.sysLabel_Caption.Movable = true;
            this.sysLabel_Caption.Name = "sysLabel_Caption";
            // sysLabelProduct
            this.sysLabelProduct.AutoSize = true;
            this.sysLabelProduct.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.sysLabelProduct.Location = new Point(20, 36);
            this.sysLabelProduct.Name = "sysLabelProduct";
            // sysLabelCopyright
            this.sysLabelCopyright.AutoSize = true;
            this.sysLabelCopyright.Font = new Font("Tahoma", 8.25F);
            this.sysLabelCopyright.Location = new Point(20, 62);
            this.sysLabelCopyright.Name = "sysLabelCopyright";
            // lnklblWebSite
            this.lnklblWebSite.AutoSize = true;
            this.lnklblWebSite.Font = new Font("Tahoma", 8.25F);
            this.lnklblWebSite.Location = new Point(20, 84);
            this.lnklblWebSite.Name = "lnklblWebSite";
            this.lnklblWebSite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnklblWebSite_LinkClicked);
            // sysPanel_Bottom
            this.sysPanel_Bottom.BackColor = Color.FromArgb(200, 214, 238);
            this.sysPanel_Bottom.Controls.Add(this.sysButtonOK);
            this.sysPanel_Bottom.Dock = DockStyle.Bottom;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.Size = new Size(400, 31);
            // sysButtonOK
            this.sysButtonOK.FlatStyle = FlatStyle.Flat;
            this.sysButtonOK.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.sysButtonOK.Location = new Point(318, 4);
            this.sysButtonOK.Name = "sysButtonOK";
            this.sysButtonOK.Size = new Size(75, 23);
            this.sysButtonOK.Text = "OK";
            this.sysButtonOK.Click += new EventHandler(this.sysButtonOK_Click);
            // AboutUs
            this.AcceptButton = this.sysButtonOK;
            this.BackColor = objBodyColor;
            this.ClientSize = new Size(400, 140);
            this.Controls.Add(this.sysLabelProduct);
            this.Controls.Add(this.sysLabelCopyright);
            this.Controls.Add(this.lnklblWebSite);
            this.Controls.Add(this.sysPanel_Title);
            this.Controls.Add(this.sysPanel_Bottom);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AboutUs";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
