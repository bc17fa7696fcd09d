/*
 * Adds a coloured one-pixel frame to a standard TextBox by drawing over it after its own painting.
 */
namespace daltavik.Controls
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// TextBox that draws a one-pixel border in BorderColor after each paint.
    /// </summary>
    public class newTextBox : TextBox
    {
        private Color borderColor = Color.Black;

        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0xF)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(borderColor))
                {
                    // Width - 1 and Height - 1 keep the right and bottom lines inside: at Width
                    // 100 they fall on x 0 and x 99.
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
