using System.Drawing;
using System.Windows.Forms;

namespace Setup.Controls
{
    /// <summary>
    /// A panel that draws a border of the colour R, G, B and of BoarderWidth pixels along its edge.
    /// </summary>
    public class BorderPannel : Panel
    {
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public int BoarderWidth { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = Color.FromArgb(R, G, B);
            ControlPaint.DrawBorder(
            e.Graphics, this.ClientRectangle,
            color, BoarderWidth, ButtonBorderStyle.Solid,
            color, BoarderWidth, ButtonBorderStyle.Solid,
            color, BoarderWidth, ButtonBorderStyle.Solid,
            color, BoarderWidth, ButtonBorderStyle.Solid);
        }
    }
}
