using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Raises a control's protected On* handlers as the window system would.</summary>
    internal static class TestUtil
    {
        public static void Raise(Control control, string handler, EventArgs e)
        {
            MethodInfo m = control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic,
                null, new[] { e.GetType() }, null);
            m.Invoke(control, new object[] { e });
        }

        public static MouseEventArgs Mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        public static Bitmap Solid(Color color, int width = 4, int height = 4)
        {
            Bitmap b = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
            return b;
        }

        /// <summary>Paints the control through its own OnPaint into a bitmap.</summary>
        public static Bitmap Paint(Control control)
        {
            Bitmap b = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                Raise(control, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, control.Width, control.Height)));
            }
            return b;
        }
    }
}
