/*
 * Subclasses the WinForms ComboBox; its constructor only calls the base constructor.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysComboBox
{
    public class SysComboBox : ComboBox
    {
        public SysComboBox()
            : base()
        {
        }
    }
}
