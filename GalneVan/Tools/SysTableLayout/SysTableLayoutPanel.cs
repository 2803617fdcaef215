using System.Windows.Forms;

namespace GalneVan.Tools.SysTableLayout
{
    /// <summary>
    /// Adds no members, so it lays out and behaves exactly like the base TableLayoutPanel.
    /// </summary>
    public class SysTableLayoutPanel : TableLayoutPanel
    {
        public SysTableLayoutPanel()
            : base()
        {
        }
    }
}
