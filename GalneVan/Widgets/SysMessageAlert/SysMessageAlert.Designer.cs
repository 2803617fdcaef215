using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessageAlert
{
	public partial class SysMessageAlert
	{
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SysMessageAlert
            // 
            this.ClientSize = new System.Drawing.Size(510, 129);
            this.Name = "SysMessageAlert";
            this.ResumeLayout(false);

        }
	}
}
