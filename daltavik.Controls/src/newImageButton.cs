using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// 图片按钮控件 类似于Xp的<strong>mce</strong>菜单
    /// </summary>
    public class newImageButton : UserControl
    {
        private System.ComponentModel.IContainer components;

        #region 变量

        /// <summary>
        /// 鼠标是否按下
        /// </summary>
        private bool _isMouseDown = false;
        /// <summary>
        /// 鼠标是否位于控件上方
        /// </summary>
        private bool _isMouseEnter = false;
        /// <summary>
        /// 是否为当前选中状态
        /// </summary>
        /// <summary>
        /// 默认状态图片
        /// </summary>
        private Image _defaultImage;
        /// <summary>
        /// 鼠标悬停时的图片
        /// </summary>
        private Image _mouseEnterImage;
        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>
        private Image _mouseDownImage;
        /// <summary>
        /// 不可用状态时的图片
        /// </summary>
        private Image _disabledImage;
        /// <summary>
        /// 选中状态的图片
        /// </summary>
        private Image _selectedImage;

        #endregion

        #region dispose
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
        #endregion // dispose

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        }

        #region 图片
        /// <summary>
        /// 默认状态图片
        /// </summary>
        public Image DefaultImage
        {
            get { return _defaultImage; }
            set
            {
                _defaultImage = value;
                // DefaultImage is the only image setter that reapplies the background. The other
                // setters only raise ImageChanged, and the new image appears at the next state
                // change.
                SetBackgroundImage();
                OnImageChanged(new EventArgs());
            }
        }

        /// <summary>
        /// 鼠标悬停时的图片
        /// </summary>
        public Image MouseEnterImage
        {
            get { return _mouseEnterImage; }
            set
            {
                _mouseEnterImage = value;
                OnImageChanged(new EventArgs());
            }
        }

        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>
        public Image MouseDownImage
        {
            get { return _mouseDownImage; }
            set
            {
                _mouseDownImage = value;
                OnImageChanged(new EventArgs());
            }
        }

        /// <summary>
        /// 不可用状态时的图片
        /// </summary>
        public Image DisabledImage
        {
            get { return _disabledImage; }
            set
            {
                _disabledImage = value;
                OnImageChanged(new EventArgs());

            }
        }

        /// <summary>
        /// 选中状态的图片
        /// </summary>
        public Image SelectedImage
        {
            get { return _selectedImage; }
            set
            {
                _selectedImage = value;
                OnImageChanged(new EventArgs());
            }
        }

        /// <summary>
        /// 图片更改事件
        /// </summary>
        public event EventHandler ImageChanged;
        /// <summary>
        /// 图片更改
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnImageChanged(EventArgs e)
        {
            if (ImageChanged != null) ImageChanged(this, e);
        }
        #endregion // 图片

        #region Selected
        private bool selected = false;
        /// <summary>
        /// 被选中状态
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                // Reapplies the background, and raises SelectedChanged when the value changes.
                bool changed = selected != value;
                selected = value;
                if (changed)
                {
                    OnSelectedChanged(new EventArgs());
                }
                else
                {
                    SetBackgroundImage();
                }
            }
        }
        /// <summary>
        /// 启用Selected状态
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        [Description("是否启用Selected状态")]
        [Category("状态")]
        public bool UseSelected { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Browsable(true)]
        [DefaultValue("")]
        [Category("外观")]
        [Description("将要在控件上显示的文本")]
        // UserControl hides Text from the designer's generated code; this brings it back.
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// 鼠标是否位于控件区域里
        /// </summary>
        bool IsMouseEnter
        {
            get { return _isMouseEnter; }
            set
            {
                _isMouseEnter = value;
                SetBackgroundImage();
            }
        }
        /// <summary>
        /// 鼠标是否按下
        /// </summary>
        bool IsMouseDown
        {
            get { return _isMouseDown; }
            set
            {
                _isMouseDown = value;
                SetBackgroundImage();
            }
        }
        /// <summary>
        /// 状态更改事件
        /// </summary>
        public event EventHandler SelectedChanged;
        /// <summary>
        /// 状态改变
        /// </summary>
        /// <param name="e"></param>
        protected void OnSelectedChanged(EventArgs e)
        {
            SetBackgroundImage();
            if (SelectedChanged != null) SelectedChanged(this, e);
        }
        #endregion // Selected

        /// <summary>
        /// Shows one of five images as BackgroundImage according to enabled, selected, pressed and
        /// hover state, with Text drawn on top.
        /// </summary>
        public newImageButton()
        {
            InitializeComponent();

            DoubleBuffered = true;
        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A press sets Selected only when UseSelected is on, and nothing here clears it.
            // After that press the selected image shows until the owner sets Selected to false.
            IsMouseDown = true;
            if (UseSelected)
            {
                Selected = true;
            }
            base.OnMouseDown(e);
        }
        /// <summary>
        /// 鼠标松开事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            IsMouseDown = false;
            base.OnMouseUp(e);
        }
        /// <summary>
        /// 鼠标进入事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            IsMouseEnter = true;

            base.OnMouseEnter(e);
        }
        /// <summary>
        /// 鼠标移出事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            IsMouseEnter = false;
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// 可用状态改变事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The image is chosen before the base raises EnabledChanged, so handlers already see
            // the new background.
            SetBackgroundImage();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// 鼠标单击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (UseSelected)
            {
                Selected = true;
            }
            base.OnMouseClick(e);
        }
        /// <summary>
        /// 设置背景图片
        /// </summary>
        private void SetBackgroundImage()
        {

            // Priority is disabled, then selected, pressed, hover, default. A null image for the
            // winning state leaves no background image; it does not fall back to a lower state.
            if (!this.Enabled)
            {
                SetBackgroundImage(DisabledImage);
                return;
            }
            if (Selected)
            {
                SetBackgroundImage(SelectedImage);
                return;
            }
            if (IsMouseDown)
            {
                SetBackgroundImage(MouseDownImage);
                return;
            }
            if (IsMouseEnter)
            {
                SetBackgroundImage(MouseEnterImage);
                return;
            }
            SetBackgroundImage(DefaultImage);

        }
        /// <summary>
        /// 设置背景图片
        /// </summary>
        /// <param name="image"></param>
        private void SetBackgroundImage(Image image)
        {
            // Skips the assignment, and the repaint that goes with it, when the image is already
            // the background.
            if (System.Object.ReferenceEquals(image, this.BackgroundImage)) return;
            this.BackgroundImage = image;



        }

        /// <summary>
        /// 绘制事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //绘制背景图片
            base.OnPaint(e);

            //绘制文字
            PaintText(e);
        }
        /// <summary>
        /// 文本改变事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Refresh paints at once, before TextChanged handlers run.
            Refresh();
            base.OnTextChanged(e);
        }
        ///<summary>
        ///绘制文字
        ///</summary>
        /// <param name="e"></param>
        private void PaintText(PaintEventArgs e)
        {
            //测量文字区域
            SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);
            //文字左上坐标
            float X = (this.Width - textSize.Width) / 2; // 水平居中
            // Both coordinates are then raised to at least the padding plus 3. Example: Width 100,
            // text 80 wide, Padding.Left 10 gives a centre of 10, raised to 13. Text wider than
            // the control is pinned left and runs past the right edge.
            float Y = (this.Height - textSize.Height) / 2;  //垂直居中

            //如果文字X坐标小于Padding.Left+3则X=Padding.Left+3
            if (X < this.Padding.Left + 3) X = this.Padding.Left + 3;
            //如果文字Y坐标小于Padding.Top+3则Y=Padding.Top+3
            if (Y < this.Padding.Top + 3) Y = this.Padding.Top + 3;

            //绘制文字
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(this.Text, this.Font, brush, new PointF(X, Y));
            }


        }

    }
}
