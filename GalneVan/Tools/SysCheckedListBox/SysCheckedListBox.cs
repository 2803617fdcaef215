/*
 * Subclasses the WinForms CheckedListBox; its constructor only calls the base constructor.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysCheckedListBox
{
    public class SysCheckedListBox : CheckedListBox
    {
        public SysCheckedListBox()
            : base()
        {
        }
    }
}
