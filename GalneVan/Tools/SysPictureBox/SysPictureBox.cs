using System.Windows.Forms;

namespace GalneVan.Tools.SysPictureBox
{
    /// <summary>
    /// This adds nothing to PictureBox and behaves exactly like the base control.
    /// </summary>
    public class SysPictureBox : PictureBox
    {
        public SysPictureBox()
            : base()
        {
        }
    }
}
