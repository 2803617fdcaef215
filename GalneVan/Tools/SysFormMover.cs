using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Tools
{
    /// <summary>
    /// Lets a Movable control of a dialog (its title panel or caption) drag its borderless form.
    /// </summary>
    internal class SysFormMover
    {
        #region Variables
        internal bool m_blnMovable;
        private bool m_blnDragging;
        private Point m_objDragStart;
        #endregion

        #region Constructor
        internal SysFormMover(Control p_objControl)
        {
            p_objControl.MouseDown += (sender, e) =>
            {
                // A drag starts only with the left button and only while Movable is set. The press
                // point is in the control's own coordinates.
                m_blnDragging = m_blnMovable && e.Button == MouseButtons.Left;
                m_objDragStart = e.Location;
            };
            p_objControl.MouseMove += (sender, e) =>
            {
                // The form is looked up on every move, so the control may be re-parented. Nothing
                // moves while the control sits on no form.
                Form objForm = p_objControl.FindForm();
                if (m_blnDragging && objForm != null)
                    objForm.Location = new Point(objForm.Left + e.X - m_objDragStart.X, objForm.Top + e.Y - m_objDragStart.Y);
            };
            p_objControl.MouseUp += (sender, e) => m_blnDragging = false;
        }
        #endregion
    }
}
