/*
 * Subclasses the WinForms Button; its constructor only calls the base constructor.
 */
using System.Windows.Forms;
using System.Security;

namespace GalneVan.Tools.SysButton
{
    public class SysButton : Button
    {
        public SysButton()
            : base()
        {
        }
    }
}
