/*
 * Runs a borderless, skinned window that hosts a native Flash player inside FlashPlayer_Panel and
 * drives a SWF conversion through it. The constructor sizes the window from the chosen output
 * resolution. Converter_Load then calls ConvertParam, which copies ParamLists settings into
 * FlashConvert, marshals ParamLists.flashplayerParams to unmanaged memory, calls
 * XSwfConvert.SwfConvert and leaves the player paused. StartConvert or PlayBtn resumes it and
 * starts Progress_Timer, which polls the player's frame number once a second. WndProc handles the
 * player's end message 0x0401 and the window's hit testing, while ClientSizeChanged and OnPaint
 * rebuild the cut-corner region and draw the skin frame. The fields isConverter, isPausePlayer,
 * _isShowEndWindow and _lastProcess carry state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using daltavik.Utility;
using System.IO;
using static daltavik.Utility.XSwfPlayerforWin;

namespace daltavik.client
{
    public partial class Converter : Form
    {
        /// <summary>
        /// 是否按下窗体移动鼠标
        /// </summary>
        private bool IsMoveMouseDown;
        /// <summary>
        /// Unmanaged copy of ParamLists.flashplayerParams. ConvertParam allocates it with
        /// AllocHGlobal and passes it to XSwfConvert.SwfConvert.
        /// </summary>
        private IntPtr flashplayerParamsPtr;
        /// <summary>
        /// Conversion options built by ConvertParam and passed by ref to SwfConvert. In the
        /// Smart-Fit case the constructor already sets width and height to the crop size.
        /// </summary>
        private XSwfConvert.SwfConvertOpts FlashConvert = new XSwfConvert.SwfConvertOpts();
        private Random r = new Random();
        /// <summary>
        /// Set by CheckFullView_Btn_Click. True sends 0 to flashplayer_set_fullview and false sends
        /// 1.
        /// </summary>
        private bool isShowFullView = false;
        /// <summary>
        /// Gate for the end-of-playback prompt in WndProc. It starts true, is cleared when the
        /// prompt opens, and is set true again by Progress_Timer_Tick.
        /// </summary>
        private bool _isShowEndWindow = true;
        /// <summary>
        /// 是否允许改变窗口大小
        /// </summary>
        private bool _IsResize = false;
        /// <summary>
        /// 按下窗体移动横纵坐标
        /// </summary>
        private Point MovePos;
        /// <summary>
        /// 窗体标题栏左距离
        /// </summary>
        protected int formTitleMarginLeft = 0;
        /// <summary>
        /// 窗体标题栏又距离
        /// </summary>
        protected int formTitleMarginRight = 0;
        /// <summary>
        /// Set true only by StartConvert. It decides whether Exit asks for confirmation and whether
        /// the status label text is updated.
        /// </summary>
        private bool isConverter = false;//判断是否正在转换
        /// <summary>
        /// Set by PauseBtn_Click and cleared by the resume branch of PlayBtn_Click. It separates
        /// the first play from a resume.
        /// </summary>
        private bool isPausePlayer = false;//判断是否播放暂停
        /// <summary>
        /// Frame number seen on the previous Progress_Timer_Tick. A smaller new value means
        /// playback went back to the start. Finish_Btn_Click resets it to 0.
        /// </summary>
        private int _lastProcess = 0;

        #region 窗体皮肤图片
        /// <summary>
        /// The eight frame images below are filled by GetWindowImages and read on every OnPaint.
        /// OnPaint dereferences them without checks, so they must be set before the first paint.
        /// </summary>
        private Image imgTopLeft;

        private Image imgTopRight;

        private Image imgTopMiddle;

        private Image imgBottomLeft;

        private Image imgBottomRight;

        private Image imgBottomMiddle;

        private Image imgLeft;

        private Image imgRight;
        #endregion


        /// <summary>
        /// 初始化窗体
        /// </summary>
        public Converter()
        {
            // Must run first, because every line below touches controls that InitializeComponent
            // creates.
            InitializeComponent();
            //读取皮肤图片
            GetWindowImages();
            // Double buffering reduces flicker when OnPaint redraws the skin frame on each resize.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            //窗口动画
            this.Opacity = 0;

            //将窗体下的控件添加鼠标按下的相应事件
            foreach (Control c in Controls)
            {
                // Each top-level control and its direct children get the right-click handler.
                // Controls nested deeper than one level are not hooked.
                c.MouseDown += new MouseEventHandler(c_MouseDown);
                if (c.HasChildren)
                {
                    foreach (Control ChildrenCon in c.Controls)
                    {
                        ChildrenCon.MouseDown += new MouseEventHandler(c_MouseDown);
                    }
                }
            }
            // Right-clicks on bare form surface go to Form_MouseDown, which sends only the form
            // name.
            this.MouseDown += new MouseEventHandler(Form_MouseDown);
            // Limits the form to the primary screen's working area, which is also the size it
            // takes when maximized.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);//指定窗口大小
            // 548x425 is the base size. The resolution-based sizing below is clamped against it.
            this.MinimumSize = new System.Drawing.Size(548, 425);
            this.Width = 548;
            this.Height = 425;


            {
                ElementObject pElementObj = new ElementObject();
                pElementObj.CurrLangStr = "en_us";
                pElementObj.ActiveFrm = this;
                //窗体初始化样式
                this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));


                //窗口样式设置
                this.FlashPlayer_Panel.Visible = true;
                // 546x307 is the panel's size at the base form size. The ratios 548/546 and
                // 425/307 below scale a video size up to a form size that leaves room for the
                // frame and controls.
                this.FlashPlayer_Panel.Size = new Size(546, 307);
                // Anchored on all sides, so the player area grows and shrinks with the form.
                this.FlashPlayer_Panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                // Keeps the caption buttons pinned to the right edge when the form is resized.
                this.Min_Btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.Max_Btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.Exit_Btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.CheckFullView_Btn.Visible = false;
                this.CheckFullView_Label.Visible = false;
                // Turns on the 8-pixel resize borders in WM_NCHITTEST. Without it the whole form
                // acts as a caption.
                this._IsResize = true;

                //窗体宽高设置
                {

                    // Resolution-based sizing applies only to Flash video output with a resolution
                    // set. Otherwise the form stays at 548x425.
                    if (ParamLists.IsFlash &&
                        !ParamLists.isPicture && ParamLists.VideoResolution != null)
                    {
                        // The bitwise OR is zero only when both custom dimensions are zero.
                        // Example: a crop of 1092x614 gives a form of 1092*548/546 = 1096 by
                        // 614*425/307 = 850.
                        if (ParamLists.VideoResolution == "Smart-Fit" || (ParamLists.VideoResolution_custom_w | ParamLists.VideoResolution_custom_h) == 0)
                        {
                            FlashConvert.width = ParamLists.flashplayerParams.crop_width;
                            FlashConvert.height = ParamLists.flashplayerParams.crop_height;
                            this.Width = ParamLists.flashplayerParams.crop_width * 548 / 546;
                            this.Height = ParamLists.flashplayerParams.crop_height * 425 / 307;
                        }
                        else if (ParamLists.VideoResolution == "Custom")
                        {
                            // Custom sizes are scaled the same way. Integer division truncates.
                            this.Width = ParamLists.VideoResolution_custom_w * 548 / 546;
                            this.Height = ParamLists.VideoResolution_custom_h * 425 / 307;
                        }
                        else
                        {
                            // Expects a preset in the form WIDTHxHEIGHT with integer parts.
                            // Example: "1280x720" gives 1280*548/546 = 1284 by 720*425/307 = 996.
                            string[] str = ParamLists.VideoResolution.Split('x');
                            this.Width = Convert.ToInt32(str[0]) * 548 / 546;
                            this.Height = Convert.ToInt32(str[1]) * 425 / 307;
                        }
                    }
                    // Mono does not clamp Width and Height to MinimumSize as WinForms does.
                    this.Size = new Size(Math.Max(this.Width, this.MinimumSize.Width), Math.Max(this.Height, this.MinimumSize.Height));

                    // Black background shows around the preview picture and behind the player
                    // before it draws.
                    this.FlashPlayer_Panel.BackColor = Color.Black;

                    // The preview picture is moved into the player panel and centred in it. With
                    // the designer's 421x237 picture in a 546x307 panel it lands at (62, 35).
                    this.pictureBox1.Parent = this.FlashPlayer_Panel;
                    this.pictureBox1.Location = new Point((this.FlashPlayer_Panel.Width - this.pictureBox1.Width) / 2, (this.FlashPlayer_Panel.Height - this.pictureBox1.Height) / 2);
                }

            }

        }
        /// <summary>
        /// 获取窗体皮肤图片
        /// </summary>
        private void GetWindowImages()
        {
            // Tries the skin files first. If any one of them fails to load, the catch replaces all
            // eight with the embedded resources, so the two sources never mix.
            try
            {
                // Relative path, resolved by Image.FromFile against the process's current
                // directory.
                string path = "Skins/Default/convert/";
                this.imgTopLeft = System.Drawing.Image.FromFile(path + "leftTop.png");
                this.imgTopRight = System.Drawing.Image.FromFile(path + "rightTop.png");
                this.imgTopMiddle = System.Drawing.Image.FromFile(path + "top.png");
                this.imgBottomLeft = System.Drawing.Image.FromFile(path + "leftButtom.png");
                this.imgBottomRight = System.Drawing.Image.FromFile(path + "rightButtom.png");
                this.imgBottomMiddle = System.Drawing.Image.FromFile(path + "buttom.png");
                this.imgLeft = System.Drawing.Image.FromFile(path + "left.png");
                this.imgRight = System.Drawing.Image.FromFile(path + "right.png");

            }
            catch
            {
                this.imgTopLeft = Properties.Resources.leftTop;
                this.imgTopRight = Properties.Resources.rightTop;
                this.imgTopMiddle = Properties.Resources.top;
                this.imgBottomLeft = Properties.Resources.leftButtom;
                this.imgBottomRight = Properties.Resources.rightButtom;
                this.imgBottomMiddle = Properties.Resources.buttom;
                this.imgLeft = Properties.Resources.left;
                this.imgRight = Properties.Resources.right;
            }
        }

        private void Min_Btn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void Max_Btn_Click(object sender, EventArgs e)
        {
            // ButtonState is a string toggle: null or "Normal" means not maximized, and "Change"
            // means maximized. SetConSkinProChange is called with IsChange set after each flip.
            if (this.Max_Btn.ButtonState == "Normal" || this.Max_Btn.ButtonState == null)
            {
                this.Max_Btn.ButtonState = "Change";

                //调用皮肤更换方法
                ElementObject pElementObj = new ElementObject();
                pElementObj.IsChange = true;
                pElementObj.ActiveFrm = this;
                pElementObj.SetConSkinProChange(this.Max_Btn);
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.Max_Btn.ButtonState = "Normal";

                ElementObject pElementObj = new ElementObject();
                pElementObj.IsChange = true;
                pElementObj.ActiveFrm = this;
                pElementObj.SetConSkinProChange(this.Max_Btn);
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            // While a conversion runs, Exit only confirms and then goes through Finish_Btn_Click.
            // That path releases the player and sets DialogResult instead of calling Close.
            if (isConverter)
            {
                if (MsgBox.Show("Information", "\r\n\t  Are you sure to finish the conversion?", MsgBox.Buttons.OKAndCancel))
                {
                    Finish_Btn_Click(Finish_Btn, EventArgs.Empty);
                }
            }
            else
            {
                // The native player is released before the form closes.
                NativeMethods.flashplayer_release();
                this.Close();
                this.Opacity = 0;
            }

        }

        #region 窗体上的事件
        /// <summary>
        /// 移动窗体按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainImg_MouseDown(object sender, MouseEventArgs e)
        {
            // Remembers where the left button went down, in the sender's client coordinates, so
            // MainImg_MouseMove can move the window by the pointer's offset from that spot.
            if (e.Button == MouseButtons.Left && e.Y > -1)
            {
                IsMoveMouseDown = true;
                MovePos.X = e.X;
                MovePos.Y = e.Y;
            }
        }
        /// <summary>
        /// 移动窗体移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainImg_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMoveMouseDown)
            {
                // Moves the window by the distance between the current pointer position and the
                // pressed position. Both are in the same client coordinates.
                Left += e.X - MovePos.X;
                Top += e.Y - MovePos.Y;
            }
        }
        /// <summary>
        /// 移动窗体放开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainImg_MouseUp(object sender, MouseEventArgs e)
        {
            IsMoveMouseDown = false;
        }

        /// <summary>
        /// 鼠标按下右键向SetSkinMainWin窗体发推送窗体和控件数据消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right-clicks send data to the skin editor window. Left-clicks fall through to
            // normal handling and hit testing.
            if (e.Button == MouseButtons.Right)
            {

                // On a right-click, the control type and the name returned by LanguageHelper are
                // sent with id 1900 to the window titled "SetSkinMainFrm".
                string ctrType = sender.GetType().Name;
                string ctrName = string.Empty;

                LanguageHelper.getControlInfo(ctrType, sender, out ctrName);


                WindowsSendMessage.TAGWINDOWSMESSAGE WMessage = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                WMessage.ControlName = ctrName;
                WMessage.ControlType = ctrType;
                WMessage.FormName = this.Text;
                // The form handle is looked up by window title, so it depends on this.Text
                // matching the form's caption.
                WMessage.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(WMessage));


            }
        }
        /// <summary>
        /// 鼠标按下右键向SetSkinMainWin窗体发推送窗体数据消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // Same message with id 1900 as c_MouseDown, but the control fields are null, so the
            // receiver gets only the form's name and handle.
            if (e.Button == MouseButtons.Right)
            {

                WindowsSendMessage.TAGWINDOWSMESSAGE WMessage = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                WMessage.ControlName = null;
                WMessage.ControlType = null;
                WMessage.FormName = this.Text;
                WMessage.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(WMessage));
            }
        }

        #endregion
        /// <summary>
        /// 窗口信息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Messages that break without reaching the default branch never reach base.WndProc.
            // WM_SIZE, WM_NCHITTEST, WM_NCCALCSIZE, WM_NCPAINT and the language message are all
            // fully handled here.
            switch (m.Msg)
            {

                case (int)Win32.WindowsMessages.WM_NCACTIVATE://禁用非激活状态标题栏
                    // A wParam of 0 means the window is becoming inactive. Answering 1 without
                    // base processing lets it deactivate but skips the default redraw of the
                    // non-client area in its inactive look.
                    if (m.WParam == (IntPtr)0)//WM_NCACTIVATE
                    {
                        m.Result = (IntPtr)1;
                        return;
                    }
                    break;
                case Win32.WM_NCHITTEST:
                    // The hit-test result comes only from the helper below. Base is not called for
                    // this message.
                    WM_NCHITTEST(ref m);
                    break;
                // Reapplies language texts to the form through LanguageHelper whenever WM_USER
                // arrives.
                case WindowsSendMessage.WM_USER://切换语言

                    LanguageHelper langHelper = new LanguageHelper();
                    langHelper.SetRangFrm(this);

                    ElementObject pElementObj = new ElementObject();
                    pElementObj.CurrLangStr = "en_us";
                    pElementObj.ActiveFrm = this;

                    langHelper.ChangeLang(this, "");
                    break;
                case WindowsSendMessage.WM_SIZE:         //判断窗口是否最小化消息
                    // A wParam of 1 is SIZE_MINIMIZED, so the form is hidden by opacity. Any other
                    // size change, including the first show after the constructor set Opacity to
                    // 0, starts timerOpacity to bring it back.
                    if (m.WParam.ToInt32() == 1)
                    {
                        this.Opacity = 0;//渐变最小化
                    }
                    else
                    {
                        this.timerOpacity.Start();
                    }
                    break;
                case 0x0401://播放结束
                    {
                        // This gate makes the end prompt appear once per pass. It is cleared
                        // before the modal prompt, so end messages that arrive while the prompt is
                        // open return here without base processing. Progress_Timer_Tick re-arms it
                        // when the frame number goes backwards.
                        // Under Mono 0x0401 is also its own WM_MOUSE_ENTER, whose lParam is 0 or the
                        // pointer's position; the decoder's message there carries lParam 1.
                        if (Type.GetType("Mono.Runtime") != null && m.LParam != (IntPtr)1)
                        {
                            base.WndProc(ref m);
                            break;
                        }
                        if (!_isShowEndWindow)
                            return;
                        _isShowEndWindow = false;
                        // OK releases the player, clears is_unregistered and logo_deal, reports
                        // completion and sets DialogResult. Cancel leaves the gate cleared, so no
                        // further prompt appears until Progress_Timer_Tick re-arms it.
                        if (MsgBox.Show("Information", "\r\n  Flash playing will be finished\r\ncomplete encoding?", MsgBox.Buttons.OKAndCancel))
                        {
                            m.Result=IntPtr.Zero;
                            NativeMethods.flashplayer_release();
                            ParamLists.flashplayerParams.is_unregistered = 0;
                            ParamLists.flashplayerParams.logo_deal = 0;
                            if (isConverter)
                            {
                                lblMsg.Text = "| Conversion is completed!";
                            }
                            MsgBox.Show("Information", "Conversion is completed!", MsgBox.Buttons.Close);
                            this.DialogResult = DialogResult.OK;

                        }
                        break;
                    }
                // WM_NCCALCSIZE and WM_NCPAINT are swallowed so no standard frame is sized or
                // drawn. The frame comes from OnPaint and the region set in
                // Converter_ClientSizeChanged.
                case (int)Win32.WindowsMessages.WM_NCCALCSIZE:
                    break;
                case (int)Win32.WindowsMessages.WM_NCPAINT:
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }



        #region Win32矩阵窗口消息函数
        /// <summary>
        /// 测试矩阵窗口
        /// </summary>
        /// <param name="m"></param>
        private void WM_NCHITTEST(ref Message m)
        {
            // lParam packs the screen point, x in the low word and y in the high word. It is
            // converted to client coordinates before testing.
            int pos = m.LParam.ToInt32();
            Point vPoint = new Point(Win32.LOWORD(pos), Win32.HIWORD(pos));
            vPoint = PointToClient(vPoint);

            // Points within 8 pixels of an edge map to resize codes, and all other points map to
            // HTCAPTION, so bare surface drags the window. Example at height 425: the bottom-left
            // corner needs y of 418 or more, while bottom and bottom-right need 417 or more.
            if (_IsResize)
            {
                if (vPoint.X <= 8)
                {
                    if (vPoint.Y <= 8)
                        m.Result = (IntPtr)Win32.HTTOPLEFT;
                    else if (vPoint.Y > this.Height - 8 || vPoint.Y > this.Height - 5)
                        m.Result = (IntPtr)Win32.HTBOTTOMLEFT;
                    else
                        m.Result = (IntPtr)Win32.HTLEFT;
                }
                else if (vPoint.X >= this.Width - 8)
                {
                    if (vPoint.Y <= 8)
                        m.Result = (IntPtr)Win32.HTTOPRIGHT;
                    else if (vPoint.Y >= this.Height - 8)
                        m.Result = (IntPtr)Win32.HTBOTTOMRIGHT;
                    else
                        m.Result = (IntPtr)Win32.HTRIGHT;
                }
                else if (vPoint.Y <= 8)
                    m.Result = (IntPtr)Win32.HTTOP;
                else if (vPoint.Y >= this.Height - 8)
                    m.Result = (IntPtr)Win32.HTBOTTOM;
                else
                    m.Result = (IntPtr)Win32.HTCAPTION;
            }
            else
                m.Result = (IntPtr)Win32.HTCAPTION;
        }
        #endregion
        /// <summary>
        /// 完成转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Finish_Btn_Click(object sender, EventArgs e)
        {
            // Releases the player first and then stops polling, so no later tick reads status from
            // a released player. The progress state is reset before DialogResult closes the form.
            NativeMethods.flashplayer_release();
            Progress_Timer.Stop();
            this.progressBar.CurrentSecond = 0;
            _lastProcess = 0;
            MsgBox.Show("Information", "Conversion is completed!", MsgBox.Buttons.Close);
            pictureBox1.Visible = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 开始转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartConverter_Btn_Click(object sender, EventArgs e)
        {
            // Invoke is called from the UI thread here, so StartConvert runs synchronously before
            // the click handler returns.
            Invoke(new dlStartConvert(StartConvert));
        }

        private delegate void dlStartConvert();
        private void StartConvert()
        {
            string message=string.Empty;
            try
            {
                // ConvertParam left the player paused, so resuming starts the conversion. If
                // either native call throws, none of the UI changes below happen and only the
                // error message is shown.
                NativeMethods.flashplayer_start_convert();
                NativeMethods.flashplayer_resume();

                this.StartConverter_Btn.Visible = false;
                this.Finish_Btn.Visible = true;
                this.Duration_Lable.Visible = true;
                pictureBox1.Visible = false;
                isConverter = true;
                lblMsg.Visible = true;
                this.PlayBtn.Visible = false;
                this.PauseBtn.Visible = true;
                // The progress bar counts frames, not seconds: VideoSecond is the SWF frame count
                // and CurrentSecond receives lFrameNum.
                this.progressBar.VideoSecond = Convert.ToInt32(ParamLists.swfInfo.FrameCount);
                // From here the 1-second Progress_Timer updates the bar and the duration label.
                this.Progress_Timer.Start();
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                // The message box opens only when the try block recorded an exception message.
                if (!string.IsNullOrEmpty(message))
                {
                    MsgBox.Show("Information", message, MsgBox.Buttons.OK);
                }
            }
        }
        /// <summary>
        /// One-shot: with its 1 ms interval the timer fires once, makes the form fully opaque and
        /// stops itself.
        /// </summary>
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            Opacity = 1;
            this.timerOpacity.Stop();
        }
        /// <summary>
        /// 直接预览转换后效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckFullView_Btn_Click(object sender, EventArgs e)
        {
            // Clicking the label or the button flips ButtonState. Going to "Change" sends 1 to
            // flashplayer_set_fullview, and going back to "Normal" sends 0.
            if (this.CheckFullView_Btn.ButtonState == "Normal" || this.CheckFullView_Btn.ButtonState == null)
            {
                this.CheckFullView_Btn.ButtonState = "Change";

                //调用皮肤更换方法
                ElementObject pElementObj = new ElementObject();
                pElementObj.IsChange = true;
                pElementObj.ActiveFrm = this;
                pElementObj.SetConSkinProChange(this.CheckFullView_Btn);
                isShowFullView = false;

            }
            else
            {
                this.CheckFullView_Btn.ButtonState = "Normal";

                ElementObject pElementObj = new ElementObject();
                pElementObj.IsChange = true;
                pElementObj.ActiveFrm = this;
                pElementObj.SetConSkinProChange(this.CheckFullView_Btn);
                isShowFullView = true;
            }
            //转换时预览效果
            if (isShowFullView)
            {
                NativeMethods.flashplayer_set_fullview(0);
            }
            else
            {
                NativeMethods.flashplayer_set_fullview(1);              
            }
        }



        /// <summary>
        /// The value the user drags to is a frame number and is passed straight to the player's
        /// frame seek.
        /// </summary>
        private void progressBar_ScrollLocationChange(int currentValue)
        {
                NativeMethods.flashplayer_goto_frame(currentValue);
        }


        private void Progress_Timer_Tick(object sender, EventArgs e)
        {
            //播放进度

            FlashStatus vFlashStatus = new FlashStatus();
            // Builds an unmanaged FlashStatus block that starts zeroed, for the native status call
            // to fill or replace.
            int flashStatusSize = Marshal.SizeOf(typeof(FlashStatus));
            IntPtr flashStatusPtr = Marshal.AllocHGlobal(flashStatusSize);
            Marshal.StructureToPtr(vFlashStatus, flashStatusPtr, true);
            // The pointer is passed by ref and checked afterwards, so the native call may replace
            // it. The status is read from whatever address it holds after the call, and the block
            // allocated here is freed once it is read.
            IntPtr statusBlock = flashStatusPtr;
            NativeMethods.flashplayer_get_status(ref flashStatusPtr);
            // A zero pointer after the call means no status is available. The tick then changes
            // nothing but still frees the block.
            if (flashStatusPtr != IntPtr.Zero)
            {
                FlashStatus vFlashStatus1 = (FlashStatus)Marshal.PtrToStructure(flashStatusPtr, typeof(FlashStatus));
                // Example of the re-arm below: if the last tick saw frame 480 and this one sees
                // frame 3, playback looped, so the end prompt may appear again.
                this.progressBar.CurrentSecond = vFlashStatus1.lFrameNum;

                //回到开始时间
                if (_lastProcess > this.progressBar.CurrentSecond)
                {
                    _isShowEndWindow = true;
                }
                _lastProcess = this.progressBar.CurrentSecond;

                //转换时长
                if (isConverter)
                {
                    // The convert time is divided by 1000, so it is taken in milliseconds and
                    // formatted as whole seconds.
                    Duration_Lable.Text = "Duration: " + ParamLists.returnFullTimes(NativeMethods.flashplayer_get_convert_time() / 1000);
                }
            }
            Marshal.FreeHGlobal(statusBlock);
        }

        /// <summary>
        /// Runs on every client size change, including maximize and restore. It rebuilds the window
        /// region, re-centres the form and repositions controls tied to the bottom and right edges.
        /// </summary>
        private void Converter_ClientSizeChanged(object sender, EventArgs e)
        {
            //刷新区域
            this.Invalidate();
            //实现的功能是指 由左到右 由上至下为 1,1,2,2
            //抽取顶点特征
            List<Point> polyPoints = new List<Point>();
            //长宽
            int w = this.Width;
            int h = this.Height;

            // The polygon walks clockwise from the top-left and cuts each corner with a 5-pixel
            // staircase. At width 548 the top edge runs from (5,0) to (543,0) and the right edge
            // from (548,5) to (548,h-5).
            polyPoints.Add(new Point(0, 5));
            polyPoints.Add(new Point(1, 5));
            polyPoints.Add(new Point(1, 3));

            polyPoints.Add(new Point(2, 3));
            polyPoints.Add(new Point(2, 2));

            polyPoints.Add(new Point(3, 2));
            polyPoints.Add(new Point(3, 1));

            polyPoints.Add(new Point(5, 1));
            polyPoints.Add(new Point(5, 0));

            polyPoints.Add(new Point(w - 5, 0));
            polyPoints.Add(new Point(w - 5, 1));

            polyPoints.Add(new Point(w - 3, 1));
            polyPoints.Add(new Point(w - 3, 2));

            polyPoints.Add(new Point(w - 2, 2));
            polyPoints.Add(new Point(w - 2, 3));

            polyPoints.Add(new Point(w - 1, 3));
            polyPoints.Add(new Point(w - 1, 5));

            polyPoints.Add(new Point(w, 5));
            polyPoints.Add(new Point(w, h - 5));

            polyPoints.Add(new Point(w - 1, h - 5));
            polyPoints.Add(new Point(w - 1, h - 3));

            polyPoints.Add(new Point(w - 2, h - 3));
            polyPoints.Add(new Point(w - 2, h - 2));

            polyPoints.Add(new Point(w - 3, h - 2));
            polyPoints.Add(new Point(w - 3, h - 1));

            polyPoints.Add(new Point(w - 5, h - 1));
            polyPoints.Add(new Point(w - 5, h));

            polyPoints.Add(new Point(5, h));
            polyPoints.Add(new Point(5, h - 1));

            polyPoints.Add(new Point(3, h - 1));
            polyPoints.Add(new Point(3, h - 2));

            polyPoints.Add(new Point(2, h - 2));
            polyPoints.Add(new Point(2, h - 3));

            polyPoints.Add(new Point(1, h - 3));
            polyPoints.Add(new Point(1, h - 5));

            polyPoints.Add(new Point(0, h - 5));


            Point[] polygonPoints = polyPoints.ToArray();
            //根据顶点圈出区域
            System.Drawing.Drawing2D.GraphicsPath formPath = new System.Drawing.Drawing2D.GraphicsPath();
            formPath.AddPolygon(polygonPoints);
            // The region clips the window to the polygon, so pixels outside the stepped corners
            // are neither drawn nor clickable.
            this.Region = new Region(formPath);
            //重新设置位置
            this.Location = new Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            // The preview picture is re-centred in the panel, which may have grown through its
            // anchors.
            this.pictureBox1.Location = new Point((this.FlashPlayer_Panel.Width - this.pictureBox1.Width) / 2, (this.FlashPlayer_Panel.Height - this.pictureBox1.Height) / 2);
            // The progress bar stays 74 pixels above the bottom and spans the form width less 6.
            this.progressBar.Location = new Point(this.progressBar.Location.X, this.Height - 74);
            progressBar.Size = new Size(this.Width - 6, this.progressBar.Height);
            // Finish and Start share one spot, 105 pixels from the right and 34 from the bottom,
            // so they overlap.
            this.Finish_Btn.Location = new Point(this.Width - 105, this.Height - 34);
            this.StartConverter_Btn.Location = new Point(this.Width - 105, this.Height - 34);
            this.PlayBtn.Location = new Point(this.PlayBtn.Location.X, this.Height - 48);
            this.PauseBtn.Location = new Point(this.PauseBtn.Location.X, this.Height - 48);
            this.CheckFullView_Btn.Location = new Point(this.CheckFullView_Btn.Location.X, this.Height - 30);
            this.CheckFullView_Label.Location = new Point(this.CheckFullView_Label.Location.X, this.Height - 30);
            this.Duration_Lable.Location = new Point(83, this.Height - 37);
            this.lblMsg.Location = new Point(190, this.Height - 37);

            // The native player is told to resize and the panel is repainted only while the panel
            // is visible.
            if (FlashPlayer_Panel.Visible)
            {
                NativeMethods.flashplayer_resize();
                this.FlashPlayer_Panel.Refresh();
            }
            
           
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws the skin over the default paint: corners at their own size, side images once
            // below the top corners, and the top and bottom middles tiled across the gap. The side
            // images are not stretched to the form height.
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality; //使绘图质量最高，即消除锯齿  
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            //绘制左边框
            g.DrawImage(imgLeft, 0, imgTopLeft.Height, imgLeft.Width, imgLeft.Height);

            //绘制右边框
            g.DrawImage(imgRight, this.Width - imgRight.Width, imgTopRight.Height, imgRight.Width, imgRight.Height);

            //绘制上边框
            g.DrawImage(imgTopLeft, 0, 0, imgTopLeft.Width, imgTopLeft.Height);

            int newDestX = this.Width - imgTopRight.Width;

            g.DrawImage(imgTopRight, newDestX, 0, imgTopRight.Width, imgTopRight.Height);

            TextureBrush myTBrush = new TextureBrush(imgTopMiddle);
            // The middle band fills the space between the two top corner images. If the form is
            // 548 wide and each corner image is 10 wide, the band is 528 wide, starting at x = 10.
            Rectangle rectTop = new Rectangle(imgTopLeft.Width, 0, this.Width - imgTopRight.Width - imgTopLeft.Width, imgTopMiddle.Height);

            // The texture is first tiled into a bitmap the size of the band and then drawn once.
            // This way the tiling always starts at the band's own left edge.
            Bitmap topMid = new Bitmap(rectTop.Width, rectTop.Height);
            Graphics topGra = Graphics.FromImage(topMid);
            topGra.FillRectangle(myTBrush, new Rectangle(0, 0, topMid.Width, topMid.Height));

            g.DrawImage(topMid, rectTop, new Rectangle(0, 0, topMid.Width, topMid.Height), GraphicsUnit.Pixel);

            // These temporary objects are created on every paint, so they are disposed here each
            // time.
            topGra.Dispose();
            topMid.Dispose();
            myTBrush.Dispose();


            //绘制下边框
            g.DrawImage(imgBottomLeft, 0, this.Height - imgBottomLeft.Height, imgBottomLeft.Width, imgBottomLeft.Height);

            g.DrawImage(imgBottomRight, this.Width - imgBottomRight.Width, this.Height - imgBottomRight.Height, imgBottomRight.Width, imgBottomRight.Height);

            TextureBrush myBTbrush = new TextureBrush(imgBottomMiddle);
            Rectangle rectBottom = new Rectangle(imgBottomLeft.Width, this.Height - imgBottomMiddle.Height, this.Width - imgBottomRight.Width - imgBottomLeft.Width, imgBottomMiddle.Height);

            Bitmap buttomMdi = new Bitmap(rectBottom.Width, rectBottom.Height);
            Graphics buttomGra = Graphics.FromImage(buttomMdi);
            buttomGra.FillRectangle(myBTbrush, new Rectangle(0, 0, buttomMdi.Width, buttomMdi.Height));

            g.DrawImage(buttomMdi, rectBottom, new Rectangle(0, 0, buttomMdi.Width, buttomMdi.Height), GraphicsUnit.Pixel);

            buttomGra.Dispose();
            buttomMdi.Dispose();
            myBTbrush.Dispose();

        }

        /// <summary>
        /// 播放和暂停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayBtn_Click(object sender, EventArgs e)
        {
            // A first play only resumes the player, hides the preview and starts polling. A play
            // after a pause also clears the pause flag and restores the status text. Both paths
            // swap the play button for the pause button.
            if (!isPausePlayer)
            {
                NativeMethods.flashplayer_resume();
                pictureBox1.Visible = false;                
                progressBar.VideoSecond = Convert.ToInt32(ParamLists.swfInfo.FrameCount);;
                Progress_Timer.Start();

            }
            else
            {
                NativeMethods.flashplayer_resume();
                Progress_Timer.Start();
                isPausePlayer = false;
                if(isConverter)
                {
                    lblMsg.Text = "| Conversion in progress...";
                }

            }

            this.PlayBtn.Visible = false;
            this.PauseBtn.Visible = true;
        }
        /// <summary>
        /// 暂停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PauseBtn_Click(object sender, EventArgs e)
        {
            // Stopping the timer freezes the progress bar and the duration label at their last
            // values while paused.
            NativeMethods.flashplayer_pause();
            isPausePlayer = true;
            Progress_Timer.Stop();
            this.PlayBtn.Visible = true;
            this.PauseBtn.Visible = false;
            if (isConverter)
            {
                lblMsg.Text = "| Conversion pause.";
            }

        }
        /// <summary>
        /// 控制视频清晰度的区间
        /// 方案：首先使用用户自定义宽高，设置的理论最大还有最小视频尺寸
        /// 如果高或宽太小，那么传入原始尺寸的宽高，
        /// 如果太大，那么就需要缩小从而达到可实现的范围之内        
        /// 不能出现：X：≤320&，Y：≥180这种极端搭配。以免出现图像扭曲。
        /// </summary>
        /// <param name="width">传入的宽</param>
        /// <param name="height">传入的高</param>
        /// <param name="maxW">允许的最大宽</param>
        /// <param name="maxH">允许的最大高</param>
        /// <param name="minW">允许的最小宽</param>
        /// <param name="minH">允许的最小高</param>
        private void CheckResolution(ref int width, ref int height,int maxW,int maxH,int minW,int minH)
        {
            //控制在最大值和最小值之间
            if (height < minH || width < minW)
            {
                // Too small: the image is scaled up by the ratio of the dimension that is most
                // below its minimum, so it reaches its minimum and the other side follows. Example
                // with min 320x180: 200x150 gives ratios 0.625 and 0.833, so width becomes 320 and
                // height 150/0.625 = 240.
                double proportionW = (double)width / minW;
                double proportionH = (double)height / minH;

                if (proportionW < proportionH)
                {
                    width = minW;
                    height = (int)(height / proportionW);
                }
                else
                {
                    width = (int)(width / proportionH);
                    height = minH;
                }
                // After scaling up, each side is still capped at its maximum, which can change the
                // aspect ratio.
                if (width > maxW)
                    width = maxW;
                if (height > maxH)
                    height = maxH;

            }
            else if (width > maxW || height > maxH)
            {
                // Too large: the image is scaled down by the ratio of the dimension that is most
                // over its maximum. Example with max 1280x720: 2000x1000 gives ratios 1.5625 and
                // 1.389, so width becomes 1280 and height 1000/1.5625 = 640.
                double proportionW = (double)width / maxW;
                double proportionH = (double)height / maxH;

                if (proportionW > proportionH)
                {
                    width = maxW;
                    height = (int)(height / proportionW);
                }
                else
                {
                    width = (int)(width / proportionH);
                    height = maxH;
                }
                if (width < minW)
                    width = minW;
                if (height < minH)
                    height = minH;
            }
            //使用libx264的时候，必须是4的倍数
            int remain = width % 4;
            // Remainders of 1 round down and remainders of 2 or 3 round up: 641 becomes 640, and
            // 642 and 643 become 644. This step runs after clamping, so the result can pass a
            // limit that is not a multiple of 4.
            if (remain != 0)
            {
                width = remain <= 1 ? width = width - remain : width + (4 - remain);
            }
            remain = height % 4;
            if (remain != 0)
            {
                height = remain <= 1 ? height = height - remain : height + (4 - remain);                
            }
        }

        /// <summary>
        /// 点击和转换参数列表使用
        /// </summary>
        private void ConvertParam()
        {
        
            try
            {
                // Adds a trailing backslash so the subfolder names below can be appended. An empty
                // ConvertPath makes Substring throw, which ends in the "Parameter error." message.
                if (ParamLists.ConvertPath.Substring(ParamLists.ConvertPath.Length - 1, 1) != "\\")
                {
                    ParamLists.ConvertPath += "\\";
                }

                if (!ParamLists.isPicture)//不是图片才走这个方法
                {
                    // cbSize carries the marshalled size of the options struct to the native side.
                    FlashConvert.cbSize = Convert.ToInt32(Marshal.SizeOf(typeof(XSwfConvert.SwfConvertOpts)));
              
                    FlashConvert.device = ParamLists.device;   

                    FlashConvert.acodec = ParamLists.AudioEncoder;
                    FlashConvert.audio_bitrate = Convert.ToInt32(ParamLists.AudioBitRate);
                    FlashConvert.audio_channels = Convert.ToInt32(ParamLists.AudioChannel);
                    FlashConvert.audio_sample_rate = Convert.ToInt32(ParamLists.AudioSampleRate);
                    FlashConvert.audio_sample_bits = 16;
                    FlashConvert.format = ParamLists.Format;
                    // Audio is kept only when audio_source is 1. Every other value disables it.
                    FlashConvert.audio_disable = ParamLists.audio_source == 1 ? 0 : 1;

                    string Directory_flv = ParamLists.ConvertPath + "Video\\";
                    if (!System.IO.Directory.Exists(Directory_flv))
                    {
                        System.IO.Directory.CreateDirectory(Directory_flv);
                    }
                    ParamLists.ConverterPathEX = Directory_flv;
                    // The output file goes into a "Video" subfolder, named after the Flash file
                    // plus a timestamp and the chosen extension.
                    FlashConvert.outfile = Directory_flv + ParamLists.FlashName
                       + "_" + DateTime.Now.ToString("yyyy-MM-dd-hh-mm-ss") + "." + ParamLists.ExtName;

                    // videodisable 0 selects video output. Any other value only sets video_disable
                    // and leaves the size, rate and codec untouched.
                    if (ParamLists.videodisable == 0)//说明是转换视频
                    {
                        //视频尺寸率
                        if (ParamLists.VideoResolution == "Smart-Fit")
                        {
                            // Smart-Fit uses the crop size, or the SWF frame extents when either
                            // crop dimension is zero. It then clamps the result with
                            // CheckResolution.
                            if (ParamLists.flashplayerParams.crop_width == 0
                                || ParamLists.flashplayerParams.crop_height == 0)
                            {
                                FlashConvert.width = Convert.ToInt32(ParamLists.swfInfo.FrameXmax);
                                FlashConvert.height = Convert.ToInt32(ParamLists.swfInfo.FrameYmax);
                            }
                            else
                            {
                                FlashConvert.width = ParamLists.flashplayerParams.crop_width;
                                FlashConvert.height = ParamLists.flashplayerParams.crop_height;
                            }

                            CheckResolution(ref FlashConvert.width, ref FlashConvert.height, ParamLists.maxResolution_w, ParamLists.maxResolution_h, ParamLists.minResolution_w, ParamLists.minResolution_h);
                        }
                        else if (ParamLists.VideoResolution == "Custom")
                        {
                            // Custom sizes are used as given, without CheckResolution.
                            FlashConvert.width = ParamLists.VideoResolution_custom_w;
                            FlashConvert.height = ParamLists.VideoResolution_custom_h;
                        }
                        else if (ParamLists.VideoResolution.Contains("x"))
                        {
                            // A "WxH" preset also sets a 1:1 aspect before the two numbers are
                            // parsed.
                            FlashConvert.aspect_height = 1;
                            FlashConvert.aspect_width = 1;

                            string[] str = ParamLists.VideoResolution.Split('x');
                            FlashConvert.width = Convert.ToInt32(str[0]);
                            FlashConvert.height = Convert.ToInt32(str[1]);
                        }
         
                        //帧速率如果没设置帧率，那么以源格式的为准

                        string vframerate = ParamLists.VideoFrameRate.Trim();
                        // A rate of "0", or a zero written with decimals such as "0.0", means no rate
                        // was chosen. The source SWF rate is then rebuilt as text: FrameRate 29
                        // with FrameRateRemainder 97 gives "29.97", and a zero remainder gives just
                        // "29".
                        if (Convert.ToDouble(ParamLists.VideoFrameRate.Trim(), System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {                 
                            vframerate = Convert.ToInt32(ParamLists.swfInfo.FrameRate) + "";
                            if (ParamLists.swfInfo.FrameRateRemainder != 0)
                            {
                                vframerate = vframerate + "." + Convert.ToInt32(ParamLists.swfInfo.FrameRateRemainder);
                            }
                        }
                 
                        // frame_den over frame_num gives the rate, so 30000/1001 is about 29.97.
                        // Each known NTSC-style rate is matched by substring before the generic
                        // decimal case, which would otherwise give 2997/100.
                        if (vframerate.Contains("29.97"))
                        {
                            FlashConvert.frame_den = 30000;
                            FlashConvert.frame_num = 1001;
                        }
                        else if (vframerate.Contains("23.97"))
                        {
                            FlashConvert.frame_den = 24000;
                            FlashConvert.frame_num = 1001;
                        }   
                        else if (vframerate.Contains("14.98"))
                        {
                            FlashConvert.frame_den = 15000;
                            FlashConvert.frame_num = 1001;
                        }
                        else if (vframerate.Contains("59.94"))
                        {
                            FlashConvert.frame_den = 60000;
                            FlashConvert.frame_num = 1001;
                        }                       
                        else if (vframerate.Contains("."))
                        {
                            // Any other fractional rate, such as the source's "12.50", is taken in
                            // hundredths: 1250/100.
                            FlashConvert.frame_den = Convert.ToInt32(Convert.ToDouble(vframerate, System.Globalization.CultureInfo.InvariantCulture) * 100);
                            FlashConvert.frame_num = 100;
                        }
                        else
                        {
                            // Any other rate is a whole number.
                            FlashConvert.frame_den = Convert.ToInt32(vframerate);
                            // Example: "25" gives 25/1. Text that is not a plain integer makes
                            // Convert.ToInt32 throw, which is caught at the end of the method.
                            FlashConvert.frame_num = 1;
                        }
                        // Codec and bitrate are set only for video output.
                        FlashConvert.vcodec = ParamLists.VideoEncoder;

                        FlashConvert.video_bitrate = Convert.ToInt32(ParamLists.VideoBitRate);
                    }
                    else//禁止视频流
                    {
                        FlashConvert.video_disable = 1;//0:转换 other: 禁止  
                    }
                }
                else//转图片
                {
                    // Picture output always disables audio and clamps the size with the
                    // picture-specific limits.
                    FlashConvert.cbSize = Convert.ToInt32(Marshal.SizeOf(typeof(XSwfConvert.SwfConvertOpts)));
                    FlashConvert.frame_den = Convert.ToInt32(ParamLists.PicFrameRate);
                    FlashConvert.frame_num = 1001;
                    FlashConvert.vcodec = ParamLists.PicFormat;
                    FlashConvert.width =ParamLists.PicWidth;
                    FlashConvert.height = ParamLists.PicHeight;

                    CheckResolution(ref FlashConvert.width, ref FlashConvert.height,ParamLists.maxResolution_w_pic,ParamLists.maxResolution_h_pic,ParamLists.minResolution_w_pic,ParamLists.minResolution_h_pic);

                    FlashConvert.audio_disable = 1;


                    // GIF output is one file in image\Gif\. Other formats use the image2 muxer,
                    // writing numbered files image001, image002 and so on into a new folder for
                    // each run.
                    if (ParamLists.PicFormat.Equals("gif"))
                    {
                        FlashConvert.format = "gif";
                        string Directory_gif = ParamLists.ConvertPath + "image\\Gif\\";
                        if (!System.IO.Directory.Exists(Directory_gif))
                        {
                            Directory.CreateDirectory(Directory_gif);

                        }
                        ParamLists.ConverterPathEX = Directory_gif;
                        FlashConvert.outfile = Directory_gif + Path.GetFileNameWithoutExtension(ParamLists.FlashFileName) + "_" + DateTime.Now.ToString("yyyy-MM-dd-hh-mm-ss") + "."
                            + ParamLists.PicFormat;
                    }
                    else
                    {
                        FlashConvert.format = "image2";
                        string directory = ParamLists.ConvertPath + "image\\" + Path.GetFileNameWithoutExtension(ParamLists.FlashFileName) + "_" + DateTime.Now.ToString("yyyy-MM-dd-hh-mm-ss");
                        if (!System.IO.Directory.Exists(directory))
                        {
                            Directory.CreateDirectory(directory);
                        }
                        ParamLists.ConverterPathEX = directory;
                        FlashConvert.outfile = directory + "\\image%03d." + ParamLists.PicFormat;
                    }

                }

                #region 窗口数据设置
                // Reading the panel's Handle gives the native player a parent window, so its
                // output appears inside the panel.
                ParamLists.flashplayerParams.hwndParent = this.FlashPlayer_Panel.Handle;
                ParamLists.flashplayerParams.is_unregistered = ParamLists.IsRegist;
                // An alpha of 0 is raised to 1 before the parameters are marshalled.
                if (ParamLists.flashplayerParams.logo_alpha == 0)
                {
                    ParamLists.flashplayerParams.logo_alpha = 1;//避免全透明
                }

                // Copies the parameters to unmanaged memory after all edits above, since later
                // changes to the managed struct would not reach the native side.
                int FlashStatusSize = Marshal.SizeOf(ParamLists.flashplayerParams);
                flashplayerParamsPtr = Marshal.AllocHGlobal(FlashStatusSize);
                Marshal.StructureToPtr(ParamLists.flashplayerParams, flashplayerParamsPtr, true);                
                #endregion
                // Releases any earlier player instance before the new conversion is set up, and
                // clears IsFlash.
                NativeMethods.flashplayer_release();
                ParamLists.IsFlash = false;

                //有吐槽，视频转mp4什么的，直接是3个音频通道，还有安卓3g2是一个音频通道
                if (FlashConvert.acodec == "libopencore_amrnb" || FlashConvert.format == "3g2")
                    FlashConvert.audio_channels = 1;
                //转换参数

                int tempinit = XSwfConvert.SwfConvert(flashplayerParamsPtr, ref FlashConvert,this.Handle);

                this.pictureBox1.Visible = false;//不管成功与否，都先隐藏预览图片

                // A nonzero return from SwfConvert is reported. A zero return leaves the player
                // paused until StartConvert or PlayBtn resumes it.
                if (tempinit != 0)
                    MsgBox.Show("Information", "Code mistake.", MsgBox.Buttons.OK);
                else
                //进度条里的pause
                    NativeMethods.flashplayer_pause();//暂停，加载完成后才应该开启
            }
            catch(Exception ex)
            {
                // Any exception anywhere in the method ends up here with one generic message.
                // Fields already assigned keep their values.
                MsgBox.Show("Information", "Parameter error.", MsgBox.Buttons.OK);
            }
        }

        private void Converter_Load(object sender, EventArgs e)
        {
            // Conversion setup runs during Load, after the constructor has sized the panel, so the
            // player gets its final parent window.
            ConvertParam();

            if (ParamLists.IsShowMessageNext)  //第一次登陆执行
            {
                // The checkbox starts unchecked. If the user checks it, IsShowMessageNext becomes
                // false and the notice is skipped next time.
                ShowMsg.IsChecked = !ParamLists.IsShowMessageNext; //选中窗体的CheckBox设置为已选中状态
                ShowMsg.Show("Information", "Converting SWF files demands on high computer performance, or the conversion may not be that smooth. However, this will not affect the whole output quality.", ShowMsg.PicType.error, MessageBoxButtons.OK, true);
                ParamLists.IsShowMessageNext = !ShowMsg.IsChecked;//将此次登陆情况写入配置文件中
            }
        }


        protected override bool ProcessDialogKey(Keys keyData)
        {

            switch (keyData)
            {
                // Returning false for the arrow keys keeps them from moving focus between
                // controls.
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:  // Process the key manually.
                    return false;
                default:
                    // Masking with KeyCode drops modifiers, so Shift+Enter or Ctrl+Escape are also
                    // kept from dialog handling.
                    Keys key2 = (keyData & Keys.KeyCode);
                    if ((key2 == Keys.Return) || (key2 == Keys.Escape))
                    {
                        return false;
                    }
                    return base.ProcessDialogKey(keyData);
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the two timers created in InitializeComponent. They are disposed
            // here only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




    }
}
