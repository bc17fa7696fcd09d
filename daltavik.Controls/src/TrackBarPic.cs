/*
 * Draws an image-based horizontal slider and turns mouse input into an integer value from 0 to
 * MaxNum. Paint builds the track from left, middle and right bitmaps, lays the filled bitmap from
 * the left end up to the thumb, and draws the thumb at BtnRect with the image chosen by BtnState.
 * The mouse handlers move BtnRect and set CurrentValue to MaxNum × thumb left ÷ (Width − thumb
 * width). Except during a drag, Paint does the reverse and places the thumb from CurrentValue.
 * TrackValueChange is raised on every CurrentValue assignment, and TrackMouseUp on release after
 * the mouse changed the value.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using daltavik.Controls;

namespace daltavik.Controls
{
    public static class Extensions
    {
        /// <summary>
        /// Sets the protected DoubleBuffered property of any control through reflection, since it
        /// cannot be set from outside the control's class.
        /// </summary>
        public static void SetDoubleBuffered(this Control control, bool isDoubleBuffer = true)
        {
            Type ctlType = control.GetType();
            PropertyInfo prop = ctlType.GetProperty("DoubleBuffered",
            BindingFlags.NonPublic | BindingFlags.Instance);
            prop.SetValue(control, isDoubleBuffer, null);
        }
    }

    /// <summary>
    /// Summary description for TrackBarPic.
    /// </summary>
    public class TrackBarPic : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Thumb rectangle in client coordinates. The mouse handlers write it, and Paint reads it
        /// and also rewrites its left edge from CurrentValue when no drag is under way.
        /// </summary>
        private Rectangle btnRect;
        public Rectangle BtnRect
        {
            get { return btnRect; }
            set { btnRect = value; }
        }
        /// <summary>
        /// True from a press on the thumb until mouse up or mouse leave. While it is true,
        /// MouseMove drags the thumb and Paint leaves its position alone.
        /// </summary>
        private bool MouDown;
        /// <summary>
        /// DownPoint and DownBtnLeft keep the press position and the thumb's left edge at that
        /// moment. Every drag position is DownBtnLeft plus the mouse's horizontal offset from
        /// DownPoint.
        /// </summary>
        private Point DownPoint;
        private int DownBtnLeft;
        /// <summary>
        /// BtnState picks the thumb image in Paint: 0 normal, 1 hover, 2 pressed. Any other value
        /// draws no thumb.
        /// </summary>
        int BtnState;
        bool isMove;
        /// <summary>
        /// Marks that the mouse changed the value since the last release. MouseUp raises
        /// TrackMouseUp only when it is set, then clears it.
        /// </summary>
        public bool IsMove
        {
            set
            {
                isMove = value;
            }
            get
            {
                return isMove;
            }
        }
        int maxNum = 100;
        public int MaxNum
        {
            get { return maxNum; }
            set { maxNum = value; }
        }
        int minNum = 1;
        public int MinNum
        {
            get { return minNum; }
            set { minNum = value; }
        }
        int smallChange = 1;
        public int SmallChange
        {
            get { return smallChange; }
            set { smallChange = value; }
        }
        int currentValue = 0;
        public int CurrentValue
        {
            get { return currentValue; }
            set
            {
                // There is no range check: any value is stored, the control repaints, and
                // TrackValueChange fires even when the value is unchanged.
                currentValue = value;
                Invalidate();
                if (TrackValueChange != null)
                {
                    TrackValueChange(CurrentValue);
                }
            }
        }
        /// <summary>
        /// TrackValueChange fires on each assignment, including every drag step. TrackMouseUp fires
        /// once on release after a press beside the thumb or a mouse move during a drag.
        /// </summary>
        public delegate void _TrackValueChange(int currentValue);
        public delegate void _TrackMouseUp(int currentValue);
        public event _TrackValueChange TrackValueChange;
        public event _TrackMouseUp TrackMouseUp;

        private Bitmap _PlanBtnNol;
        public Bitmap PlanBtnNol
        {
            get { return _PlanBtnNol; }
            set { _PlanBtnNol = value; Invalidate(); }
        }
        private Bitmap _PlanBtnOn;
        public Bitmap PlanBtnOn
        {
            get { return _PlanBtnOn; }
            set { _PlanBtnOn = value; Invalidate(); }
        }
        private Bitmap _PlanBtnDown;
        public Bitmap PlanBtnDown
        {
            get { return _PlanBtnDown; }
            set { _PlanBtnDown = value; Invalidate(); }
        }
        private Bitmap _PlanLeft;
        public Bitmap PlanLeft
        {
            get { return _PlanLeft; }
            set { _PlanLeft = value; Invalidate(); }
        }
        private Bitmap _PlanMid;
        public Bitmap PlanMid
        {
            get { return _PlanMid; }
            set { _PlanMid = value; Invalidate(); }
        }
        private Bitmap _PlanMidOn;
        public Bitmap PlanMidOn
        {
            get { return _PlanMidOn; }
            set { _PlanMidOn = value; Invalidate(); }
        }

        private Bitmap _PlanRight;
        public Bitmap PlanRight
        {
            get { return _PlanRight; }
            set { _PlanRight = value; Invalidate(); }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TrackBarPic()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //控制刷新
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
            // These replace the 180 × 13 size set in InitializeComponent, so the control starts at
            // 141 × 19 with a 10-pixel-wide thumb spanning the full height.
            Height = 19;
            Width = 141;
            BtnRect = new Rectangle(0, 0, 10, 19);

            // PlanMid tiles the whole track, and PlanMidOn is laid over it to the left of the
            // thumb.
            PlanBtnNol = daltavik.Controls.Properties.Resources.pd11;
            PlanBtnOn = daltavik.Controls.Properties.Resources.pd22;
            PlanBtnDown = daltavik.Controls.Properties.Resources.pd33;
            PlanLeft = daltavik.Controls.Properties.Resources.trackL;
            PlanRight = daltavik.Controls.Properties.Resources.trackR;
            PlanMid = daltavik.Controls.Properties.Resources.trackMidRight;
            PlanMidOn = daltavik.Controls.Properties.Resources.trackMidLeft;

        }

        private void TrackBarPic_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Nothing is painted, not even the thumb, until all four track images are set.
            if (_PlanLeft == null || _PlanRight == null || _PlanMid == null || _PlanMidOn == null)
            {
                return;
            }
            {
                Graphics g = e.Graphics;
                //画轨道左边
                g.DrawImage(_PlanLeft, 0, 6);
                g.DrawImage(_PlanRight, Width - _PlanRight.Width, 6);
                TextureBrush brush = new TextureBrush(_PlanMid);
                // The middle image is tiled into a temporary bitmap as wide as the gap between the
                // end pieces. That bitmap is then copied to the screen at y = 6, like the end
                // pieces.
                Rectangle r = new Rectangle(_PlanLeft.Width, 6, Width - _PlanRight.Width - _PlanLeft.Width, _PlanMid.Height);
                Bitmap image = new Bitmap(r.Width, r.Height);
                Graphics imgg = Graphics.FromImage(image);
                imgg.FillRectangle(brush, new Rectangle(0, 0, image.Width, image.Height));
                brush.Dispose();
                g.DrawImage(image, r, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                imgg.Dispose();
                image.Dispose();

                // Outside a drag the thumb follows CurrentValue. With Width 141 and a 10-pixel
                // thumb the range is 131, so value 49 of 100 gives left 49 × 131 / 100 = 64 in
                // integer maths. The MaxNum check keeps this from dividing by zero.
                if (MaxNum != 0 && !MouDown)
                    BtnRect = new Rectangle((CurrentValue * ((Width - BtnRect.Width))) / MaxNum, 0, BtnRect.Width, BtnRect.Height);

                // The filled part is drawn only once the thumb is past the left end piece. It runs
                // from that piece to the thumb's left edge plus 11 pixels.
                if (BtnRect.Left > _PlanLeft.Width)
                {
                    Bitmap image1 = new Bitmap(BtnRect.Left - _PlanLeft.Width + 11, _PlanMidOn.Height);
                    Graphics imgg1 = Graphics.FromImage(image1);
                    brush = new TextureBrush(_PlanMidOn);
                    imgg1.FillRectangle(brush, new Rectangle(0, 0, image1.Width, image1.Height));
                    brush.Dispose();
                    r = new Rectangle(_PlanLeft.Width, 6, image1.Width, image1.Height);
                    e.Graphics.DrawImage(image1, r, new Rectangle(0, 0, image1.Width, image1.Height), GraphicsUnit.Pixel);
                    imgg1.Dispose();
                    image1.Dispose();
                }



                // All three thumb images use the normal image's size as the source rectangle and
                // are scaled into BtnRect, so states 1 and 2 also need PlanBtnNol set.
                switch (BtnState)
                {
                    case 0:
                        g.DrawImage(
                            _PlanBtnNol,
                            BtnRect,
                            new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height),
                            GraphicsUnit.Pixel);

                        break;
                    case 1:
                        g.DrawImage(
                            _PlanBtnOn,
                            BtnRect,
                            new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height),
                            GraphicsUnit.Pixel);

                        break;
                    case 2:
                        g.DrawImage(
                            _PlanBtnDown,
                            BtnRect,
                            new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height),
                            GraphicsUnit.Pixel);

                        break;

                }
            }
        }

        private void TrackBarPic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A press on the thumb starts a drag. The start point and left edge are kept for
            // MouseMove, and IsMove stays false until MouseMove runs during the drag.
            if (BtnRect.Contains(e.X, e.Y))
            {
                DownPoint = new Point(e.X, e.Y);
                MouDown = true;
                DownBtnLeft = BtnRect.Left;
                BtnState = 2;
                Invalidate();
                IsMove = false;

            }
            else
            {//判断鼠标是否按在两边
                // A press beside the thumb centres it on the pressed point, clamped to
                // 0 .. Width - thumb width. The value is then set from the new position.
                Point p = new Point(e.X - BtnRect.Width / 2, BtnRect.Top);
                if (p.X < 0)
                {
                    p.X = 0;
                }
                if (p.X > Width - BtnRect.Width)
                {
                    p.X = Width - BtnRect.Width;
                }

                Size size = new Size(BtnRect.Width, BtnRect.Height);
                BtnRect = new Rectangle(p, size);
                IsMove = true;
                // A click at x = 100 with Width 141 and a 10-pixel thumb puts the left edge at 95,
                // so the value is 100 × 95 / 131 = 72. MouDown stays false, so no drag follows
                // this press.
                CurrentValue = (MaxNum * (Math.Abs(BtnRect.Left))) / (Width - BtnRect.Width);

                // DownBtnLeft still holds the left edge from the last press on the thumb. The
                // CurrentValue setter above has already invalidated the control.
                if (DownBtnLeft != btnRect.Left)
                {
                    Invalidate();
                }
            }
        }

        private void TrackBarPic_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Ends the drag and switches the thumb to the hover image.
            if (MouDown)//判断是否是鼠标按下的状态
            {
                MouDown = false;
                BtnState = 1;
                Invalidate();
            }
            else
            {
                //判断是否鼠标在按钮的左右点击
                Point p = new Point(e.X - BtnRect.Width / 2, BtnRect.Top);
                // Outside a drag, the thumb is centred on the release point without touching
                // CurrentValue, so the next paint puts it back at the value's position.
                if (p.X < 0)
                {
                    p.X = 0;
                }
                if (p.X > Width - BtnRect.Width)
                {
                    p.X = Width - BtnRect.Width;
                }

                Size size = new Size(BtnRect.Width, BtnRect.Height);
                BtnRect = new Rectangle(p, size);
            }
            // This runs after both branches, so a release that ends a drag and a release after a
            // press beside the thumb each report the final value once.
            if (isMove)
            {
                if (TrackMouseUp != null)
                {
                    TrackMouseUp(CurrentValue);
                }
                isMove = false;
            }
        }

        private void TrackBarPic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Left edge and thumb image before this move. A change of either repaints, so the
            // hover image shows as soon as the mouse is over the thumb.
            int oldLeft = btnRect.Left;
            int state = BtnState;
            try
            {
                if (BtnRect.Contains(e.X, e.Y))
                {
                    BtnState = 1;//图片变换为指针被激活的图片
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    BtnState = 0;//指针没有被激活，图片为激活的图片
                    this.Cursor = Cursors.Default;
                }


                // The new left edge is clamped to 0 .. Width − thumb width. Pressing at x = 45
                // with the thumb at 40 and moving to x = 70 gives 65, then a value of 100 × 65 /
                // 131 = 49. The pressed image overrides the hover result above even when the
                // pointer has left the thumb.
                if (MouDown)
                {
                    Point p = new Point(DownBtnLeft + (e.X - DownPoint.X), BtnRect.Top);
                    if (p.X < 0)
                    {
                        p.X = 0;
                    }
                    if (p.X > Width - BtnRect.Width)
                    {
                        p.X = Width - BtnRect.Width;
                    }

                    Size size = new Size(BtnRect.Width, BtnRect.Height);
                    BtnRect = new Rectangle(p, size);
                    BtnState = 2;//鼠标点击，变化为被点击后的图片效果
                    CurrentValue = (MaxNum * (Math.Abs(BtnRect.Left))) / (Width - BtnRect.Width);

                    isMove = true;
                }
                if (oldLeft != btnRect.Left || state != BtnState)
                {
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown here, including one from a TrackValueChange handler raised
                // through CurrentValue, is shown in a message box instead of propagating.
                MessageBox.Show(ex.ToString());
            }
        }

        private void TrackBarPic_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving the control ends any drag and resets the thumb image, but isMove is left as
            // it is.
            BtnState = 0;
            MouDown = false;
            Invalidate();
        }

        private void TrackBarPic_Resize(object sender, System.EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the paint, mouse and resize handlers. The size set here is replaced by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "TrackBarPic";
            this.Size = new System.Drawing.Size(180, 13);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TrackBarPic_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBarPic_MouseDown);
            this.MouseLeave += new System.EventHandler(this.TrackBarPic_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TrackBarPic_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBarPic_MouseUp);
            this.Resize += new System.EventHandler(this.TrackBarPic_Resize);
            this.ResumeLayout(false);
        }
    }
}
