// Stands in for Sb.Windows.Forms.StylesSheet (a third-party WinForms style-sheet component): only StylesSheetManager,
// with the members SysBatchBrowse uses. It keeps each control's style name; with no style sheet loaded a style changes nothing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sb.Windows.Forms.StylesSheet
{
    public class StylesSheetManager : Component, ISupportInitialize
    {
        #region Variables
        private readonly Dictionary<Control, string> m_dicStyles = new Dictionary<Control, string>();
        #endregion

        public StylesSheetManager(IContainer p_objContainer)
        {
            if (p_objContainer != null)
                p_objContainer.Add(this);
        }

        public void SetStyle(Control p_objControl, string p_strStyle)
        {
            m_dicStyles[p_objControl] = p_strStyle;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
