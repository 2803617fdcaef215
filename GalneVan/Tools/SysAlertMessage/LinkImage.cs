using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Tools.SysAlertMessage
{
    /// <summary>
    /// The window an alert's link opens when the link has no target: the link's picture, closed by OK.
    /// </summary>
    internal class LinkImage : Form
    {
        #region Declaration
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBoxLink;
        private GalneVan.Tools.SysButton.SysButton sysButtonOK;
        #endregion

        #region Constructor
        public LinkImage()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void sysButtonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult makes ShowDialog return OK. Close also ends the window when it
            // was shown modelessly, where setting DialogResult alone would leave it open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.sysPictureBoxLink = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysButtonOK = new GalneVan.Tools.SysButton.SysButton();
            this.SuspendLayout();
            // sysPictureBoxLink
            this.sysPictureBoxLink.Image = global::GalneVan.Properties.Resources.AlertMessageInformation;
            this.sysPictureBoxLink.Location = new Point(12, 12);
            this.sysPictureBoxLink.Name = "sysPictureBoxLink";
            this.sysPictureBoxLink.Size = new Size(320, 120);
            this.sysPictureBoxLink.SizeMode = PictureBoxSizeMode.CenterImage;
            // sysButtonOK
            this.sysButtonOK.Location = new Point(257, 140);
            this.sysButtonOK.Name = "sysButtonOK";
            this.sysButtonOK.Size = new Size(75, 23);
            this.sysButtonOK.Text = "OK";
            this.sysButtonOK.Click += new EventHandler(this.sysButtonOK_Click);
            // LinkImage
            this.AcceptButton = this.sysButtonOK;
            this.ClientSize = new Size(344, 172);
            this.Controls.Add(this.sysPictureBoxLink);
            this.Controls.Add(this.sysButtonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LinkImage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Link";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
