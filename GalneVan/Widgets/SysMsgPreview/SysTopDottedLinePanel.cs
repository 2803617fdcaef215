/*
 * Panel that paints a single dashed line across its top edge. The border color is kept in a static
 * field, so every instance shares it and each panel built later takes it for its pen. Each panel
 * still owns its own pen, which BorderColor replaces. Setting BorderColor or Edge calls
 * Invalidate, and OnPaint then redraws through DrawSingleBorder.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMsgPreview
{
    internal class SysTopDottedLinePanel : Panel
    {
        #region private fields

        private static Color _borderColor;
        private Pen pen;
        private static readonly float penWidth;
        private int _edge;

        #endregion private fields

        #region border color

        [Browsable(true)]
        public Color BorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _borderColor; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _borderColor = value;
                // The setter builds a new Pen instead of recoloring the old one, so the pen starts
                // solid; DrawSingleBorder sets the dash style again on every paint.
                pen = new Pen(_borderColor, penWidth);
                Invalidate();
            }
        }


        #endregion border color

        /// <summary>
        /// Runs once before the first instance is created, setting the shared color to black and
        /// the pen width to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SysTopDottedLinePanel()
        {
            _borderColor = Color.Black;
            penWidth = 1.0f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysTopDottedLinePanel()
        {
            pen = new Pen(_borderColor, penWidth);

            _edge = 50;
            _borderColor = BorderColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            DrawSingleBorder(e.Graphics);
        }

        [Browsable(true)]
        public int Edge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _edge; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _edge = value;
                Invalidate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawSingleBorder(Graphics graphics)
        {
            // These settings are applied on every paint because a pen replaced by BorderColor has
            // lost them.
            pen.DashOffset = 3.0f;
            pen.DashStyle = DashStyle.Dash;

            // Draws along y=0 from x 0 to Width; on a 200-wide panel the visible pixels are 0
            // through 199, and the end point lies just past the right edge.
            graphics.DrawLine(pen, 0,
                               0,
                               Width,
                               0);
        }
    }
}
