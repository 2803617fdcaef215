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

        private bool m_blnMovable;
        private bool m_blnDragging;
        private Point m_objDragStart;
        #endregion

        #region Properties
        public bool DoubleBuffer
        {
            get { return this.DoubleBuffered; }
            set { this.DoubleBuffered = value; }
        }

        public bool IsCurledEdge { get; set; }

        public MyEnum PanelBorderColor { get; set; }

        public bool Movable
        {
            get { return m_blnMovable; }
            set { m_blnMovable = value; }
        }
        #endregion

        #region Events
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_blnDragging = m_blnMovable && e.Button == MouseButtons.Left;
            m_objDragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form objForm = this.FindForm();
            if (m_blnDragging && objForm != null)
                objForm.Location = new Point(objForm.Left + e.X - m_objDragStart.X, objForm.Top + e.Y - m_objDragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_blnDragging = false;
        }
        #endregion
    }
}
