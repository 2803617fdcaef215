using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessageAlert
{
    /// <summary>
    /// The brand's message alert: a title bar in the brand's colour, the message with its picture, the buttons of the Choice.
    /// </summary>
    public partial class SysMessageAlert
    {
        public SysMessageAlert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lays the alert out and shows it; returns the button pressed.
        /// </summary>
        protected DialogResult ShowBrandAlert(string p_strBrand, Color p_objBrandColor, Choice p_enmAlertType, string p_strProductName, string p_strMesageText, MessageAlertType p_enmMessageType)
        {
            // The window text is the product name, and the title label repeats it after the brand.
            this.Text = p_strProductName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // ShowDialog creates a fresh instance for every alert, so these controls are added to
            // this form once.
            Label lblTitle = new Label { Name = "lblTitle", Text = p_strBrand + "  " + p_strProductName, Dock = DockStyle.Top, Height = 22, BackColor = p_objBrandColor, ForeColor = Color.White, Font = new Font("Tahoma", 8.25F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            PictureBox picType = new PictureBox { Name = "picType", Location = new Point(14, 34), Size = new Size(40, 40), Image = getImage(p_enmMessageType) };
            Label lblMessage = new Label { Name = "lblMessage", Text = p_strMesageText, Location = new Point(66, 30), Size = new Size(430, 56), TextAlign = ContentAlignment.MiddleLeft };
            // Right-to-left flow puts the first button added at the right edge, so for YESNO "No"
            // sits right with "Yes" to its left.
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Name = "pnlButtons", Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft, BackColor = Color.FromArgb(228, 237, 254) };
            // A Choice other than OK, NO, YES or YESNO adds no button.
            if (p_enmAlertType == Choice.NO || p_enmAlertType == Choice.YESNO)
                pnlButtons.Controls.Add(newButton("No", DialogResult.No));
            if (p_enmAlertType == Choice.YES || p_enmAlertType == Choice.YESNO)
                pnlButtons.Controls.Add(newButton("Yes", DialogResult.Yes));
            if (p_enmAlertType == Choice.OK)
                pnlButtons.Controls.Add(newButton("OK", DialogResult.OK));
            // lblTitle and pnlButtons are docked, while the message and picture are placed
            // absolutely at y 30 and 34, just below the 22-pixel title.
            this.Controls.AddRange(new Control[] { lblMessage, picType, pnlButtons, lblTitle });
            // This blocks until a button is pressed. The button's DialogResult closes the form and
            // is what gets returned.
            return this.ShowDialog();
        }

        private static Button newButton(string p_strText, DialogResult p_enmResult)
        {
            return new Button { Name = "btn" + p_strText, Text = p_strText, DialogResult = p_enmResult, FlatStyle = FlatStyle.Flat, Size = new Size(75, 23) };
        }

        /// <summary>
        /// ERROR, QUESTION and WARNING have their own pictures; any other type gets the information
        /// picture.
        /// </summary>
        private static Image getImage(MessageAlertType p_enmMessageType)
        {
            switch (p_enmMessageType)
            {
                case MessageAlertType.ERROR: return GalneVan.Properties.Resources.AlertMessageClose;
                case MessageAlertType.QUESTION: return GalneVan.Properties.Resources.AlertMessageQuestion;
                case MessageAlertType.WARNING: return GalneVan.Properties.Resources.AlertMessageAlert;
                default: return GalneVan.Properties.Resources.AlertMessageInformation;
            }
        }
    }

    /// <summary>PrinoVex's message alert.</summary>
    internal class PrinoVex_SysMessageAlert : SysMessageAlert
    {
        protected override DialogResult ShowAlertMessage(Choice p_enmAlertType, string p_strProductName, string p_strMesageText, MessageAlertType p_enmMessageType)
        {
            return ShowBrandAlert("PrinoVex", Color.FromArgb(0, 84, 147), p_enmAlertType, p_strProductName, p_strMesageText, p_enmMessageType);
        }
    }

    /// <summary>QUARENOR's message alert.</summary>
    internal class QUARENOR_SysMessageAlert : SysMessageAlert
    {
        protected override DialogResult ShowAlertMessage(Choice p_enmAlertType, string p_strProductName, string p_strMesageText, MessageAlertType p_enmMessageType)
        {
            return ShowBrandAlert("QUARENOR", Color.FromArgb(120, 40, 40), p_enmAlertType, p_strProductName, p_strMesageText, p_enmMessageType);
        }
    }

    /// <summary>SynoMex's message alert.</summary>
    internal class SynoMex_SysMessageAlert : SysMessageAlert
    {
        protected override DialogResult ShowAlertMessage(Choice p_enmAlertType, string p_strProductName, string p_strMesageText, MessageAlertType p_enmMessageType)
        {
            return ShowBrandAlert("SynoMex", Color.FromArgb(30, 110, 60), p_enmAlertType, p_strProductName, p_strMesageText, p_enmMessageType);
        }
    }
}
