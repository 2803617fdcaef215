using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Tools.SysLabel
{
    /// <summary>
    /// Label of the dialogs: a Movable label (a title caption) drags its borderless form.
    /// </summary>
    public class SysLabel : Label
    {
        #region Variables
        private readonly SysFormMover m_objMover;
        #endregion

        #region Properties
        public bool Movable
        {
            get { return m_objMover.m_blnMovable; }
            set { m_objMover.m_blnMovable = value; }
        }
        #endregion

        #region Constructor
        public SysLabel()
        {
            // The mover hooks this label's mouse events here. Movable starts false, so the label
            // drags nothing until it is set.
            m_objMover = new SysFormMover(this);
        }
        #endregion
    }
}
