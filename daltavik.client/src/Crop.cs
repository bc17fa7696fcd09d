/*
 * Lets the user pick a crop rectangle and an optional image watermark over a scaled preview of
 * CropImage, and stores the result in the shared ParamLists settings. Crop_Load fits the image
 * into PicShow and, on the first showing only, resets both boxes. PicShow_Paint then draws the
 * image, the crop box (myRectangle) and, when enabled, the watermark box (myLittleRectangle) with
 * alpha, and copies both boxes into the numeric fields. Mouse handlers drag or resize whichever
 * box IsLittleRect picks, and the numeric fields and their small buttons edit the same boxes
 * directly; drags keep the watermark inside the crop box and move it along with it. OK converts
 * the boxes from preview pixels to frame units and copies them into flashplayerParams, while
 * Cancel rolls ParamLists back from flashplayerParams and rebuilds the boxes. The window is
 * borderless: WndProc turns hits on the form into caption drags, makes it transparent while
 * minimized and shows it again through a one-shot timerOpacity tick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using daltavik.Utility;
using daltavik.Controls;

namespace daltavik.client
{
    public partial class Crop : Form
    {
        /// <summary>
        /// Standard Win32 message numbers that WndProc handles itself instead of passing them to
        /// the default handler.
        /// </summary>
        private const int WM_SIZE = 0x0005;

        private const int WM_NCCALCSIZE = 0x0083;

        private const int WM_NCPAINT = 0x0085;

        private const int WM_NCACTIVATE = 0x0086;

        private const int WM_NCLBUTTONDBLCLK = 0x00A3;

        /// <summary>
        /// Custom message number; WndProc answers it by applying the language texts again, as the
        /// constructor does.
        /// </summary>
        private const int SHOWWINDOWTOTOP = 0x0608;

        /// <summary>
        /// Hit-test result that treats a press on the form's surface as a press on a title bar,
        /// which is what lets Windows drag this borderless window.
        /// </summary>
        private const int HTCAPTION = 2;

        public bool isScroll;

        /// <summary>
        /// True until the first Crop_Load has run. That Load resets both boxes, the watermark
        /// settings and both lock buttons, then clears the flag, so later showings keep the
        /// previous state and only tick the watermark box again.
        /// </summary>
        public bool IsNewCrop = true;

        private Point ScrollStart = new Point(134, 369);

        private Point ScrollEnd = new Point(226, 369);

        public string MouseDes;

        //记录是否添加水印
        private bool IsAddWaterMark = false;

        //窗体是否可以放大
        private bool _IsResize = false; 

        private Graphics MainPainter;

        /// <summary>
        /// Set by every PicShow paint and by each left mouse-up. In the mouse-down handlers it
        /// chooses between recording a drag anchor (true) and handing the press point to the
        /// rectangle as DownPointX/DownPointY (false).
        /// </summary>
        private bool RectReady = false;

        private bool RectReadyLittle = false;

        private Image baseImage;
            
        /// <summary>
        /// Last mouse position of a crop-box drag. It is refreshed on each move step, so each step
        /// applies only the delta since the previous event. The picWater handlers read and write it
        /// too.
        /// </summary>
        private Point moveModeDownPoint;

        /// <summary>
        /// Same role as moveModeDownPoint, for dragging the watermark box inside PicShow.
        /// </summary>
        private Point moveModeDownPointLittle;

        /// <summary>
        /// Crop box, held in PicShow pixel coordinates rather than image pixels; getCropData
        /// converts it to frame units.
        /// </summary>
        private MyRectangle myRectangle;

        /// <summary>
        /// Watermark box, also in PicShow pixels. Drags and crop resizes keep it inside
        /// myRectangle, and moving the crop box moves it by the same delta.
        /// </summary>
        private MyRectangle myLittleRectangle;
   
        /// <summary>
        /// Move and resize flags are recomputed from the rectangles on every mouse move; the
        /// picWater handlers reuse moveMode and changeSizeMode as well.
        /// </summary>
        private bool moveMode;

        //大框改变大小
        private bool changeSizeMode;

        private bool moveModeLittle;

        //小框改变大小
        private bool changeSizeModeLittle;

        public bool isMoveLittle = true; 

        /// <summary>
        /// Image the caller supplies before the form loads; it is drawn scaled, and its size alone
        /// decides the preview rectangle.
        /// </summary>
        public Image CropImage;

        /// <summary>
        /// Rectangle of the scaled CropImage inside PicShow, set in Crop_Load. getCropData and
        /// getLittleCropData divide by imageWidth and imageHeight, so both must be non-zero when OK
        /// runs, or integer division throws.
        /// </summary>
        public int imageX, imageY, imageHeight, imageWidth;

        /// <summary>
        /// Bound used when moving and resizing the crop box; it is rebuilt from imageX, imageY,
        /// imageWidth and imageHeight at the end of every Load.
        /// </summary>
        private Rectangle imageRect;

        /// <summary>
        /// Holds the last watermark image loaded by the import button; painting reloads the file
        /// from ParamLists.ImageWaterMarkPath instead of using this field.
        /// </summary>
        private Image ImageWater;

        /// <summary>
        /// Builds the controls, keeps the window transparent until a later WM_SIZE starts
        /// timerOpacity, resets the shared watermark settings to full opacity and no file, and
        /// wires the right-click handlers.
        /// </summary>
        public Crop()
        {
            InitializeComponent();
            this.Opacity = 0;
            // The window icon is taken from the running executable through ParamLists.ExtractIcon.
            this.Icon = System.Drawing.Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
            // Double buffering with all painting done in WM_PAINT reduces flicker, because the
            // boxes are repainted on almost every mouse move.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            myRectangle = new MyRectangle();
            myLittleRectangle = new MyRectangle();
            moveModeDownPoint = new Point();
            // ImageWaterMarkTrans is the 0..1 alpha factor that DrawAlpha applies; 1 means fully
            // opaque.
            ParamLists.ImageWaterMarkTrans = 1;
            ParamLists.ImageWaterMarkPath = null;
            this.Cursor = myRectangle.MyCursor;
            // The handler is attached to each top-level control and to each direct child of those,
            // which covers the contents of both panels, but not to controls nested any deeper.
            foreach (Control c in this.Controls)   //窗体上所有Controls添加MouseDown事件
            {
                c.MouseDown += new MouseEventHandler(c_MouseDown);
                if (c.HasChildren)
                {
                    foreach (Control cChild in c.Controls)
                    {
                        cChild.MouseDown += new MouseEventHandler(c_MouseDown);
                    }
                }
            }
            // The form surface gets its own handler, which sends the same message without any
            // control details.
            this.MouseDown += new MouseEventHandler(Form_MouseDown);
            //更换语言
            LanguageHelper langHelper = new LanguageHelper();
            // Applies the translated texts for this form; WndProc repeats these same steps when
            // SHOWWINDOWTOTOP arrives.
            langHelper.SetRangFrm(this);
            ElementObject elementObject = new ElementObject();
            elementObject.CurrLangStr = "en_us";
            elementObject.ActiveFrm = this;
            langHelper.ChangeLang(this, "");
            this.Icon = System.Drawing.Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
            // Starting the slider at its 255 maximum means the watermark is fully opaque.
            pro_transparency.Value = 255;          
        } 
        
        /// <summary>
        /// Runs on each load. It fits CropImage into PicShow, then either resets everything (first
        /// showing) or ticks the watermark box again when a file is still set, and finally opens
        /// the crop page.
        /// </summary>
        private void Crop_Load(object sender, EventArgs e)
        {
            MainPainter = PicShow.CreateGraphics();
            baseImage = BackgroundImage;
            // All drag and resize modes start off, so the first press after loading is not treated
            // as part of an earlier drag.
            RectReady = false;
            RectReadyLittle = false;
            changeSizeMode = false;
            changeSizeModeLittle = false;
            moveMode = false;
            moveModeLittle = false;
            
            // With no CropImage, the image rectangle keeps its previous values, which are zero on
            // a new form.
            if (CropImage != null)
            {
                imageWidth = CropImage.Width;
                imageHeight = CropImage.Height;
                // Only an image larger than PicShow minus a 10-pixel margin on each side is scaled
                // down; smaller images keep their own size.
                if (CropImage.Width > PicShow.Width - 20 || CropImage.Height > PicShow.Height - 20)
                {
                    // The ratios are compared by cross-multiplying, so no fraction is lost. Example:
                    // an 800x300 image in the 198x173 area is wider, so the width becomes 198 and
                    // the height 300 * 198 / 800 = 74.
                    if (CropImage.Width * (PicShow.Height - 20) > CropImage.Height * (PicShow.Width - 20))
                    {
                        imageWidth = (PicShow.Width - 20);
                        imageHeight = (CropImage.Height * (PicShow.Width - 20) / CropImage.Width);
                    }
                    else
                    {
                        imageHeight = (PicShow.Height - 20);
                        imageWidth = (CropImage.Width * (PicShow.Height - 20) / CropImage.Height);
                    }
                }
                // Centres the image horizontally; the top stays at the 10-pixel margin. Example:
                // the 198-wide result in the 218-wide PicShow gives imageX = 20 / 2 = 10.
                imageX = Math.Abs(PicShow.Width - imageWidth) / 2;
                imageY = 10;
            }

            // On a repeat showing, the checkbox is ticked again when a watermark file is still set
            // from the last session.
            if (!IsNewCrop)
            {
                if (!string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath))
                {
                    cbAddWaterMark.Checked = true;
                }
            }

            if (IsNewCrop)
            {
                IsNewCrop = false;
                // The crop box starts as the whole displayed image.
                myRectangle.Initialize(imageX, imageY, imageWidth, imageHeight);
                myRectangle.IsRadioPaint = false;
                myLittleRectangle.IsRadioPaint = false;
                IsAddWaterMark = false;
                cbAddWaterMark.Checked = false;
                WaterMark_TextBox.Text = string.Empty;
                ParamLists.ImageWaterMarkPath = string.Empty;
                pro_transparency.Value = 255;
                // 255 / 255 gives an alpha factor of exactly 1.
                ParamLists.ImageWaterMarkTrans = Math.Abs(pro_transparency.Value) / 255F;
                // The watermark box starts at zero size at the crop box's top-left corner.
                myLittleRectangle.Initialize(myRectangle.X, myRectangle.Y, 0, 0);
                // A Value that differs from the current one raises that field's ValueChanged
                // handler, which checks it against the boxes.
                txtWaterMarkX.Value = 0;
                txtWaterMarkY.Value = 0;
                txtWaterMarkWidth.Value = 0;
                txtWaterMarkHeight.Value = 0;
                //水印文件为空时禁止水印文本框操作
                txtWaterMarkHeight.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                txtWaterMarkWidth.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                txtWaterMarkX.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                txtWaterMarkY.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                SuoDingWater_Btn.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                pro_transparency.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);

                // Forcing the state to Change and then calling the click handler always lands in
                // its else branch. So the aspect lock ends up off, with the Normal skin, whatever
                // state the button had before.
                SuoDing_Btn.ButtonState = "Change";
                SuoDing_Btn_Click(null, null);

                // Same forced reset for the watermark lock.
                SuoDingWater_Btn.ButtonState = "Change";
                SuoDingWater_Btn_Click(null, null);
            }
            // Built after the reset so the bound matches the image as fitted above.
            imageRect = new Rectangle(imageX, imageY, imageWidth, imageHeight);

            this.pan_crop.SetDoubleBuffered(true);
            this.pan_watermark.SetDoubleBuffered(true);

            // btn_crop starts disabled in the designer. Its click shows the crop panel, hides the
            // watermark panel and swaps which tab button is enabled.
            if (btn_crop.Visible)
            {
                btn_crop_Click(btn_crop, EventArgs.Empty);
            }
            PicShow.Invalidate();
        }
     
        #region 刷新生成图片、水印图预览
        /// <summary>
        /// 初绘图和刷新绘图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicShow_Paint(object sender, PaintEventArgs e)
        {
            // Paint order matters: the image first, then the crop frame, then the watermark over
            // both.
            Graphics g = e.Graphics;
            g.DrawImage(CropImage, this.imageX, this.imageY, this.imageWidth, this.imageHeight);
            myRectangle.Draw(e, Color.Black);
            // The watermark is drawn only while a file is set and the checkbox is ticked; the
            // image is loaded from disk on each paint and released after drawing.
            if (!string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath) && this.IsAddWaterMark)
            {
                // The watermark frame is drawn first and the picture over it, and the watermark
                // fields are updated from the box on every repaint.
                myLittleRectangle.DrawLittle(e, Color.Blue);
                getLittleSelectImagePoint();
                using (Image mark = Image.FromFile(ParamLists.ImageWaterMarkPath))
                {
                    DrawAlpha(e.Graphics, mark, new Rectangle(myLittleRectangle.X, myLittleRectangle.Y, myLittleRectangle.Width, myLittleRectangle.Height), ParamLists.ImageWaterMarkTrans);
                }
            }
            // Marking both boxes ready here means the first press after any paint records a drag
            // anchor rather than a new start point.
            RectReady = true;
            RectReadyLittle = true;
            // Copies the crop box into the numeric fields on every repaint. The fields hold
            // offsets from the image's top-left, not PicShow coordinates. The values must stay
            // within the fields' 0..1000 range, or NumericUpDown throws.
            getSelectImagePoint();
        }
      
        #endregion

        #region 预览生成图片鼠标移动、绘制区域
        /// <summary>
        /// 生成图片鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicShow_MouseMove(object sender, MouseEventArgs e)
        {
            // Both boxes update their cursor and mode flags from the same mouse position;
            // IsLittleRect then decides which box the gesture applies to.
            myRectangle.CheckMouseLocation(e);
            myLittleRectangle.CheckMouseLocation(e);
            if (IsLittleRect())
            {
                this.Cursor = myLittleRectangle.MyCursor;
                changeSizeModeLittle = myLittleRectangle.ChangeSizeMode;
                // A drag only counts when the last recorded anchor lies inside the box, so a drag
                // has to start inside it.
                moveModeLittle = myLittleRectangle.MoveMode && myLittleRectangle.Contains(moveModeDownPointLittle.X, moveModeDownPointLittle.Y);
                if (changeSizeModeLittle)//改变小框大小
                {
                    // Resizing the watermark is bounded by the crop box, with a 4-pixel minimum on
                    // each side. A pointer outside the crop box ignores the whole event.
                    Rectangle bigRect = new Rectangle(myRectangle.X, myRectangle.Y, myRectangle.Width, myRectangle.Height);
                    if (bigRect.Contains(e.X,e.Y))
                    {
                        moveModeLittle = false;
                        myLittleRectangle.MinHeight = 4;
                        myLittleRectangle.MinWidth = 4;
                        myLittleRectangle.ChangeSizeRadio(e, bigRect);
                        PicShow.Invalidate();
                    }
                    else
                    {
                        // Returning here also skips any watermark drag for this event.
                        return;
                    }
                  
                }
                if (moveModeLittle)//小框移动
                {
                    // Both branches refresh the anchor, so a refused step is dropped rather than
                    // saved up. When the pointer comes back in range, the box moves on from where
                    // it stopped instead of jumping.
                    if (CheckSelectImageScopeLittle(e))
                    {
                        changeSizeModeLittle = false;
                        moveModeDownPointLittle.X = e.X;
                        moveModeDownPointLittle.Y = e.Y;
                        PicShow.Invalidate();
                    }
                    else
                    {
                        changeSizeModeLittle = false;
                        moveModeDownPointLittle.X = e.X;
                        moveModeDownPointLittle.Y = e.Y;
                        PicShow.Invalidate();
                    }
                }
            }
            else
            {
                // Crop-box gesture: same pattern as the watermark branch, bounded by imageRect
                // instead of the crop box.
                this.Cursor = myRectangle.MyCursor;
                changeSizeMode = myRectangle.ChangeSizeMode;
                moveMode = myRectangle.MoveMode && myRectangle.Contains(moveModeDownPoint.X, moveModeDownPoint.Y);
                if (changeSizeMode)//改变大框大小
                {
                    if (imageRect.Contains(e.X,e.Y))
                    {
                        moveMode = false;
                        // The crop box may not be resized smaller than the watermark box.
                        myRectangle.MinHeight = myLittleRectangle.Height;
                        myRectangle.MinWidth = myLittleRectangle.Width;
                        Rectangle cropBox = new Rectangle(myRectangle.X,myRectangle.Y, myRectangle.Width, myRectangle.Height);
                        Rectangle waterBox = new Rectangle(myLittleRectangle.X, myLittleRectangle.Y, myLittleRectangle.Width, myLittleRectangle.Height);
                        // Once any path value is set (string.Empty counts, as it is not null), a
                        // resize is skipped while the watermark box already reaches outside the
                        // crop box.
                        if (ParamLists.ImageWaterMarkPath != null && !cropBox.Contains(waterBox))
                        {
                            return;
                        }
                        // The old size is kept so that an axis where the resize would cut into the
                        // watermark can be put back.
                        int oldWidth = myRectangle.Width;
                        int oldHeight = myRectangle.Height;
                        myRectangle.ChangeSizeRadio(e, imageRect);
                        // After the resize, the watermark is pulled to the crop box's left or top
                        // edge if that edge moved past it. On the right or bottom, the crop box
                        // instead gets its old width or height back. Example: crop X 20 and width
                        // 100 (right edge 120), watermark right edge 120; a resize to width 95
                        // gives 115, so the width returns to 100.
                        if (myLittleRectangle.X <= myRectangle.X)
                        {
                            myLittleRectangle.X = myRectangle.X;
                        }
                        if (myLittleRectangle.Y <= myRectangle.Y)
                        {
                            myLittleRectangle.Y = myRectangle.Y;
                        }
                        if (myLittleRectangle.X + myLittleRectangle.Width >= myRectangle.X + myRectangle.Width)
                        {
                            myRectangle.Width = oldWidth;
                        }
                        if (myLittleRectangle.Y + myLittleRectangle.Height >= myRectangle.Y + myRectangle.Height)
                        {
                            myRectangle.Height = oldHeight;
                        }
                        PicShow.Invalidate();
                    }
                    else
                    {
                        // A pointer outside the displayed image ignores the event.
                        return;
                    }
                }
                if (moveMode)//大框移动
                {
                    // CheckSelectImageScope moves both boxes when the new position fits inside
                    // imageRect; either way the anchor follows the pointer.
                    if (CheckSelectImageScope(e))
                    {
                        changeSizeMode = false;
                        moveModeDownPoint.X = e.X;
                        moveModeDownPoint.Y = e.Y;
                        PicShow.Invalidate();
                    }
                    else
                    {
                        changeSizeMode = false;
                        moveModeDownPoint.X = e.X;
                        moveModeDownPoint.Y = e.Y;
                        PicShow.Invalidate();
                    }
                }
            }
        }

        private void PicShow_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button marks both boxes ready, so the next press starts a
                // drag.
                RectReady = true;
                RectReadyLittle = true;
            }
        }

        private void PicShow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // With a box ready, the press point becomes the drag anchor. Otherwise it is
                // handed to the rectangle as its DownPointX/DownPointY.
                if (RectReady)
                    moveModeDownPoint = new Point(e.X, e.Y);
                else
                {
                    myRectangle.DownPointX = e.X;
                    myRectangle.DownPointY = e.Y;
                }
                if (RectReadyLittle)
                    moveModeDownPointLittle = new Point(e.X, e.Y);
                else
                {
                    myLittleRectangle.DownPointX = e.X;
                    myLittleRectangle.DownPointY = e.Y;
                }
            }
        }
        #endregion

        #region 预览水印图片鼠标移动、绘制区域
        /// <summary>
        /// 水印图片区域绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picWater_Paint(object sender, PaintEventArgs e)
        {
            // Draws the watermark frame in picWater's own coordinates and copies the box into the
            // watermark fields.
            myLittleRectangle.DrawLittle(e, Color.Black);
            getLittleSelectImagePoint();
        }
       
        /// <summary>
        /// 水印图片鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicImage_MouseMove(object sender, MouseEventArgs e)
        {
            // Works on the picWater control rather than inside PicShow, so mouse positions are
            // relative to picWater. They are offset by its Location before being tested against
            // imageRect. The handler shares changeSizeMode, moveMode and moveModeDownPoint with
            // the crop-box handling.
            myLittleRectangle.CheckMouseLocation(e);
            this.Cursor = myLittleRectangle.MyCursor;
            changeSizeMode = myLittleRectangle.ChangeSizeMode;
            moveMode = myLittleRectangle.MoveMode && myLittleRectangle.Contains(moveModeDownPoint.X, moveModeDownPoint.Y);
            if (changeSizeMode)//改变水印图片大小
            {
                if (imageRect.Contains(picWater.Location.X + e.X, picWater.Location.Y + e.Y))
                {
                    moveMode = false;
                    myLittleRectangle.ChangeLittleSize(e, picWater);
                    picWater.Width = myLittleRectangle.Width + 1;
                    picWater.Height = myLittleRectangle.Height + 1;
                    picWater.Invalidate();
                }
                else
                {
                    return;
                }
            }
            if (moveMode)//水印图片移动
            {
                // The move is applied only while picWater's top-left lies inside the crop box. The
                // new Location adds the mouse delta since the anchor to the current Location.
                if (myRectangle.Rect.Contains(picWater.Location))
                {
                    changeSizeMode = false;
                    picWater.Location = new Point(e.X - moveModeDownPoint.X + picWater.Location.X, e.Y - moveModeDownPoint.Y + picWater.Location.Y);
                    moveModeDownPoint.X = e.X;
                    moveModeDownPoint.Y = e.Y;
                    picWater.Invalidate();
                }
            }
        }
        private void PicImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Ending a press repaints both the preview and picWater.
                RectReady = true;
                PicShow.Invalidate();
                picWater.Invalidate();
            }
        }
        private void PicImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Before a box is ready, the press point becomes both the watermark box's start
                // point and its top-left corner.
                if (!RectReady)
                {
                    myLittleRectangle.DownPointX = e.X;
                    myLittleRectangle.DownPointY = e.Y;
                    myLittleRectangle.X = e.X;
                    myLittleRectangle.Y = e.Y;
                }
                if (RectReady)
                    moveModeDownPoint = new Point(e.X, e.Y);
                PicShow.Invalidate();
            }
            // Right button: before a box is ready it closes the form. Afterwards it clears the
            // watermark box to zero size, turns its modes off and returns to the not-ready state,
            // so the next press starts a new box.
            if (e.Button == MouseButtons.Right)
            {
                if (!RectReady)
                {
                    Close();
                }
                else
                {
                    myLittleRectangle.Initialize(0, 0, 0, 0);
                    myLittleRectangle.setAllModeFalse();
                    this.Cursor = myLittleRectangle.MyCursor;
                    RectReady = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFullArea_Click(object sender, EventArgs e)
        {
            // Resets only the crop box to the full displayed image; the watermark box is left
            // where it is.
            myRectangle.Initialize(imageX, imageY, imageWidth, imageHeight);
            PicShow.Invalidate();
        }

        /// <summary>
        /// 大框参数填充
        /// </summary>
        private void getSelectImagePoint()
        {
            // Example: crop X 46 with imageX 10 shows an offset of 36; Math.Abs keeps the value
            // non-negative for the field.
            txtAreaX.Value = Math.Abs(myRectangle.Rect.X - this.imageX);
            txtAreaY.Value = Math.Abs(myRectangle.Rect.Y - this.imageY);
            txtAreaWidth.Value = myRectangle.Rect.Width;
            txtAreaHeight.Value = myRectangle.Rect.Height;
        }

        /// <summary>
        /// 小框参数填充
        /// </summary>
        private void getLittleSelectImagePoint()
        {
            //修改小框的数据，应该保证小框位置和原图的位置比较，水印的位置坐标应该应该相当于图片区域的位置。
            txtWaterMarkX.Value = (Math.Abs(myLittleRectangle.X - myRectangle.X));
            // These fields show the watermark's offset from the crop box, while getLittleCropData
            // measures from the image's top-left. With crop X 46, watermark X 60 and imageX 10,
            // the field shows 14, but the stored offset is based on 50.
            txtWaterMarkY.Value = (Math.Abs(myLittleRectangle.Y - myRectangle.Y));
            //小框内为水印图片
            txtWaterMarkWidth.Value = myLittleRectangle.Width;
            txtWaterMarkHeight.Value = myLittleRectangle.Height;
        }

        /// <summary>
        /// 导入水印图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddWater_Click(object sender, EventArgs e)
        {
            // Lets the user pick a watermark image, checks it and loads it, then places a
            // watermark box of at most 80x80 at the crop box's top-left corner.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Filter = "Image Files(*.png;*.jpg;*jpeg;*.bmp;*.gif)|*.png;*.jpg;*jpeg;*.bmp;*.gif";
            openFileDialog.FilterIndex = 0;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<string> list = new List<string>();
                try
                {
                    // IsPicture checks the file's first two bytes. A file that fails that check,
                    // or throws while loading, goes to the error list instead of being used.
                    if (IsPicture(openFileDialog.FileName))
                    {
                        ImageWater = Image.FromFile(openFileDialog.FileName);
                    }
                    else
                    {
                        list.Add(openFileDialog.FileName);
                    }
                }
                catch
                {
                    list.Add(openFileDialog.FileName);
                }
                string mess = "";
                if (list.Count > 0)
                {
                    mess = GetMessageByError(list, "File was not added.\n\r\n\r");
                }
                // On any error the message is shown and the current watermark settings stay
                // unchanged.
                if(mess!="")
                {
                    MsgBox.Show("Information", mess, 1);               
                    return;
                }
                ParamLists.ImageWaterMarkPath = openFileDialog.FileName;
                // ReadOnly is lifted only while the path text is written, then set again.
                WaterMark_TextBox.ReadOnly = false;
                WaterMark_TextBox.Text = openFileDialog.FileName;
                WaterMark_TextBox.ReadOnly = true;

                pro_transparency.Value = 255;
                ParamLists.ImageWaterMarkTrans = Math.Abs(pro_transparency.Value) / 255F;
                // The box is capped at 80 pixels per side and is never larger than the crop box: a
                // 60x150 crop box gives a 60x80 watermark.
                int waterWidth = myRectangle.Width > 80 ? 80 : myRectangle.Width;
                int waterHeight = myRectangle.Height > 80 ? 80 : myRectangle.Height;
                myLittleRectangle.Initialize(myRectangle.X, myRectangle.Y, waterWidth, waterHeight);
                // From now on the crop box cannot be resized smaller than the new watermark.
                myRectangle.MinHeight = waterHeight;
                myRectangle.MinWidth = waterWidth;
                txtWaterMarkHeight.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                txtWaterMarkWidth.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                txtWaterMarkX.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                txtWaterMarkY.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                SuoDingWater_Btn.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
                pro_transparency.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);

                // Forced reset of the watermark lock, as in Crop_Load, so the new box starts
                // unlocked.
                SuoDingWater_Btn.ButtonState = "Change";
                SuoDingWater_Btn_Click(null, null);
                PicShow.Invalidate();
            }
        }

        /// <summary>
        /// 是否增加水印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAddWaterMark_CheckedChanged(object sender, EventArgs e)
        {
            // A watermark is drawn or saved only while IsAddWaterMark is true and
            // ImageWaterMarkPath is non-empty; this handler keeps the first in step with the
            // checkbox.
            IsAddWaterMark = cbAddWaterMark.Checked;
            if (!IsAddWaterMark)
            {
                // Unticking clears the shared settings at once, before OK: the file is dropped,
                // opacity returns to full and the box shrinks to zero size at the crop corner.
                // logo_deal is cleared only by OK, so Cancel keeps an accepted watermark.
                ParamLists.ImageWaterMarkPath = string.Empty;
                pro_transparency.Value = 255;//修改透明进度为默认值
                ParamLists.ImageWaterMarkTrans = Math.Abs(pro_transparency.Value) / 255F;
                WaterMark_TextBox.Text = string.Empty;
                myLittleRectangle.Initialize(myRectangle.X, myRectangle.Y, 0, 0);
                txtWaterMarkX.Value = 0;
                txtWaterMarkY.Value = 0;
                txtWaterMarkWidth.Value = 0;
                txtWaterMarkHeight.Value = 0;
            }
            PicShow.Invalidate();
            // The path box and import button follow the checkbox. The numeric fields, the lock and
            // the slider follow whether a file path is set, so ticking the box without a file
            // leaves them disabled.
            WaterMark_TextBox.Enabled = IsAddWaterMark;
            Improt_Btn.Enabled = IsAddWaterMark;
            txtWaterMarkHeight.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
            txtWaterMarkWidth.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
            txtWaterMarkX.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
            txtWaterMarkY.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
            SuoDingWater_Btn.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
            pro_transparency.Enabled = !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
        }
    
        private bool CheckSelectImageScopeLittle(MouseEventArgs e)
        {
            // Moves the watermark box by the mouse delta since moveModeDownPointLittle and returns
            // true, or returns false without moving it.
            bool ret = true;
            int newX = myLittleRectangle.X + e.X - moveModeDownPointLittle.X;
            int newY = myLittleRectangle.Y + e.Y - moveModeDownPointLittle.Y;
            Rectangle moved = new Rectangle(newX, newY, myLittleRectangle.Width, myLittleRectangle.Height);
            // A watermark box that exactly covers the crop box has nowhere to move.
            if (myLittleRectangle.X == myRectangle.X && myLittleRectangle.Y == myRectangle.Y &&
                            myLittleRectangle.Width == myRectangle.Width && myLittleRectangle.Height == myRectangle.Height)
            {
                ret = false;
                return ret;
            }
            // Example: crop (20,10,100,80), watermark (30,20,40,30), anchor (50,40), mouse
            // (60,40). The target (40,20,40,30) ends at x = 80, inside the crop box, so the move
            // is applied.
            if (!myRectangle.Rect.Contains(moved))
            {
                ret = false;
                return ret;
            }
            myLittleRectangle.X = myLittleRectangle.X + e.X - moveModeDownPointLittle.X;
            myLittleRectangle.Y = myLittleRectangle.Y + e.Y - moveModeDownPointLittle.Y;
            return ret;
        }

     
        /// <summary>
        /// 大框移动
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CheckSelectImageScope(MouseEventArgs e)
        {
            // Same test for the crop box against imageRect. When the move is allowed, the
            // watermark box moves by the same delta, so its offset inside the crop box stays the
            // same.
            bool ret = true;
            int newX = myRectangle.X + e.X - moveModeDownPoint.X;
            int newY = myRectangle.Y + e.Y - moveModeDownPoint.Y;
            Rectangle moved = new Rectangle(newX, newY, myRectangle.Width, myRectangle.Height);
            // A crop box that covers the whole displayed image cannot move.
            if (myRectangle.X == imageX && myRectangle.Y == imageY &&
                    myRectangle.Width == imageWidth && myRectangle.Height == imageHeight)
            {
                ret = false;
                return ret;
            }
            if (!imageRect.Contains(moved))
            {
                ret = false;
                return ret;
            }
            myRectangle.X = myRectangle.X + e.X - moveModeDownPoint.X;
            myRectangle.Y = myRectangle.Y + e.Y - moveModeDownPoint.Y;
            myLittleRectangle.X = myLittleRectangle.X + e.X - moveModeDownPoint.X;
            myLittleRectangle.Y = myLittleRectangle.Y + e.Y - moveModeDownPoint.Y;
            return ret;
        }

        /// <summary>
        /// 小框移动
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CheckLittlesSelectImageScope(MouseEventArgs e)
        {
            // Clamps picWater into the crop box, handling one case per call: the first case that
            // matches moves it back inside and returns true. Only when no case matches is it moved
            // by the mouse delta. It returns false only when picWater exactly matches the crop
            // box.
            bool ret = true;
            if (picWater.Location.X == myRectangle.X &&
              picWater.Location.Y == myRectangle.Y &&
                    picWater.Width == myRectangle.Width &&
                picWater.Height == myRectangle.Height)
            {
                ret = false;
                return ret;
            }
            if (picWater.Location.X < myRectangle.X
                    || picWater.Location.Y < myRectangle.Y)
            {
                picWater.Location = new Point(
                        picWater.Location.X < myRectangle.X ? myRectangle.X : picWater.Location.X,
                         picWater.Location.Y < myRectangle.Y ? myRectangle.Y : picWater.Location.Y);

                return ret;
            }
            if (picWater.Location.X + picWater.Width > myRectangle.X + myRectangle.Width
                    || picWater.Location.Y < myRectangle.Y)
            {
                // The right edge is aligned by subtracting the width from the crop box's right
                // edge: crop right 120, picWater width 30 and X 100 give X 90.
                picWater.Location = new Point(
                        picWater.Location.X + picWater.Width > myRectangle.X + myRectangle.Width ? Math.Abs((myRectangle.X + myRectangle.Width) - picWater.Width) : picWater.Location.X,
                         picWater.Location.Y < myRectangle.Y ? myRectangle.Y : picWater.Location.Y);

                return ret;
            }
            if (picWater.Location.X < myRectangle.X
                    || picWater.Location.Y + picWater.Height > myRectangle.Y + myRectangle.Height)
            {
                picWater.Location = new Point(
                        picWater.Location.X < myRectangle.X ? myRectangle.X : picWater.Location.X,
                        picWater.Location.Y + picWater.Height > myRectangle.Y + myRectangle.Height ? Math.Abs((myRectangle.Y + myRectangle.Height) - picWater.Height) : picWater.Location.Y);
                return ret;
            }
            if (picWater.Location.X + picWater.Width > myRectangle.X + myRectangle.Width
               || picWater.Location.Y + picWater.Height > myRectangle.Y + myRectangle.Height)
            {
                picWater.Location = new Point(
                        picWater.Location.X + picWater.Width > myRectangle.X + myRectangle.Width ? Math.Abs((myRectangle.X + myRectangle.Width) - picWater.Width) : picWater.Location.X,
                             picWater.Location.Y + picWater.Height > myRectangle.Y + myRectangle.Height ? Math.Abs((myRectangle.Y + myRectangle.Height) - picWater.Height) : picWater.Location.Y);
                return ret;
            }
            // The new X adds myLittleRectangle.X, the mouse delta and picWater's current X
            // together; Y is built the same way.
            picWater.Location = new Point(myLittleRectangle.X + e.X - moveModeDownPoint.X + picWater.Location.X, myLittleRectangle.Y + e.Y - moveModeDownPoint.Y + picWater.Location.Y);
            return ret;
        }


        /// <summary>
        ///设置水印图片宽高
        /// </summary>
        private void setWaterMarkWidthAndHeight()
        {
            // Caps picWater's size at ParamLists.CropAreaWidth and CropAreaHeight, which
            // getCropData writes and Cancel restores.
            if (picWater.Width > ParamLists.CropAreaWidth)
            {
                picWater.Width = ParamLists.CropAreaWidth;
            }
            if (picWater.Height > ParamLists.CropAreaHeight)
            {
                picWater.Height = ParamLists.CropAreaHeight;
            }
        }
       
        /// <summary>
        /// 调整透明度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pro_transparency_ValueChanged(object sender, EventArgs e)
        {
            // The slider runs from 0 to 255 (its MaxValue in the designer), so 128 gives a factor
            // of about 0.502. The preview repaints right away with it.
            ParamLists.ImageWaterMarkTrans = Math.Abs(pro_transparency.Value) / 255F;
            PicShow.Invalidate();
        }
  
        private void DrawAlpha(Graphics e, Image barImage, Rectangle rect, float transp)
        {
            // Draws barImage stretched into rect with two adjustments: opaque pure green pixels
            // are replaced by ParamLists.ImageWaterMarkBack, and each pixel's alpha is multiplied
            // by transp.
            ImageAttributes imageAttributes = new ImageAttributes();
            ColorMap colorMap = new ColorMap();
            colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
            colorMap.NewColor = ParamLists.ImageWaterMarkBack;
            ColorMap[] remapTable = { colorMap };

            imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);//然后参数替换为该颜色表 
            // Identity matrix except for the alpha row: transp 0.5 halves every pixel's alpha and
            // leaves its colour unchanged.
            float[][] colorMatrixElements =  { 
                    new float[] {1, 0, 0, 0, 0}, 
                    new float[] {0, 1, 0, 0, 0},
                   new float[] {0, 0, 1, 0, 0},
                    new float[] {0, 0, 0, transp, 0}, 
                    new float[] {0, 0, 0, 0, 1}
            }; 
            ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements); 
            imageAttributes.SetColorMatrix( 
                colorMatrix, 
                ColorMatrixFlag.Default, 
                ColorAdjustType.Bitmap);

            // The source rectangle is the whole image, so the watermark is scaled to fit the box
            // rather than cut to it.
            e.DrawImage(barImage, rect, 0, 0, barImage.Width, barImage.Height, GraphicsUnit.Pixel, imageAttributes); 
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click on the form sends a description of it, with id 1900, to the window
            // titled SetSkinMainFrm through SendCopyData. Both handles are looked up by window
            // title.
            if (e.Button == MouseButtons.Right)
            {
                WindowsSendMessage.TAGWINDOWSMESSAGE data = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                data.ControlName = null;
                data.ControlType = null;
                data.FormName = this.Text;
                data.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(data));
            }
        }

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Same message as Form_MouseDown, plus the clicked control's type and name.
                string controlType = sender.GetType().Name;
                string controlName = string.Empty;
                LanguageHelper.getControlInfo(controlType, sender, out controlName);
                WindowsSendMessage.TAGWINDOWSMESSAGE data = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                data.ControlName = controlName;
                data.ControlType = controlType;
                data.FormName = this.Text;
                data.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(data));
            }
        }
       
        //截取窗体消息
        protected override void WndProc(ref Message m)
        {
            // Messages handled here return without calling base.WndProc, so their default
            // processing does not run.
            switch (m.Msg)
            {
                // Because hit testing reports HTCAPTION, a double-click on the form's surface
                // arrives here and is swallowed.
                case WM_NCLBUTTONDBLCLK:
                    m.Result = IntPtr.Zero;
                    return;
                case WM_NCACTIVATE:
                    // When deactivating (wParam 0) it returns TRUE; in neither case is base
                    // called.
                    if (m.WParam == ((IntPtr)(0))) m.Result = (IntPtr)1;
                    return;
                case Win32.WM_NCHITTEST:
                    WM_NCHITTEST(ref m);
                    return;
                // Custom message: applies the language texts again, exactly as the constructor
                // does.
                case SHOWWINDOWTOTOP:
                    LanguageHelper langHelper = new LanguageHelper();
                    langHelper.SetRangFrm(this);
                    ElementObject elementObject = new ElementObject();
                    elementObject.CurrLangStr = "en_us";
                    elementObject.ActiveFrm = this;
                    langHelper.ChangeLang(this, "");
                    return;
                case WM_SIZE:
                    // wParam 1 means minimized, so the window is made transparent. Any other
                    // resize starts the one-shot timer, and its tick is the only place in this
                    // class that sets Opacity back to 1; that also undoes the constructor's
                    // Opacity 0.
                    if (m.WParam.ToInt32() == 1)
                    {
                        this.Opacity = 0;                     
                    }
                    else
                    {
                       timerOpacity.Start();
                    }
                    return;
                // These two break out without calling base, so the default handler neither
                // computes nor paints a non-client frame.
                case WM_NCCALCSIZE:
                case WM_NCPAINT:
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// 窗体大小改变
        /// </summary>
        /// <param name="m"></param>
        private void WM_NCHITTEST(ref Message m)
        {
            // The low and high words of LParam are screen coordinates, which are converted to
            // client coordinates before testing.
            int lParam = (int)m.LParam;
            Point pt = new Point(Win32.LOWORD(lParam), Win32.HIWORD(lParam));
            pt = this.PointToClient(pt);
            // With resizing enabled, 8-pixel bands along each edge map to resize hit codes, and
            // corners are tested first. Example: on the 714-wide form, x = 710 and y = 4 fall in
            // the top-right corner.
            if (_IsResize)
            {
                if (pt.X <= 8)
                {
                    if (pt.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPLEFT;
                        return;
                    }
                    if (pt.Y > (this.Height - 8))
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMLEFT;
                        return;
                    }
                    m.Result = (IntPtr)Win32.HTLEFT;
                    return;
                }
                if (pt.X >= (this.Width - 8))
                {
                    if (pt.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPRIGHT;
                        return;
                    }
                    if (pt.Y >= (this.Height - 8))
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMRIGHT;
                        return;
                    }
                    m.Result = (IntPtr)Win32.HTRIGHT;
                    return;
                }
                if (pt.Y <= 8)
                {
                    m.Result = (IntPtr)Win32.HTTOP;
                    return;
                }
                if (pt.Y >= (this.Height - 8))
                {
                    m.Result = (IntPtr)Win32.HTBOTTOM;
                    return;
                }
                m.Result = (IntPtr)HTCAPTION;
            }
            else
            {
                // With resizing off, every point on the form's surface reports HTCAPTION, so the
                // window can be dragged from any spot not covered by a child control.
                m.Result = (IntPtr)HTCAPTION;
            }
        }

        /// <summary>
        /// 解析生成图片区域参数
        /// </summary>
        private void getCropData()
        {
            // Converts the crop box from preview pixels to frame units. Multiplying before
            // dividing limits the loss to integer truncation: with imageWidth 198, frame width 550
            // and a 36-pixel offset, X = 36 * 550 / 198 = 100.
            int SWFWidth = Convert.ToInt32(ParamLists.swfInfo.FrameXmax);
            int SWFHeight = Convert.ToInt32(ParamLists.swfInfo.FrameYmax);
            ParamLists.CropAreaX = (myRectangle.Rect.X - imageX) * SWFWidth / imageWidth;
            ParamLists.CropAreaY = (myRectangle.Rect.Y - imageY) * SWFHeight / imageHeight;
            ParamLists.CropAreaWidth = myRectangle.Rect.Width * SWFWidth / imageWidth;
            ParamLists.CropAreaHeight = myRectangle.Rect.Height * SWFHeight / imageHeight;
        }
       
        /// <summary>
        /// 解析水印图片区域参数
        /// </summary>
        private void getLittleCropData()
        {
            //水印预览参数处理
            int SWFWidth = Convert.ToInt32(ParamLists.swfInfo.FrameXmax);
            // Same scaling for the watermark box, with offsets from the image's top-left (not from
            // the crop box) taken through Math.Abs.
            int SWFHeight = Convert.ToInt32(ParamLists.swfInfo.FrameYmax);
            ParamLists.ImageWaterMarkX = Math.Abs(myLittleRectangle.Rect.X - imageX) * SWFWidth / imageWidth;
            ParamLists.ImageWaterMarkY = Math.Abs(myLittleRectangle.Rect.Y - imageY) * SWFHeight / imageHeight;
            ParamLists.ImageWaterMarkWidth = myLittleRectangle.Rect.Width * SWFWidth / imageWidth;
            ParamLists.ImageWaterMarkHeight = myLittleRectangle.Rect.Height * SWFHeight / imageHeight;
        }

        /// <summary>
        /// 计算生成图片区域绘制参数
        /// </summary>
        private void setCropData()
        {
            // Inverse of getCropData: converts frame units back to preview pixels and adds the
            // image offset. The frame size must be non-zero. Truncation in both directions can
            // lose a pixel: 37 pixels give 37 * 550 / 198 = 102 units, and 102 units give 102 *
            // 198 / 550 = 36 pixels.
            int mx = ParamLists.CropAreaX;
            int my = ParamLists.CropAreaY;
            int mwidth = ParamLists.CropAreaWidth;
            int mheight = ParamLists.CropAreaHeight;
            int tempX, tempY, tempWidth, tempHeight;
            int SWFWidth = Convert.ToInt32(ParamLists.swfInfo.FrameXmax);
            int SWFHeight = Convert.ToInt32(ParamLists.swfInfo.FrameYmax);

            tempX = mx * imageWidth / SWFWidth + imageX;
            tempY = my * imageHeight / SWFHeight + imageY;
            tempWidth = mwidth * imageWidth / SWFWidth;
            tempHeight = mheight * imageHeight / SWFHeight;
            myRectangle.Rect = new Rectangle(tempX, tempY, tempWidth, tempHeight);
        }
       
        /// <summary>
        /// 计算水印图片区域绘制参数
        /// </summary>
        private void setLittleCropData()
        {
            // Rebuilds the watermark box the same way from the ImageWaterMark values, measured
            // from the image's top-left.
            int mx = ParamLists.ImageWaterMarkX;
            int my = ParamLists.ImageWaterMarkY;
            int mwidth = ParamLists.ImageWaterMarkWidth;
            int mheight = ParamLists.ImageWaterMarkHeight;
            int tempX, tempY, tempWidth, tempHeight;
            int SWFWidth = Convert.ToInt32(ParamLists.swfInfo.FrameXmax);
            int SWFHeight = Convert.ToInt32(ParamLists.swfInfo.FrameYmax);
            tempX = mx * imageWidth / SWFWidth + imageX;
            tempY = my * imageHeight / SWFHeight + imageY;
            tempWidth = mwidth * imageWidth / SWFWidth;
            tempHeight = mheight * imageHeight / SWFHeight;
            myLittleRectangle.Rect = new Rectangle(tempX, tempY, tempWidth, tempHeight);
        }
        private void OK_Btn_Click(object sender, EventArgs e)
        {
            // Both conversions must run first, because they refresh the ParamLists values copied
            // into flashplayerParams below.
            getCropData();
            getLittleCropData();

            ParamLists.flashplayerParams.crop_x = ParamLists.CropAreaX;
            ParamLists.flashplayerParams.crop_y = ParamLists.CropAreaY;
            ParamLists.flashplayerParams.crop_width = ParamLists.CropAreaWidth;
            ParamLists.flashplayerParams.crop_height = ParamLists.CropAreaHeight;
            // Watermark fields are written only when a file is set and the box is ticked.
            // Otherwise the earlier logo_* values stay, and logo_deal becomes 0.
            if (!string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath)&&this.IsAddWaterMark)
            {
                // logo_alpha stores the raw 0..255 slider value, while the preview uses that value
                // divided by 255.
                ParamLists.flashplayerParams.logo_alpha = Convert.ToInt32(pro_transparency.Value);
                ParamLists.flashplayerParams.logo_deal = 1;
                ParamLists.flashplayerParams.logo_file = ParamLists.ImageWaterMarkPath;
                ParamLists.flashplayerParams.logo_height = ParamLists.ImageWaterMarkHeight;
                ParamLists.flashplayerParams.logo_width = ParamLists.ImageWaterMarkWidth;
                ParamLists.flashplayerParams.logo_x = ParamLists.ImageWaterMarkX;
                ParamLists.flashplayerParams.logo_y = ParamLists.ImageWaterMarkY;
            }
            else
            {
                ParamLists.flashplayerParams.logo_deal = 0;
            }
            // Setting DialogResult closes a form shown with ShowDialog and hands OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void Cancel_Btn_Click(object sender, EventArgs e)
        {
            // Close runs first, but the rest of the handler still executes. It rolls ParamLists
            // and the controls back to the values flashplayerParams holds, which the last OK
            // stored.
            Close();
            this.Opacity = 0;
            //取消操作，恢复裁切区域数据
            ParamLists.CropAreaX = ParamLists.flashplayerParams.crop_x;
            ParamLists.CropAreaY = ParamLists.flashplayerParams.crop_y;
            // A stored crop size of 0 is replaced by the full frame width or height.
            ParamLists.CropAreaWidth = ParamLists.flashplayerParams.crop_width == 0 ?
                Convert.ToInt32(ParamLists.swfInfo.FrameXmax) : ParamLists.flashplayerParams.crop_width;
            ParamLists.CropAreaHeight = ParamLists.flashplayerParams.crop_height == 0 ?
                Convert.ToInt32(ParamLists.swfInfo.FrameYmax) : ParamLists.flashplayerParams.crop_height;
            //取消操作，水印区域数据
            pro_transparency.Value = ParamLists.flashplayerParams.logo_alpha;
            ParamLists.ImageWaterMarkPath = ParamLists.flashplayerParams.logo_file;
            ParamLists.ImageWaterMarkHeight = ParamLists.flashplayerParams.logo_height;
            ParamLists.ImageWaterMarkWidth = ParamLists.flashplayerParams.logo_width;
            ParamLists.ImageWaterMarkX = ParamLists.flashplayerParams.logo_x;
            ParamLists.ImageWaterMarkY = ParamLists.flashplayerParams.logo_y;
            //水印参数控件赋值
            cbAddWaterMark.Checked = IsAddWaterMark= !string.IsNullOrEmpty(ParamLists.ImageWaterMarkPath);
            WaterMark_TextBox.ReadOnly = false;
            WaterMark_TextBox.Text = ParamLists.ImageWaterMarkPath;
            WaterMark_TextBox.ReadOnly = true;
            // Rebuilds both screen boxes from the restored frame-unit values, so the next showing
            // starts from them.
            setCropData();
            setLittleCropData();      
        }

        /// <summary>
        /// 大框X位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAreaX_ValueChanged(object sender, EventArgs e)
        {
            // The field holds the offset from the image's left edge, and it is accepted only while
            // the crop box's right edge stays short of the image's right edge. Example: imageX 10,
            // imageWidth 198, crop width 100. An offset of 97 gives a right edge of 207 and is
            // applied; 98 gives 208 and is refused.
            int mx = Convert.ToInt32(txtAreaX.Value) + imageX;
            if (mx + myRectangle.Width >= imageX + imageWidth)
            {
                // Refusal puts the current offset back into the field and leaves the box
                // unchanged.
                txtAreaX.Value = myRectangle.X - imageX;
                return;
            }
            myRectangle.X = mx;
            PicShow.Invalidate();
        }
        /// <summary>
        /// 大框Y位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAreaY_ValueChanged(object sender, EventArgs e)
        {
            // Same rule vertically, against the image's bottom edge.
            int my = Convert.ToInt32(txtAreaY.Value) + imageY;
            if (my + myRectangle.Height >= imageY + imageHeight)
            {
                txtAreaY.Value = myRectangle.Y - imageY;
                return;
            }
            myRectangle.Y = my;
            PicShow.Invalidate();
        }

        /// <summary>
        ///大框宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAreaWidth_ValueChanged(object sender, EventArgs e)
        {
            // A new width is refused in four cases. It would pass the image's right edge. With the
            // lock on, the derived height would pass the image bottom. With a watermark on, the
            // crop box would no longer reach past the watermark on the right, or, if also locked,
            // at the bottom.
            if (Convert.ToInt32(txtAreaX.Value) + Convert.ToInt32(txtAreaWidth.Value) >  imageWidth || (myRectangle.IsRadioPaint && (myRectangle.Y + Convert.ToInt32(txtAreaWidth.Value) / myRectangle.RadioScaling) > imageY + imageHeight)
                || (IsAddWaterMark && myRectangle.X + Convert.ToInt32(txtAreaWidth.Value) <= myLittleRectangle.X + myLittleRectangle.Width)
                || (IsAddWaterMark && myRectangle.IsRadioPaint && (myRectangle.Y + Convert.ToInt32(txtAreaWidth.Value) / myRectangle.RadioScaling) <= myLittleRectangle.Y + myLittleRectangle.Height))
            {
                // Refusal writes the box's width back into the field.
                txtAreaWidth.Value = myRectangle.Width;
                return;
            }
            myRectangle.Width = Convert.ToInt32(txtAreaWidth.Value);
            //更改的比例时高度要等比例
            if (myRectangle.IsRadioPaint && (!myRectangle.MouseOnLeftTop && !myRectangle.MouseOnLeftBottom
                    && !myRectangle.MouseOnRightBottom && !myRectangle.MouseOnRightTop))
            {
                // With the lock on and no corner under the mouse, the height follows the ratio:
                // width 120 at ratio 1.5 gives 80. Setting txtAreaHeight runs its handler, which
                // computes 80 * 1.5 = 120 again, so the pair settles without looping.
                // Convert.ToInt32 rounds, so 100 / 1.5 = 66.67 becomes 67.
                myRectangle.Height = Convert.ToInt32(myRectangle.Width / myRectangle.RadioScaling);
                txtAreaHeight.Value = myRectangle.Height;
            }
            PicShow.Invalidate();
        }

        /// <summary>
        ///大框高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAreaHeight_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the width handler. The derived width is height times the ratio, checked
            // against the image's right edge and the watermark's right edge.
            if (Convert.ToInt32(txtAreaY.Value) + Convert.ToInt32(txtAreaHeight.Value) >  imageHeight
               || (myRectangle.IsRadioPaint && ( myRectangle.X + Convert.ToInt32(txtAreaHeight.Value) * myRectangle.RadioScaling) > imageX + imageWidth)
               || (IsAddWaterMark && myRectangle.Y + Convert.ToInt32(txtAreaHeight.Value) <= myLittleRectangle.Y + myLittleRectangle.Height)
               || (IsAddWaterMark && myRectangle.IsRadioPaint && (myRectangle.X + Convert.ToInt32(txtAreaHeight.Value) * myRectangle.RadioScaling) <= myLittleRectangle.X + myLittleRectangle.Width))
            {
                txtAreaHeight.Value = myRectangle.Height;
                return;
            }
            myRectangle.Height = Convert.ToInt32(txtAreaHeight.Value);
            //更改的比例时高度要等比例
            if (myRectangle.IsRadioPaint && (!myRectangle.MouseOnLeftTop && !myRectangle.MouseOnLeftBottom
                    && !myRectangle.MouseOnRightBottom && !myRectangle.MouseOnRightTop))
            {
                myRectangle.Width = Convert.ToInt32(myRectangle.Height * myRectangle.RadioScaling);
                txtAreaWidth.Value = myRectangle.Width;
            }
            PicShow.Invalidate();
        }

        /// <summary>
        /// 小框X位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWaterMarkX_ValueChanged(object sender, EventArgs e)
        {
            // Watermark offsets are measured from the crop box. Example: crop width 100, watermark
            // width 30. An offset of 69 ends at 99 and is applied; 70 ends at 100 and is refused.
            int mx = Convert.ToInt32(txtWaterMarkX.Value) + myRectangle.X;
            if (Convert.ToInt32(txtWaterMarkX.Value) + myLittleRectangle.Width >= myRectangle.Width)
            {
                txtWaterMarkX.Value = myLittleRectangle.X - myRectangle.X;
                return;
            }
            myLittleRectangle.X = mx;
            PicShow.Invalidate();
        }
        /// <summary>
        /// 小框Y位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWaterMarkY_ValueChanged(object sender, EventArgs e)
        {
            // Same rule against the crop box's height.
            int my = Convert.ToInt32(txtWaterMarkY.Value) + myRectangle.Y;
            if (Convert.ToInt32(txtWaterMarkY.Value) + myLittleRectangle.Height >= myRectangle.Height)
            {
                txtWaterMarkY.Value = myLittleRectangle.Y - myRectangle.Y;
                return;
            }
            myLittleRectangle.Y = my;
            PicShow.Invalidate();
        }

        /// <summary>
        ///小框宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWaterMarkWidth_ValueChanged(object sender, EventArgs e)
        {
            // The width is accepted while offset plus width stays within the crop width, with
            // equality allowed. With the lock on, the derived height must also not pass the crop
            // box's bottom.
            if (Convert.ToInt32(txtWaterMarkX.Value) + Convert.ToInt32(txtWaterMarkWidth.Value) > myRectangle.Width ||
                (myLittleRectangle.IsRadioPaint && (myLittleRectangle.Y + Convert.ToInt32(txtWaterMarkWidth.Value) / myLittleRectangle.RadioScaling) > myRectangle.Y + myRectangle.Height) )
            {
                txtWaterMarkWidth.Value = myLittleRectangle.Width;
                return;
            }
          
            myLittleRectangle.Width = Convert.ToInt32(txtWaterMarkWidth.Value);
            //更改的比例时高度要等比例
            if (myLittleRectangle.IsRadioPaint && (!myLittleRectangle.MouseOnLeftTop && !myLittleRectangle.MouseOnLeftBottom
                    && !myLittleRectangle.MouseOnRightBottom && !myLittleRectangle.MouseOnRightTop))
            {
                // Locked ratio: the height follows the width, so 60 wide at ratio 2 gives 30.
                myLittleRectangle.Height = Convert.ToInt32(myLittleRectangle.Width / myLittleRectangle.RadioScaling);
                txtWaterMarkHeight.Value = myLittleRectangle.Height;
            }
            PicShow.Invalidate();
        }
    
        /// <summary>
        ///小框高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWaterMarkHeight_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the width rule for height, checking the derived width against the crop
            // box's right edge.
            if (Convert.ToInt32(txtWaterMarkY.Value) + Convert.ToInt32(txtWaterMarkHeight.Value) > myRectangle.Height ||
                (myLittleRectangle.IsRadioPaint && (myLittleRectangle.X + Convert.ToInt32(txtWaterMarkHeight.Value) * myLittleRectangle.RadioScaling) > myRectangle.X + myRectangle.Width))
            {
                txtWaterMarkHeight.Value = myLittleRectangle.Height;
                return;
            }
            myLittleRectangle.Height = Convert.ToInt32(txtWaterMarkHeight.Value);
            //更改的比例时高度要等比例
            if (myLittleRectangle.IsRadioPaint && (!myLittleRectangle.MouseOnLeftTop && !myLittleRectangle.MouseOnLeftBottom
                    && !myLittleRectangle.MouseOnRightBottom && !myLittleRectangle.MouseOnRightTop))
            {
                myLittleRectangle.Width = Convert.ToInt32(myLittleRectangle.Height * myLittleRectangle.RadioScaling);
                txtWaterMarkWidth.Value = myLittleRectangle.Width;
            }
            PicShow.Invalidate();
        }

        private void CropXUp_Btn_Click(object sender, EventArgs e)
        {
            // The small buttons do not step a value themselves. Each copies the matching field's
            // current text into the box and repaints, unless the box already touches the edge that
            // button guards. The text must parse as an integer, or Convert.ToInt32 throws.
            if (myRectangle.X + myRectangle.Width == imageX + imageWidth)
            {
                return;
            }
            myRectangle.X = Convert.ToInt32(txtAreaX.Text) + imageX;
            PicShow.Invalidate();
        }

        private void CropXDown_Btn_Click(object sender, EventArgs e)
        {
            // Guard: the crop box already starts at the image's left edge.
            if (myRectangle.X == imageX)
            {
                return;
            }
            myRectangle.X = Convert.ToInt32(txtAreaX.Text) + imageX;
            PicShow.Invalidate();
        }

        private void CropYUp_Btn_Click(object sender, EventArgs e)
        {
            if (myRectangle.Y + myRectangle.Height == imageY + imageHeight)
            {
                return;
            }
            myRectangle.Y = Convert.ToInt32(txtAreaY.Text) + imageY;
            PicShow.Invalidate();
        }

        private void CropYDown_Btn_Click(object sender, EventArgs e)
        {
            if (myRectangle.Y == imageY)
            {
                return;
            }
            myRectangle.Y = Convert.ToInt32(txtAreaY.Text) + imageY;
            PicShow.Invalidate();
        }

        private void CropWUp_Btn_Click(object sender, EventArgs e)
        {
            // The width buttons reuse the position guards: up stops when the right edge meets the
            // image's right edge, down when the left edge meets its left edge.
            if (myRectangle.X + myRectangle.Width == imageX + imageWidth)
            {
                return;
            }
            myRectangle.Width = Convert.ToInt32(txtAreaWidth.Text);
            PicShow.Invalidate();
        }

        private void CropWDown_Btn_Click(object sender, EventArgs e)
        {
            if (myRectangle.X == imageX)
            {
                return;
            }
            myRectangle.Width = Convert.ToInt32(txtAreaWidth.Text);
            PicShow.Invalidate();
        }

        private void CropHUp_Btn_Click(object sender, EventArgs e)
        {

            if (myRectangle.Y + myRectangle.Height == imageY + imageHeight)
            {
                return;
            }
            myRectangle.Height = Convert.ToInt32(txtAreaHeight.Text);
            PicShow.Invalidate();
        }

        private void CropHDown_Btn_Click(object sender, EventArgs e)
        {

            if (myRectangle.Y == imageY)
            {
                return;
            }
            myRectangle.Height = Convert.ToInt32(txtAreaHeight.Text);
            PicShow.Invalidate();
        }

        private void WaterXDown_btn_Click(object sender, EventArgs e)
        {
            // Adding myRectangle.X to both sides makes this the same as testing for an offset of
            // 0.
            if (Convert.ToInt32(txtWaterMarkX.Text) + myRectangle.X == myRectangle.X)
            {
                return;
            }
            myLittleRectangle.X = Convert.ToInt32(txtWaterMarkX.Text) + myRectangle.X;
            PicShow.Invalidate();
        }

        private void WaterX_Btn_Click(object sender, EventArgs e)
        {
            // Stops when the watermark's right edge meets the crop box's right edge.
            if (Convert.ToInt32(txtWaterMarkX.Text) + myRectangle.X + myLittleRectangle.Width == myRectangle.X + myRectangle.Width)
            {
                return;
            }
            myLittleRectangle.X = Convert.ToInt32(txtWaterMarkX.Text) + myRectangle.X;
            PicShow.Invalidate();
        }

        private void WaterYUp_Btn_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(txtWaterMarkY.Text) + myRectangle.Y + myLittleRectangle.Height == myRectangle.Y + myRectangle.Height)
            {
                return;
            }
            myLittleRectangle.Y = Convert.ToInt32(txtWaterMarkY.Text) + myRectangle.Y;
            PicShow.Invalidate();
        }

        private void WaterYDown_Btn_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(txtWaterMarkY.Text) +myRectangle.Y == myRectangle.Y)
            {
                return;
            }
            myLittleRectangle.Y = Convert.ToInt32(txtWaterMarkY.Text) +myRectangle.Y;
            PicShow.Invalidate();
        }

        private void WaterWUp_Btn_Click(object sender, EventArgs e)
        {
            // Both width buttons share one guard: offset plus width equal to the crop width.
            if (Convert.ToInt32(txtWaterMarkX.Text) + myLittleRectangle.Width == myRectangle.Width)
            {
                return;
            }
            myLittleRectangle.Width = Convert.ToInt32(txtWaterMarkWidth.Text);

            PicShow.Invalidate();
        }

        private void WaterWDown_Btn_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(txtWaterMarkX.Text) + myLittleRectangle.Width == myRectangle.Width)
            {
                return;
            }
            myLittleRectangle.Width = Convert.ToInt32(txtWaterMarkWidth.Text);
            PicShow.Invalidate();
        }

        private void WaterHUp_Btn_Click(object sender, EventArgs e)
        {
            // The height buttons likewise share the bottom-edge guard.
            if (Convert.ToInt32(txtWaterMarkY.Text) + myLittleRectangle.Height == myRectangle.Height)
            {
                return;
            }
            myLittleRectangle.Height = Convert.ToInt32(txtWaterMarkHeight.Text);
            PicShow.Invalidate();
        }

        private void WaterHDown_Btn_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(txtWaterMarkY.Text) + myLittleRectangle.Height == myRectangle.Height)
            {
                return;
            }
            myLittleRectangle.Height = Convert.ToInt32(txtWaterMarkHeight.Text);
            PicShow.Invalidate();
        }

        private void AddText(TextBox txt)
        {
            // Empty text is left as it is. Otherwise the integer is incremented and written back;
            // text that is not an integer throws.
            if (!string.IsNullOrEmpty(txt.Text))
            {
                txt.Text = Convert.ToString(Convert.ToInt32(txt.Text) + 1);
            }
        }

        private void MinText(TextBox txt)
        {
            // Decrement counterpart of AddText, with the same empty-text rule.
            if (!string.IsNullOrEmpty(txt.Text))
            {
                txt.Text= Convert.ToString(Convert.ToInt32(txt.Text) -1);
            }
        }

        private void Min_Btn_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            // Closes without OK, so flashplayerParams is not updated. Unlike Cancel_Btn_Click, it
            // does not roll ParamLists back.
            Close();
        }

        private void SuoDing_Btn_Click(object sender, EventArgs e)
        {
            // Toggles the crop aspect lock: a Normal or null state turns it on, and any other
            // state turns it off. SetConSkinProChange updates the button's skin for the new state.
            if (SuoDing_Btn.ButtonState == "Normal" || SuoDing_Btn.ButtonState == null)
            {
                SuoDing_Btn.ButtonState = "Change";
                ElementObject elementObject = new ElementObject();
                elementObject.IsChange = true;
                elementObject.ActiveFrm = this;
                elementObject.SetConSkinProChange(SuoDing_Btn);
                myRectangle.IsRadioPaint = true;
                // The ratio is taken from the fields at the moment of locking: 160 by 120 gives
                // 1.333. A height of 0 makes the double division give infinity, or NaN when both
                // are 0.
                myRectangle.RadioScaling = Convert.ToDouble(txtAreaWidth.Text) / Convert.ToDouble(txtAreaHeight.Text);
            }
            else
            {
                SuoDing_Btn.ButtonState = "Normal";
                ElementObject elementObject = new ElementObject();
                elementObject.IsChange = true;
                elementObject.ActiveFrm = this;
                elementObject.SetConSkinProChange(SuoDing_Btn);
                myRectangle.IsRadioPaint = false;
            }
            
        }

        private void SuoDingWater_Btn_Click(object sender, EventArgs e)
        {
            if (SuoDingWater_Btn.ButtonState == "Normal" || SuoDingWater_Btn.ButtonState == null)
            {
                SuoDingWater_Btn.ButtonState = "Change";
                ElementObject elementObject = new ElementObject();
                elementObject.IsChange = true;
                elementObject.ActiveFrm = this;
                elementObject.SetConSkinProChange(SuoDingWater_Btn);
                myLittleRectangle.IsRadioPaint = true;
                // Only the width text is checked before the ratio is taken from both fields.
                if (!string.IsNullOrEmpty(txtWaterMarkWidth.Text))
                    myLittleRectangle.RadioScaling = Convert.ToDouble(txtWaterMarkWidth.Text) / Convert.ToDouble(txtWaterMarkHeight.Text);
            }
            else
            {
                SuoDingWater_Btn.ButtonState = "Normal";
                ElementObject elementObject = new ElementObject();
                elementObject.IsChange = true;
                elementObject.ActiveFrm = this;
                elementObject.SetConSkinProChange(SuoDingWater_Btn);
                myLittleRectangle.IsRadioPaint = false;
            }
            
        }

        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            // One-shot: shows the window and stops, so each WM_SIZE that is not a minimize gives
            // exactly one tick.
            this.Opacity = 1;
            timerOpacity.Stop();
        }

        /// <summary>
        /// 判断鼠标选择的小矩形框
        /// </summary>
        /// <returns></returns>
        private bool IsLittleRect()
        {
            // The watermark box gets the gesture when both boxes report the SizeAll cursor, or
            // when the watermark reports any of the four resize cursors. Otherwise it goes to the
            // crop box.
            bool ret = false;
            if (myLittleRectangle.MyCursor == Cursors.SizeAll && myRectangle.MyCursor == Cursors.SizeAll)
            {
                ret = true;
            }
            if (myLittleRectangle.MyCursor == Cursors.SizeNWSE || myLittleRectangle.MyCursor == Cursors.SizeWE || myLittleRectangle.MyCursor == Cursors.SizeNESW|| myLittleRectangle.MyCursor == Cursors.SizeNS)
            {
                ret = true;
            }
            return ret;
        }

        private void PicShow_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the default cursor that MouseMove replaced with a box's cursor.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 错误提示信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private string GetMessageByError(List<string> list, string Message)
        {
            // Appends each entry to Message, cut into short lines that each end in \n\r. Entries
            // under 25 characters go in whole.
            string str = Message;
            int remainder = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Length < 25)
                {
                    str = str + list[i] + "\n\r";
                }
                else
                {
                    // A length that is a multiple of 25 is cut into 25-character slices starting
                    // at 0, 24, 49 and so on; for 50 characters that gives characters 0..24 and
                    // 24..48.
                    remainder = list[i].Length % 25;
                    if (remainder == 0)
                    {
                        for (int j = 0; j < list[i].Length / 25; j++)
                        {
                            str = str + list[i].Substring((j == 0 ? j * 25 : j * 25 - 1), 25) + "\n\r";
                        }
                    }
                    else
                    {
                        // Any other length gets Length / 20 slices of 20 characters, then its last
                        // Length % 25 characters: a 47-character entry gives 0..19, 20..39 and
                        // then 25..46.
                        for (int j = 0; j < list[i].Length / 20; j++)
                        {
                            str = str + list[i].Substring((j == 0 ? j * 20 : j * 20), 20) + "\n\r";
                        }
                        str = str + list[i].Substring(list[i].Length - remainder, remainder) + "\n\r";
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// 验证图片格式
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool IsPicture(string filePath)
        {
            // Reads the first two bytes and joins their decimal values as text, so bytes 12 and 34
            // give "1234", then compares the result with four known pairs. Any exception, such as
            // one from a file shorter than two bytes, gives false.
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                string fileclass;
                byte buffer;
                byte[] b = new byte[2];
                buffer = br.ReadByte();
                b[0] = buffer;
                fileclass = buffer.ToString();
                buffer = br.ReadByte();
                b[1] = buffer;
                fileclass += buffer.ToString();
                br.Close();
                fs.Close();
                if (fileclass == "255216" || fileclass == "7173" || fileclass == "6677" || fileclass == "13780")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private void btn_crop_Click(object sender, EventArgs e)
        {
            // The two buttons act as tabs: each shows its own panel, hides the other, and disables
            // itself while its page is showing.
            pan_crop.Visible = true;
            pan_watermark.Visible = false;
            btn_crop.Enabled = false;
            btn_watermark.Enabled = true;
        }

        private void btn_watermark_Click(object sender, EventArgs e)
        {
            pan_crop.Visible = false;
            btn_crop.Enabled = true;
            pan_watermark.Visible = true;
            btn_watermark.Enabled = false;
        }
    }
}
