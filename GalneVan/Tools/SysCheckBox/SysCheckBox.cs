/*
 * Subclasses the WinForms CheckBox; its constructor only calls the base constructor.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysCheckBox
{
    public class SysCheckBox :CheckBox
    {
        public SysCheckBox()
            : base()
        {
        }
    }
}
