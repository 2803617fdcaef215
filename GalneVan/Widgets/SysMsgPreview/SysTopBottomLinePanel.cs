/*
 * Panel that paints one dashed line near its top edge and another along its bottom edge, in the
 * color set through BorderColor. The panel creates one gray pen in the constructor and keeps it
 * for its whole life; BorderColor recolors that pen and calls Invalidate, so OnPaint redraws with
 * the new color.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMsgPreview
{
    internal class SysTopBottomLinePanel : Panel
    {
        private Pen pen;
        private Color borderColor;

        public Color BorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.borderColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.borderColor = value;
                this.pen.Color = value;
                this.Invalidate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysTopBottomLinePanel()
        {
            this.pen = new Pen(Color.Gray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The lines are skipped only when VScroll and HScroll are both true; with one
            // scrollbar or none they are drawn.
            if (!this.VScroll || !this.HScroll)
            {
                this.pen.DashOffset = 3.0f;
                this.pen.DashStyle = DashStyle.Dash;

                // The top line runs at y=1 and the bottom one at Height-1, so on a 100x40 panel
                // both span x 0 to 99, at y 1 and y 39.
                e.Graphics.DrawLine(this.pen, 0,
                                   1,
                                   Width - 1,
                                   1);

                e.Graphics.DrawLine(this.pen, 0,
                                   Height - 1,
                                   Width - 1,
                                   Height - 1);
            }
        }
    }
}
