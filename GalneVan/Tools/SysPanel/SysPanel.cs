using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Tools.SysPanel
{
    /// <summary>
    /// Panel of the dialogs: a Movable panel drags its borderless form (the title bars).
    /// </summary>
    public class SysPanel : Panel
    {
        #region Variables
        public enum MyEnum
        {
            Default
        }

        private readonly SysFormMover m_objMover;
        #endregion

        #region Properties
        /// <summary>
        /// This exposes the protected DoubleBuffered flag so it can be set from outside the
        /// control.
        /// </summary>
        public bool DoubleBuffer
        {
            get { return this.DoubleBuffered; }
            set { this.DoubleBuffered = value; }
        }

        public bool IsCurledEdge { get; set; }

        public MyEnum PanelBorderColor { get; set; }

        /// <summary>
        /// This is forwarded to the mover, which reads it on each mouse press. A drag already under
        /// way continues even if it is switched off.
        /// </summary>
        public bool Movable
        {
            get { return m_objMover.m_blnMovable; }
            set { m_objMover.m_blnMovable = value; }
        }
        #endregion

        #region Constructor
        public SysPanel()
        {
            // The mover hooks this panel's mouse events here. Movable starts false, so the panel
            // does not drag its form until it is set.
            m_objMover = new SysFormMover(this);
        }
        #endregion
    }
}
