using System;
using System.Drawing;
using System.Windows.Forms;

namespace Setup.Controls
{
    /// <summary>
    /// A text box that shows its vertical scroll bar only while its text is taller than the box.
    /// </summary>
    public class AutoScrollTb : TextBox
    {
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ShowScrollBarWhenNeeded();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ShowScrollBarWhenNeeded();
        }

        private void ShowScrollBarWhenNeeded()
        {
            Size textSize = TextRenderer.MeasureText(this.Text, this.Font, new Size(this.ClientSize.Width, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            this.ScrollBars = textSize.Height > this.ClientSize.Height ? ScrollBars.Vertical : ScrollBars.None;
        }
    }
}
