/*
 * Draws a horizontal track, fills it up to the displayed position and places a thumb, drawn from
 * an image or as a filled circle, that the mouse can drag. SetElementOffset derives the track's
 * insets and size from the control size and the thumb image. BtnRectangleChanged places the thumb
 * from ValueTemp, and OnPaint draws from those results. The mouse handlers move ValueTemp, raise
 * DragValueChanged on release and then commit Value. The hover and press flags feed SetBtnImage,
 * which picks the thumb image, and a new thumb image reruns the layout.
 */
namespace daltavik.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Seek bar with a draggable thumb. ValueTemp is the displayed position and Value is the
    /// committed one. During a drag only ValueTemp follows the mouse. Value is set on release, or
    /// on every move when AlwaysChangeValue is true.
    /// </summary>
    [DefaultEvent("DragValueChanged")]
    public class PlayProgressBar : UserControl
    {
        /// <summary>
        /// Thumb bounds in client coordinates. OnPaint draws into them and OnMouseMove hit-tests
        /// against them.
        /// </summary>
        private Rectangle _valueBtnRectangle;
        private bool _isMouseEnter;
        /// <summary>
        /// True while a drag is in progress. Only OnMouseDown sets it, and only when
        /// CanChangeProgressByMouse allows.
        /// </summary>
        private bool _isMouseDown;
        private bool _isMouseEnter_btn;
        private bool _isMouseDown_btn;
        /// <summary>
        /// Position and pointer X at the press; OnMouseMove measures the drag relative to them.
        /// </summary>
        private long _mouseDownValue;
        private int _mouseDownLocationX;
        private long _valueTemp;
        /// <summary>
        /// Track insets. y centres the track vertically, and x is half the thumb width so the thumb
        /// centre can sit on either end of the track.
        /// </summary>
        private int _elementOffset_y;
        private int _elementOffset_x;
        /// <summary>
        /// Lower clamp for Value and ValueTemp. Nothing here assigns it, so it stays 0.
        /// </summary>
        private int _minValue;
        private long _maxValue = 100L;
        private long _value;
        private Bitmap _valueBtnImage;
        private Bitmap _valueImageBtnOn;
        private Bitmap _valueImageBtnDown;
        private Bitmap _valueImageBtnDefault;
        private Bitmap _valueImageBtnDisabled;
        private Bitmap _progressBackImage;
        private Color _valueBtnColor = Color.Red;
        private Bitmap _foreImage;
        private int _progressHeight;
        private int _progressWidth;
        private bool _alwaysShowProgressBtn;
        private bool _canChangeProgressByMouse = true;
        private bool _alwaysChangeValue;
        private IContainer components;

        public PlayProgressBar()
        {
            // InitializeComponent sets a size before the SizeChanged handlers below are attached,
            // so that size computes no layout; the Height and Width assignments further down do.
            this.InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            // A new size recomputes the track insets and size, then the thumb rectangle.
            this.SizeChanged += delegate { this.SetElementOffset(); };
            this.SizeChanged += new EventHandler(this.BtnRectangleChanged);
            // SizeChanged is already hooked here, so these assignments recompute the track and
            // the thumb rectangle.
            this.Height = 14;
            this.Width = 100;
            // BackColor fills the unfinished track and ForeColor the finished part whenever the
            // matching image is not set.
            this.BackColor = Color.Blue;
            this.ForeColor = Color.Yellow;
        }

        /// <summary>
        /// Win32 GetKeyState: a negative result means the key is down.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int vKey);

        /// <summary>
        /// Clamps into MinValue..MaxValue, then re-places the thumb and repaints the whole control.
        /// With MaxValue 100, 130 becomes 100 and -5 becomes 0.
        /// </summary>
        private long ValueTemp
        {
            get
            {
                return this._valueTemp;
            }
            set
            {
                if (value > this.MaxValue)
                {
                    value = this.MaxValue;
                }
                if (value < this.MinValue)
                {
                    value = this.MinValue;
                }
                this._valueTemp = value;
                this.BtnRectangleChanged(this, new EventArgs());
                this.Invalidate();
            }
        }

        public Rectangle ValueBtnRectangle
        {
            get
            {
                return this._valueBtnRectangle;
            }
            set
            {
                this._valueBtnRectangle = value;
            }
        }

        /// <summary>
        /// Setting this moves the left inset without recomputing ProgressWidth. SetElementOffset
        /// overwrites it on the next resize or thumb image change.
        /// </summary>
        public int ElementOffset_X
        {
            get
            {
                return this._elementOffset_x;
            }
            set
            {
                this._elementOffset_x = value;
            }
        }

        [DefaultValue(100)]
        [Category("进度")]
        [Browsable(true), Description("进度最大值")]
        public long MaxValue
        {
            get
            {
                return this._maxValue;
            }
            set
            {
                // Zero or negative becomes 1, which keeps the divisions by MaxValue in layout and
                // painting nonzero. Value and the thumb are not re-clamped or moved here.
                value = (value <= 0L) ? 1L : value;
                this._maxValue = value;
            }
        }

        [Category("进度")]
        [Description("进度最小值"), DefaultValue(0), Browsable(true)]
        public int MinValue
        {
            get
            {
                return this._minValue;
            }
        }

        [DefaultValue(0), Category("进度")]
        [Browsable(true), Description("当前进度值")]
        public long Value
        {
            get
            {
                return this._value;
            }
            // Clamps like ValueTemp. Outside a drag the displayed position follows the new value;
            // during a drag it stays with the pointer. ValueChanged fires on every assignment,
            // including one that repeats the value already held.
            set
            {
                if (value > this.MaxValue)
                {
                    value = this.MaxValue;
                }
                if (value < this.MinValue)
                {
                    value = this.MinValue;
                }
                this._value = value;
                if (!this._isMouseDown)
                {
                    this.ValueTemp = this._value;
                }
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, new EventArgs());
                }
            }
        }

        public Bitmap ValueBtnImage
        {
            get
            {
                return this._valueBtnImage;
            }
            // Only a different image triggers work: the insets are re-derived from its width, the
            // thumb is re-placed and its new rectangle repainted.
            set
            {
                if (this._valueBtnImage != value)
                {
                    this._valueBtnImage = value;
                    this.SetElementOffset();
                    this.BtnRectangleChanged(this, new EventArgs());
                    this.Invalidate(this.ValueBtnRectangle);
                }
            }
        }

        private bool IsMouseEnter_btn
        {
            get
            {
                return this._isMouseEnter_btn;
            }
            // Every assignment reselects the thumb image, even when the flag keeps its value.
            set
            {
                this._isMouseEnter_btn = value;
                this.SetBtnImage();
            }
        }

        private bool IsMouseDown_btn
        {
            get
            {
                return this._isMouseDown_btn;
            }
            set
            {
                this._isMouseDown_btn = value;
                this.SetBtnImage();
            }
        }

        [DefaultValue(true), Category("外形"), Description("进度按钮图片(鼠标在按钮之上)"), Browsable(true)]
        public Bitmap ValueImageBtnOn
        {
            get
            {
                return this._valueImageBtnOn;
            }
            set
            {
                if (this._valueImageBtnOn != value)
                {
                    this._valueImageBtnOn = value;
                    this.SetBtnImage();
                }
            }
        }

        [DefaultValue(true), Category("外形"), Description("进度按钮图片(鼠标在按钮按下)"), Browsable(true)]
        public Bitmap ValueImageBtnDown
        {
            get
            {
                return this._valueImageBtnDown;
            }
            set
            {
                if (this._valueImageBtnDown != value)
                {
                    this._valueImageBtnDown = value;
                    this.SetBtnImage();
                }
            }
        }

        [Browsable(true), DefaultValue(true), Description("进度按钮图片(默认)"), Category("外形")]
        public Bitmap ValueImageBtnDefault
        {
            get
            {
                return this._valueImageBtnDefault;
            }
            set
            {
                if (this._valueImageBtnDefault != value)
                {
                    this._valueImageBtnDefault = value;
                    this.SetBtnImage();
                }
            }
        }

        [Category("外形"), Description("进度按钮图片(禁用)"), Browsable(true), DefaultValue(true)]
        public Bitmap ValueImageBtnDisabled
        {
            get
            {
                return this._valueImageBtnDisabled;
            }
            set
            {
                if (this._valueImageBtnDisabled != value)
                {
                    this._valueImageBtnDisabled = value;
                    this.SetBtnImage();
                }
            }
        }

        [Category("外形"), Browsable(true), DefaultValue(true), Description("进度按钮颜色")]
        public Color ValueBtnColor
        {
            get
            {
                return this._valueBtnColor;
            }
            set
            {
                this._valueBtnColor = value;
            }
        }

        [Category("外形"), DefaultValue(true), Description("未完成的进度需要的图片"), Browsable(true)]
        public Bitmap ProgressBackImage
        {
            get
            {
                return this._progressBackImage;
            }
            set
            {
                this._progressBackImage = value;
            }
        }

        [Category("外形"), Browsable(true), DefaultValue(true), Description("已完成的进度需要的图片")]
        public Bitmap ForeImage
        {
            get
            {
                return this._foreImage;
            }
            set
            {
                this._foreImage = value;
            }
        }

        public int ProgressHeight
        {
            get
            {
                return this._progressHeight;
            }
            set
            {
                this._progressHeight = value;
                // When ForeImage is wider than the track and both sizes are positive, it is
                // replaced by a copy scaled to the track; a 300 px image on an 86 by 4 track
                // becomes 86 by 4. The replacement stays, so a later, wider track still uses the
                // smaller copy.
                if ((((this.ForeImage != null) && (this.ForeImage.Width > this._progressWidth)) && (this._progressWidth > 0)) && (this._progressHeight > 0))
                {
                    this.ForeImage = (Bitmap)this.ForeImage.GetThumbnailImage(this._progressWidth, this._progressHeight, null, new IntPtr(0));
                }
            }
        }

        public int ProgressWidth
        {
            get
            {
                return this._progressWidth;
            }
            set
            {
                this._progressWidth = value;
                if ((((this.ForeImage != null) && (this.ForeImage.Width > this._progressWidth)) && (this._progressWidth > 0)) && (this._progressHeight > 0))
                {
                    this.ForeImage = (Bitmap)this.ForeImage.GetThumbnailImage(this._progressWidth, this._progressHeight, null, new IntPtr(0));
                }
            }
        }

        public bool AlwaysShowProgressBtn
        {
            get
            {
                return this._alwaysShowProgressBtn;
            }
            set
            {
                this._alwaysShowProgressBtn = value;
            }
        }

        /// <summary>
        /// When false, a press starts no drag, but the thumb still reacts to hover.
        /// </summary>
        public bool CanChangeProgressByMouse
        {
            get
            {
                return this._canChangeProgressByMouse;
            }
            set
            {
                this._canChangeProgressByMouse = value;
            }
        }

        /// <summary>
        /// When true, a drag sets Value, and so raises ValueChanged, on each mouse move instead of
        /// once on release.
        /// </summary>
        public bool AlwaysChangeValue
        {
            get
            {
                return this._alwaysChangeValue;
            }
            set
            {
                this._alwaysChangeValue = value;
            }
        }

        [Browsable(true)]
        [Description("属性值改变事件")]
        public event EventHandler ValueChanged;

        [Description("进度拖动当前进度值改变事件"), Browsable(true)]
        public event DragValueChangedHandler DragValueChanged;

        protected void BtnRectangleChanged(object sender, EventArgs e)
        {
            if (this.ValueBtnImage != null)
            {
                // The thumb centre is ProgressWidth * ValueTemp / MaxValue plus the left inset, in
                // integer division, and the rectangle is centred on it at the top.
                this.ValueBtnRectangle = new Rectangle(((int)(((this.ProgressWidth * this.ValueTemp) / this.MaxValue) + this._elementOffset_x)) - (this.ValueBtnImage.Width / 2), 0, this.ValueBtnImage.Width, this.ValueBtnImage.Height);
            }
            else
            {
                // Without an image the thumb is a square of the control height. Width 100, height
                // 14 and no image give inset 7 and track 86, so ValueTemp 50 of 100 gives centre
                // 43 + 7 = 50 and x = 50 - 7 = 43.
                int x = ((int)(((this.ProgressWidth * this.ValueTemp) / this.MaxValue) + this._elementOffset_x)) - (this.Height / 2);
                this.ValueBtnRectangle = new Rectangle(x, 0, this.Height, this.Height);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Switches the thumb to or from the disabled image.
            this.SetBtnImage();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this._isMouseEnter = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this._isMouseEnter = false;
            // Leaving the control while over the thumb also drops its hover image.
            this.IsMouseEnter_btn = false;
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.CanChangeProgressByMouse)
            {
                // A press jumps to the pointer, scaled over the full Width rather than the track:
                // width 100, MaxValue 100 and a click at x 30 give 30. No button is checked, so
                // any mouse button does this.
                this.ValueTemp = (this.MaxValue * e.X) / this.Width;
                this._isMouseDown = true;
                this.IsMouseDown_btn = true;
                this._mouseDownLocationX = e.X;
                this._mouseDownValue = this.ValueTemp;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only a drag started in OnMouseDown is finished here. Both flags are cleared before
            // Value is set, so its setter also syncs ValueTemp.
            if (this._isMouseDown)
            {
                this.IsMouseDown_btn = false;
                this._isMouseDown = false;
                // Fires before Value is committed. Unless AlwaysChangeValue is on, handlers still
                // see the old Value alongside NewValue.
                if (this.DragValueChanged != null)
                {
                    ProgressDragValueChangedEventArgs args = new ProgressDragValueChangedEventArgs(this.ValueTemp);
                    this.DragValueChanged(this, args);
                }
                this.Value = this.ValueTemp;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // A move with the left button already up finishes a drag as if the button had been
            // released. Without a drag there is nothing to release.
            if (this._isMouseDown && GetKeyState(1) > -1)
            {
                this.OnMouseUp(e);
            }
            // The hit test is inclusive on both edges. The thumb hover flag is cleared only when
            // it was set, which avoids repeated SetBtnImage calls.
            if (((e.X >= this.ValueBtnRectangle.X) && (e.X <= (this.ValueBtnRectangle.X + this.ValueBtnRectangle.Width))) && (e.Y >= this.ValueBtnRectangle.Y))
            {
                if (e.Y <= (this.ValueBtnRectangle.Y + this.ValueBtnRectangle.Height))
                {
                    this.IsMouseEnter_btn = true;
                    if (this._isMouseDown)
                    {
                        this.IsMouseDown_btn = true;
                    }
                }
                else if (this.IsMouseEnter_btn)
                {
                    this.IsMouseEnter_btn = false;
                }
            }
            else if (this.IsMouseEnter_btn)
            {
                this.IsMouseEnter_btn = false;
            }
            if (this._isMouseDown)
            {
                // This is a relative drag: the pointer's travel since the press, scaled by
                // MaxValue / ProgressWidth, is added to the press position, and the setter clamps
                // the result. MaxValue 100, track 86, press at x 30 with position 30, pointer at x
                // 73: 100 * 43 / 86 = 50, giving 80. Travel is scaled by the track width, while
                // the initial press used Width.
                this.ValueTemp = (this.MaxValue * (e.X - this._mouseDownLocationX)) / this.ProgressWidth + this._mouseDownValue;
                if (this.AlwaysChangeValue)
                {
                    this.Value = this.ValueTemp;
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// The press image needs the pointer over both the thumb and the control with a drag in
        /// progress, and a disabled control always gets the disabled image. If the chosen image is
        /// null, the thumb becomes a ValueBtnColor circle sized by Height.
        /// </summary>
        private void SetBtnImage()
        {
            if (base.Enabled)
            {
                if (this.IsMouseEnter_btn && this._isMouseEnter)
                {
                    if (this.IsMouseDown_btn && this._isMouseDown)
                    {
                        this.ValueBtnImage = this.ValueImageBtnDown;
                    }
                    else
                    {
                        this.ValueBtnImage = this.ValueImageBtnOn;
                    }
                }
                else
                {
                    this.ValueBtnImage = this.ValueImageBtnDefault;
                }
            }
            else
            {
                this.ValueBtnImage = this.ValueImageBtnDisabled;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.ProgressBackImage != null)
            {
                // The back image is stretched to the track size at the insets.
                e.Graphics.DrawImage(this.ProgressBackImage, this._elementOffset_x, this._elementOffset_y, this.ProgressWidth, this.ProgressHeight);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(this.BackColor))
                {
                    e.Graphics.FillRectangle(brush, this._elementOffset_x, this._elementOffset_y, this.ProgressWidth, this.ProgressHeight);
                }
            }
            // The filled width is ProgressWidth * ValueTemp / MaxValue; with track 86 and
            // ValueTemp 25 of 100 that is 21 px. At ValueTemp 0 or without ForeImage the ForeColor
            // fill is used, which is zero wide at 0.
            if (((this.ForeImage != null) && (this.ValueTemp != 0L)) && (this.MaxValue != 0L))
            {
                // A ForeImage narrower than the track is stretched over the filled width. A wider
                // one has its left part copied at the same width in pixels, so the image is
                // revealed rather than squeezed.
                if (this.ForeImage.Width < this.ProgressWidth)
                {
                    e.Graphics.DrawImage(this.ForeImage, new Rectangle(this._elementOffset_x, this._elementOffset_y, (int)((this.ProgressWidth * this.ValueTemp) / this.MaxValue), this.ProgressHeight));
                }
                else
                {
                    e.Graphics.DrawImage(this.ForeImage, new Rectangle(this._elementOffset_x, this._elementOffset_y, (int)((this.ProgressWidth * this.ValueTemp) / this.MaxValue), this.ProgressHeight), 0f, 0f, (float)((this.ProgressWidth * this.ValueTemp) / this.MaxValue), (float)this.ForeImage.Height, GraphicsUnit.Pixel);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.FillRectangle(brush, (float)this._elementOffset_x, (float)this._elementOffset_y, (float)((this.ProgressWidth * this.ValueTemp) / this.MaxValue), (float)this.ProgressHeight);
                }
            }
            // The thumb is drawn only while hovered, unless AlwaysShowProgressBtn is set.
            if (this.AlwaysShowProgressBtn || this._isMouseEnter)
            {
                // The thumb image is drawn at the rectangle's size, which BtnRectangleChanged
                // takes from the image itself.
                if (this.ValueBtnImage != null)
                {
                    e.Graphics.DrawImage(this.ValueBtnImage, this.ValueBtnRectangle);
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(this.ValueBtnColor))
                    {
                        e.Graphics.FillEllipse(brush, this.ValueBtnRectangle);
                    }
                }
            }
        }

        private void PlayProgressBar_Load(object sender, EventArgs e)
        {
            // The insets are computed here and on every size change.
            this.SetElementOffset();
        }

        private void SetElementOffset()
        {
            // y centres a track of the current ProgressHeight, or of the back image height, and
            // ProgressHeight is then taken back from y. Height 14 with ProgressHeight 4 gives y 5
            // and keeps 4; height 15 gives y 5 and raises it to 5.
            this._elementOffset_y = (this.ProgressBackImage != null) ? ((this.Height - this.ProgressBackImage.Height) / 2) : ((this.Height - this.ProgressHeight) / 2);
            if (this.ValueBtnImage != null)
            {
                // The inset is half the thumb width on each side, so the thumb stays inside the
                // control at both ends: width 100 and a 10 px thumb give inset 5 and track 90.
                this._elementOffset_x = this.ValueBtnImage.Width / 2;
            }
            else
            {
                this._elementOffset_x = this.Height / 2;
            }
            // Width is set first, so the ProgressWidth setter may scale ForeImage with the
            // previous ProgressHeight before the new one is assigned.
            this.ProgressWidth = this.Width - (this._elementOffset_x * 2);
            this.ProgressHeight = this.Height - (this._elementOffset_y * 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "PlayProgressBar";
            this.Size = new Size(150, 0x8a);
            this.Load += new EventHandler(this.PlayProgressBar_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Handler type for DragValueChanged; e.NewValue holds the released position.
        /// </summary>
        public delegate void DragValueChangedHandler(object sender, ProgressDragValueChangedEventArgs e);

        /// <summary>
        /// Carries the released position, fixed at construction.
        /// </summary>
        public class ProgressDragValueChangedEventArgs : EventArgs
        {
            private long _newValue;

            public ProgressDragValueChangedEventArgs(long value)
            {
                this._newValue = value;
            }

            public long NewValue
            {
                get
                {
                    return this._newValue;
                }
            }
        }
    }
}
