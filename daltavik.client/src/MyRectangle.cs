using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.client
{
    /// <summary>
    /// The crop box (and the watermark box) of the Crop dialog, in preview pixels. Hovering sets
    /// MyCursor and the handle under the mouse; pressing the left button on a handle starts a resize
    /// (ChangeSizeMode, done by ChangeSizeRadio), pressing inside starts a move (MoveMode, done by
    /// the dialog). While IsRadioPaint is set a resize keeps Width / Height at RadioScaling.
    /// </summary>
    public class MyRectangle
    {
        /// <summary>How far from an edge, in pixels, the mouse still grips it.</summary>
        private const int Grip = 4;
        private const int HandleSize = 6;
        private bool mouseOnLeft, mouseOnRight, mouseOnTop, mouseOnBottom;

        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int MinWidth { get; set; }
        public int MinHeight { get; set; }
        public int DownPointX { get; set; }
        public int DownPointY { get; set; }
        public Cursor MyCursor { get; set; } = Cursors.Default;
        public bool IsRadioPaint { get; set; }
        public double RadioScaling { get; set; } = 1;
        public bool ChangeSizeMode { get; set; }
        public bool MoveMode { get; set; }
        public bool MouseOnLeftTop { get; set; }
        public bool MouseOnLeftBottom { get; set; }
        public bool MouseOnRightTop { get; set; }
        public bool MouseOnRightBottom { get; set; }

        public Rectangle Rect
        {
            get { return new Rectangle(X, Y, Width, Height); }
            set { Initialize(value.X, value.Y, value.Width, value.Height); }
        }

        public void Initialize(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public bool Contains(int x, int y)
        {
            return Rect.Contains(x, y);
        }

        public void setAllModeFalse()
        {
            ChangeSizeMode = MoveMode = false;
            mouseOnLeft = mouseOnRight = mouseOnTop = mouseOnBottom = false;
            MouseOnLeftTop = MouseOnLeftBottom = MouseOnRightTop = MouseOnRightBottom = false;
            MyCursor = Cursors.Default;
        }

        /// <summary>
        /// Without a button, finds the edge or corner under the mouse and its cursor. When the left
        /// button is pressed there, the first drag event starts a resize (on an edge) or a move
        /// (inside); the drag keeps its mode until release.
        /// </summary>
        public void CheckMouseLocation(MouseEventArgs e)
        {
            bool onEdge = mouseOnLeft || mouseOnRight || mouseOnTop || mouseOnBottom;
            if (e.Button == MouseButtons.Left)
            {
                if (!ChangeSizeMode && !MoveMode)
                {
                    ChangeSizeMode = onEdge;
                    MoveMode = !onEdge && MyCursor == Cursors.SizeAll;
                }
                return;
            }
            ChangeSizeMode = MoveMode = false;
            bool withinX = e.X >= X - Grip && e.X <= X + Width + Grip;
            bool withinY = e.Y >= Y - Grip && e.Y <= Y + Height + Grip;
            mouseOnLeft = withinY && Math.Abs(e.X - X) <= Grip;
            mouseOnRight = withinY && !mouseOnLeft && Math.Abs(e.X - (X + Width)) <= Grip;
            mouseOnTop = withinX && Math.Abs(e.Y - Y) <= Grip;
            mouseOnBottom = withinX && !mouseOnTop && Math.Abs(e.Y - (Y + Height)) <= Grip;
            MouseOnLeftTop = mouseOnLeft && mouseOnTop;
            MouseOnLeftBottom = mouseOnLeft && mouseOnBottom;
            MouseOnRightTop = mouseOnRight && mouseOnTop;
            MouseOnRightBottom = mouseOnRight && mouseOnBottom;
            if (MouseOnLeftTop || MouseOnRightBottom)
                MyCursor = Cursors.SizeNWSE;
            else if (MouseOnRightTop || MouseOnLeftBottom)
                MyCursor = Cursors.SizeNESW;
            else if (mouseOnLeft || mouseOnRight)
                MyCursor = Cursors.SizeWE;
            else if (mouseOnTop || mouseOnBottom)
                MyCursor = Cursors.SizeNS;
            else
                MyCursor = Contains(e.X, e.Y) ? Cursors.SizeAll : Cursors.Default;
        }

        /// <summary>
        /// Moves the gripped edges to the mouse, inside bound and no smaller than the minimum size;
        /// with IsRadioPaint the other side follows the ratio, anchored at the opposite edge, and a
        /// size that would leave bound is refused.
        /// </summary>
        public void ChangeSizeRadio(MouseEventArgs e, Rectangle bound)
        {
            int mx = Math.Min(Math.Max(e.X, bound.Left), bound.Right);
            int my = Math.Min(Math.Max(e.Y, bound.Top), bound.Bottom);
            int minWidth = Math.Max(MinWidth, 1), minHeight = Math.Max(MinHeight, 1);
            int left = X, top = Y, right = X + Width, bottom = Y + Height;
            if (mouseOnLeft)
                left = Math.Min(mx, right - minWidth);
            if (mouseOnRight)
                right = Math.Max(mx, left + minWidth);
            if (mouseOnTop)
                top = Math.Min(my, bottom - minHeight);
            if (mouseOnBottom)
                bottom = Math.Max(my, top + minHeight);
            int width = right - left, height = bottom - top;
            if (IsRadioPaint && RadioScaling > 0)
            {
                if (!mouseOnLeft && !mouseOnRight)
                    width = (int)Math.Round(height * RadioScaling);
                else
                    height = (int)Math.Round(width / RadioScaling);
                if (mouseOnLeft)
                    left = right - width;
                if (mouseOnTop)
                    top = bottom - height;
                if (!bound.Contains(new Rectangle(left, top, width, height)) || width < minWidth || height < minHeight)
                    return;
            }
            Initialize(left, top, width, height);
        }

        /// <summary>
        /// Resizes from the top-left corner to the mouse, in the coordinates of the picture box that
        /// shows the box.
        /// </summary>
        public void ChangeLittleSize(MouseEventArgs e, PictureBox picture)
        {
            Width = Math.Max(e.X, Math.Max(MinWidth, 1));
            Height = IsRadioPaint && RadioScaling > 0 ? (int)Math.Round(Width / RadioScaling) : Math.Max(e.Y, Math.Max(MinHeight, 1));
        }

        /// <summary>The crop box: its outline and a handle on each corner and edge.</summary>
        public void Draw(PaintEventArgs e, Color color)
        {
            DrawBox(e.Graphics, color, true);
        }

        /// <summary>The watermark box: its outline and a handle on each corner.</summary>
        public void DrawLittle(PaintEventArgs e, Color color)
        {
            DrawBox(e.Graphics, color, false);
        }

        private void DrawBox(Graphics g, Color color, bool edgeHandles)
        {
            using (Pen pen = new Pen(color) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                g.DrawRectangle(pen, X, Y, Width, Height);
            }
            int[] xs = { X, X + Width / 2, X + Width };
            int[] ys = { Y, Y + Height / 2, Y + Height };
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                {
                    bool corner = i != 1 && j != 1;
                    if ((i == 1 && j == 1) || (!corner && !edgeHandles))
                        continue;
                    Rectangle handle = new Rectangle(xs[i] - HandleSize / 2, ys[j] - HandleSize / 2, HandleSize, HandleSize);
                    g.FillRectangle(Brushes.White, handle);
                    using (Pen pen = new Pen(color))
                    {
                        g.DrawRectangle(pen, handle);
                    }
                }
        }
    }
}
