/*
 * Plays a chosen SWF movie inside FlashPlayer_Panel through the native XSwfPlayerforWin calls,
 * shows the movie's frame count, frame rate, version and frame size, and opens the crop, snapshot,
 * option and conversion dialogs around that playback. Most shared state sits in static ParamLists
 * fields (file name, swf info, player parameters, profile settings, the IsFlash and HasFlash
 * flags) and in flashplayerParamsPtr and NewFlashPlay, which hold the unmanaged parameter block
 * passed to flashplayer_new. CreateNewFlash reads the movie, fills the profile defaults and starts
 * the player and Progress_Timer. BeforeShowSubWindow and AfterShowSubWindow bracket every modal
 * dialog, pausing and hiding the player first and then resuming it or creating it again. When a
 * FlashMsg window exists it shows the movie info, follows this borderless form as it moves and
 * slides sideways through its Split_timer, while update checks run on pool threads and send their
 * prompts back with Invoke.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PublicUntility;

using daltavik.Utility;
using ProFile.Controls;

namespace daltavik.client
{
    /// <summary>
    /// swf文件转化
    /// </summary>
    public partial class SWFConverter : Form {
        /// <summary>
        /// 初始化窗体
        /// </summary>
        public SWFConverter() {
            // InitializeComponent has to run first, because every following line works on controls
            // it creates.
            InitializeComponent();
            // The form starts fully transparent; Scoll_timer_Tick sets Opacity to 1 later, after a
            // WM_SIZE that is not a minimize or after a sub-window closes.
            base.Opacity = 0;
            // Double buffering combined with AllPaintingInWmPaint and UserPaint cuts flicker when
            // the skinned controls redraw, and UpdateStyles applies the new flags to the window
            // that already exists.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();

            // Applies the "en_us" language resources to the controls; WndProc repeats this same
            // sequence whenever WM_USER arrives.
            LanguageHelper langHelper = new LanguageHelper();
            // This handler reacts to the right button only, while SWFConverter_MouseDown, wired in
            // the designer, reacts to the left button, so the two can share the MouseDown event
            // without clashing.
            this.MouseDown += new MouseEventHandler(Form_MouseDown);
            langHelper.SetRangFrm(this);
            ElementObject objEle = new ElementObject();
            objEle.CurrLangStr = "en_us"; //当前语言资源
            objEle.ActiveFrm = this;
            langHelper.ChangeLang(this, "");

            FlashPlayer_Panel.BringToFront();
            CheckFullView_Btn.Visible = false;
            CheckFullView_Label.Visible = false;
            // At startup isNewConvert and isNewBack are both false, so SetEnable takes its else
            // branch: it hides the player panel, disables Play, Stop, Crop and Next, and clears
            // ParamLists.IsFlash.
            SetEnable();

            // The profile manager has to exist before Load runs, because Load subscribes to its
            // events and loads its XML files on a background thread.
            ParamLists.Profile = new ProfileManager();
            ParamLists.Profile.InitControl();
            //初始化控件上的文字
            this.Text = ParamLists.CompanyName + " " + ParamLists.RegistName;
            // The window icon is taken as icon index 0 of the running executable.
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }

        #region 界面控件事件处理
        /// <summary>
        /// 添加文件按钮事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void AddFile_Btn_Click(object sender, EventArgs e)
        {
            // The open-file dialog runs on its own STA thread, which a common dialog needs, so the
            // UI thread keeps running while the dialog is open.
            System.Threading.Thread realTask = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(OpenFile));
            realTask.SetApartmentState(System.Threading.ApartmentState.STA);
            realTask.Start();
        }

        /// <summary>
        /// 打开swf文件
        /// </summary>
        /// <param name="o">传递过来的对象</param>
        [STAThread]
        public void OpenFile(object o)
        {
            // Only existing files pass the filter on *.swf, and RestoreDirectory puts the
            // process's working directory back once the dialog closes.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.ValidateNames = true;
            dlg.AddExtension = true;
            dlg.CheckFileExists = true;
            dlg.Filter = "SWF文件 (*.swf)|*.swf";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // FileName is written on the dialog thread, but the movie is built on the UI
                // thread through BeginInvoke, because CreateNewFlash touches controls and window
                // handles.
                FileName = dlg.FileName;
                // 异步然后才能显示
                this.BeginInvoke(new Action<string>(CreateNewFlash), FileName);
            }
        }

        /// <summary>
        /// 创建新的Flash并播放
        /// </summary>
        /// <param name="FileName">swf文件路径</param>
        public void CreateNewFlash(string FileName) {
            // The panel has to be visible before its Handle is passed to the player below as the
            // parent window.
            FlashPlayer_Panel.Visible = true;//文件没有播放，挡板播放
            ParamLists.FlashFileName = FileName;

            CheckFullView_Btn.Visible = false;
            CheckFullView_Label.Visible = false;
            btn_option.Enabled = true;
            btn_convertType.Enabled = true;
            // Refreshes the convert button's icon and text from the currently selected ProfileID
            // before the movie is loaded.
            UpdateConvertBtn();
            Crop_Btn.Enabled = true;
            Next_Btn.Enabled = true;
            // Marks the crop dialog so it knows the next crop belongs to a different movie.
            objcrop.IsNewCrop = true;
            FileNameValue_Lable.Text = Path.GetFileName(FileName);
            ParamLists.FlashName = Path.GetFileNameWithoutExtension(FileName);
            LogFile.NativeMethods.CreateLogFile();
            // Any running player is released first, so the old movie stops before its parameters
            // and info are replaced by the new ones created on the next two lines.
            XSwfPlayerforWin.NativeMethods.flashplayer_release();
            ParamLists.flashplayerParams = new XSwfPlayerforWin.FLASHPLAYERPARAMS();
            ParamLists.swfInfo = new XSwfPlayerDef.swfinfo();
            // The path is copied to unmanaged UTF-16 memory only for the get_swf_info call and is
            // freed right after it, whatever that call returns.
            System.IntPtr fileNamePtr = Marshal.StringToHGlobalUni(FileName);
            int err = XSwfPlayerforWin.NativeMethods.get_swf_info(fileNamePtr, ref ParamLists.swfInfo);//注意使用了MarshalAs参数，不能使用BSTR
            Marshal.FreeHGlobal(fileNamePtr);
            // The profile's defaults take the frame rate and size of this movie, just read.
            SetDefaultProfile();

            // A nonzero err leaves the info labels showing the previous movie, but the code still
            // goes on to try to create a player for the new file.
            if (err == 0)
            {
                // The info goes to the FlashMsg window when one exists, and to the labels on this
                // form when it does not.
                if (objFlashMsg != null)
                {
                    objFlashMsg.TotalLengthValue_Lable.Text = ParamLists.swfInfo.FrameCount.ToString() + " frame";
                    // The rate text is plain concatenation: FrameRate 24 and FrameRateRemainder 0
                    // produce "24.0 fps".
                    objFlashMsg.FrameRateValue_Lable.Text = ParamLists.swfInfo.FrameRate.ToString() + "." + ParamLists.swfInfo.FrameRateRemainder.ToString() + " fps"; //帧速度一个int类型
                    objFlashMsg.VersionValue_Lable.Text = ParamLists.swfInfo.Version.ToString();
                    objFlashMsg.SizeValue_Lable.Text = ParamLists.swfInfo.FrameXmax.ToString() + " x " + ParamLists.swfInfo.FrameYmax.ToString() + " pixel"; //一个float类型
                }
                else
                {
                    this.lab_totalTime_txt.Text = ParamLists.swfInfo.FrameCount.ToString() + " frame";
                    this.lab_rateFrame_txt.Text = ParamLists.swfInfo.FrameRate.ToString() + "." + ParamLists.swfInfo.FrameRateRemainder.ToString() + " fps"; //帧速度一个int类型
                    this.lab_flashVersion_txt.Text = ParamLists.swfInfo.Version.ToString();
                    this.lab_fileSize_txt.Text = ParamLists.swfInfo.FrameXmax.ToString() + " x " + ParamLists.swfInfo.FrameYmax.ToString() + " pixel"; //一个float类型
                }
            }

            try
            {
                // cbSize is set to the marshalled size of the struct, so the native side can check
                // which layout it was given.
                ParamLists.flashplayerParams.cbSize = Convert.ToUInt32(Marshal.SizeOf(typeof(XSwfPlayerforWin.FLASHPLAYERPARAMS)));
                ParamLists.flashplayerParams.file = ParamLists.FlashFileName;//播放的RCE文件
                ParamLists.flashplayerParams.objInfo = ParamLists.swfInfo;
                // The player draws into FlashPlayer_Panel, so the panel's native handle must exist
                // at this point.
                ParamLists.flashplayerParams.hwndParent = FlashPlayer_Panel.Handle;//播放窗体的句柄
                int size = Marshal.SizeOf(ParamLists.flashplayerParams);
                // The player was released above, so the previous movie's block is no longer used.
                if (flashplayerParamsPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(flashplayerParamsPtr);
                }
                flashplayerParamsPtr = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(ParamLists.flashplayerParams, flashplayerParamsPtr, true);
                // NewFlashPlay and flashplayerParamsPtr now point to the same block, so SetEnable
                // can later recreate the player for this movie from NewFlashPlay.
                NewFlashPlay = flashplayerParamsPtr;
                int err_flash = XSwfPlayerforWin.NativeMethods.flashplayer_new(flashplayerParamsPtr);  //传递一个指针改变
                // flashplayer_new returns 0 on success; any other value shows a message and leaves
                // IsFlash, HasFlash and the progress bar unchanged.
                if (err_flash != 0)
                {
                    MsgBox.Show("Information", "Flash failed to play, try again.");
                }
                else
                {
                    // HasFlash stays true from here on and enables Split_Btn_Click; IsFlash
                    // follows whether a player is currently running.
                    ParamLists.HasFlash = true;
                    ParamLists.IsFlash = true;
                    playProgressBar.Value = 0;
                    playProgressBar.Enabled = true;
                    // The progress range is measured in frames, because Progress_Timer_Tick writes
                    // the player's current frame number into Value.
                    playProgressBar.MaxValue = Convert.ToInt32(ParamLists.swfInfo.FrameCount);
                    Progress_Timer.Start();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // The buttons change to the playing layout even when player creation failed or threw,
            // since these lines sit after the try block.
            Play_Btn.Visible = false;
            Pause_Btn.Visible = true;
            Pause_Btn.Enabled = true;
            Stop_Btn.Enabled = true;
        }

        /// <summary>
        /// 播放按钮事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Play_Btn_Click(object sender, EventArgs e) {
            Play_Btn.Visible = false;
            Pause_Btn.Visible = true;
            Pause_Btn.Enabled = true;
            // A new player is created when none is running (after Stop) or when a conversion has
            // just returned; otherwise the paused player is only resumed.
            if (!ParamLists.IsFlash || isNewConvert) {
                FlashPlayer_Panel.BringToFront();
                FlashPlayer_Panel.Visible = true;
                Crop_Btn.Enabled = true;
                Next_Btn.Enabled = true;
                Stop_Btn.Enabled = true;
                // Reuses the parameter block built by CreateNewFlash, so the same file and parent
                // panel are played again from frame 0.
                int err_flash = XSwfPlayerforWin.NativeMethods.flashplayer_new(flashplayerParamsPtr);  //传递一个指针改变
                if (err_flash != 0)
                {
                    MsgBox.Show("Information", "Flash failed to play, try again.");
                }
                else
                {
                    ParamLists.IsFlash = true;
                    playProgressBar.Enabled = true;

                    // Clearing isNewConvert here means the next Play click resumes instead of
                    // recreating the player.
                    isNewConvert = false;
                    Pause_Btn.BringToFront();
                    this.Play_Btn.SendToBack();
                    playProgressBar.Value = 0;
                    playProgressBar.MaxValue = Convert.ToInt32(ParamLists.swfInfo.FrameCount);
                }
            }
            else {
                XSwfPlayerforWin.NativeMethods.flashplayer_resume();
            }
            // The progress timer is started on every path through this handler, including when
            // flashplayer_new reported an error.
            Progress_Timer.Start();
        }

        /// <summary>
        /// 暂停按钮事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Pause_Btn_Click(object sender, EventArgs e) {
            // Pausing keeps the native player alive so that Play can resume it; Stop is the
            // handler that releases it.
            XSwfPlayerforWin.NativeMethods.flashplayer_pause();
            Play_Btn.Visible = true;
            Pause_Btn.Visible = false;
            Play_Btn.Enabled = true;
            // Stopping the timer freezes the progress bar on the frame where playback paused.
            Progress_Timer.Stop();
        }

        /// <summary>
        /// 停止按钮事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Stop_Btn_Click(object sender, EventArgs e) {
            // Releasing the player and clearing IsFlash makes the next Play click build a new
            // player from flashplayerParamsPtr.
            XSwfPlayerforWin.NativeMethods.flashplayer_release();
            ParamLists.IsFlash = false;
            playProgressBar.Enabled = false;
            FlashPlayer_Panel.Visible = false;
            Play_Btn.Visible = true;
            Pause_Btn.Visible = false;
            Play_Btn.Enabled = true;
            CheckFullView_Btn.Visible = false;
            CheckFullView_Label.Visible = false;
            Crop_Btn.Enabled = false;
            Next_Btn.Enabled = false;
            // The bar goes back to 0 because a player created later starts again from the first
            // frame.
            playProgressBar.Value = 0;
            Progress_Timer.Stop();
            // IsFold is false once the info window has slid 192 pixels to the right, so starting
            // its Split_timer slides it back to its home position.
            if (!IsFold)
            {
                if (objFlashMsg!=null)
                objFlashMsg.Split_timer.Start();
            }
        }

        /// <summary>
        /// 魔术面板上面的播放控制按钮事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Scoll_Btn_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// 最小化控制事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Min_Btn_Click(object sender, EventArgs e) {
            // Minimizing sends WM_SIZE with wParam 1, which WndProc answers by making the form
            // transparent.
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 退出控制事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Exit_Btn_Click(object sender, EventArgs e) {
            // Asks first and only exits when MsgBox.Show returns true for the OK/Cancel prompt.
            if (MsgBox.Show("Information", "\r\n\t  Do you want to quit the program?", (int)MsgButtonState.Ok_Cancel)) {
                Application.Exit();
            }
        }

        /// <summary>
        /// 窗口显示事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        #region 显示主窗口和魔术消息窗口

        private void SWFConverter_Shown(object sender, EventArgs e)
        {
            // These recorded values are the base for the delta moves made in
            // SWFConverter_LocationChanged and SWFConverter_SizeChanged.
            last_left = this.Left;
            last_top = this.Top;
            last_width = this.Width;
            if (objFlashMsg != null)
            {
                objFlashMsg.ShowInTaskbar = false;              
                objFlashMsg.StartPosition = FormStartPosition.Manual;
                // FlashPoint (417, 81) is in client coordinates, so PointToScreen turns it into
                // the screen position where the info window is placed.
                objFlashMsg.Left = this.PointToScreen(FlashPoint).X;
                objFlashMsg.Top = this.PointToScreen(FlashPoint).Y;
                // Passing this as owner keeps the info window above the form and minimizes it
                // together with the form.
                objFlashMsg.Show(this);
            }
            // Until isShown is true the location and size handlers leave the info window alone,
            // since the last_* fields have not been recorded yet.
            isShown = true;
        }

        #endregion
        /// <summary>
        /// 上面三个Label都设置他的Parent为图片，这样能在图片上显示文字
        /// </summary>
        /// <param name="MainImg"></param>
        private void setLabelParent(PictureBox MainImg) {
            this.Profile_Lab.Parent = MainImg;
            this.OutPath_Lab.Parent = MainImg;
        }

        #region 转化菜单
        /// <summary>
        /// 窗口鼠标右键事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click sends this form's title and handle, with no control name, to the
            // window titled "SetSkinMainFrm", tagged with the identifier 1900.
            if (e.Button == MouseButtons.Right) {
                WindowsSendMessage.TAGWINDOWSMESSAGE info;
                info.ControlName = null;
                info.ControlType = null;
                info.FormName = this.Text;
                // The window is found by its title, so the lookup depends on this.Text, which the
                // constructor sets from CompanyName and RegistName.
                info.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(info));
            }
        }

        /// <summary>
        /// 显示注册窗口
        /// </summary>
        private void ShowRegist()
        {
            if (ParamLists.IsRegist == 1)
            {
                Regist objRegist = new Regist();
                objRegist.isLoad = true;
                objRegist.ShowDialog();
            }
        }

        /// <summary>
        /// 在显示子窗体前调用进行准备工作
        /// </summary>
        private void BeforeShowSubWindow()
        {
                // The player is paused only while one is running, and the Play button is shown so
                // AfterShowSubWindow can continue playback through Play_Btn_Click.
                if (ParamLists.IsFlash) {//暂停并隐藏Play_Btn调用了暂停函数
                    XSwfPlayerforWin.NativeMethods.flashplayer_pause();
                    //隐藏播放暂停按钮
                    Play_Btn.Visible = true;
                    Pause_Btn.Visible = false;
                    Play_Btn.Enabled = true;
                }
            // The main form and the info window are both hidden while a sub-window is open.
            this.Visible = false;
            if(objFlashMsg!=null)
            objFlashMsg.Visible = false;
            
        }

        /// <summary>
        /// 关闭子窗体后调用继续进行准备工作
        /// </summary>
        /// <param name="dr">对话框返回值</param>
        private void AfterShowSubWindow(DialogResult dr,bool isCreateNew=false)
        {
            //窗体和魔术窗体恢复显示
            this.Visible = true;
            if(objFlashMsg!=null)
            objFlashMsg.Visible = true;

            // Any result other than OK goes through Play_Btn_Click, which resumes the paused
            // player or, when IsFlash is false or isNewConvert is set, creates a new one.
            if (dr != DialogResult.OK)
            {
               
                    //显示播放暂停按钮调用了播放函数
                     Play_Btn_Click(Play_Btn, EventArgs.Empty);
            }
            else
            {
                //如果用户在剪切面板中点了确认，则需要恢复播放
                if (!isCreateNew)
                {
                    // After an OK the player is rebuilt from ParamLists.flashplayerParams, so any
                    // change a dialog made to those parameters applies, and hwndParent is
                    // refreshed to the panel handle.
                    ParamLists.flashplayerParams.hwndParent = FlashPlayer_Panel.Handle;
                    int size = Marshal.SizeOf(ParamLists.flashplayerParams);
                    // A new unmanaged block is allocated here and stored in NewFlashPlay, while
                    // flashplayerParamsPtr still points to the block built by CreateNewFlash.
                    IntPtr newflashplayerParamsPtr = Marshal.AllocHGlobal(size);
                    Marshal.StructureToPtr(ParamLists.flashplayerParams, newflashplayerParamsPtr, true);

                    XSwfPlayerforWin.NativeMethods.flashplayer_release();
                    int err_flash = XSwfPlayerforWin.NativeMethods.flashplayer_new(newflashplayerParamsPtr);  //传递一个指针改变
                    if (err_flash != 0)
                    {
                        MsgBox.Show("Information", "Flash failed to play, try again.");
                    }
                    //隐藏播放暂停按钮
                    Play_Btn.Visible = false;
                    Pause_Btn.Visible = true;
                    NewFlashPlay = newflashplayerParamsPtr;
                }
                else
                {//创建新的Flash
                    // With isCreateNew set, an OK rebuilds everything from
                    // ParamLists.FlashFileName, just as if that file had been opened.
                    CreateNewFlash(ParamLists.FlashFileName);
                }
            }
            // Scoll_timer brings the form back to full opacity on its next tick.
            Scoll_timer.Start();
        }

        /// <summary>
        /// 剪切按钮事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Crop_Btn_Click(object sender, EventArgs e)
        {
            // Cropping needs a running player to take a frame from, so the handler stops with a
            // message when IsFlash is false.
            if(!ParamLists.IsFlash){
                MsgBox.Show("Information", "Please choose to should of swf document!");
                return;
            }
            IntPtr pScan0 = IntPtr.Zero;
            int stride = 0;
            int width = 0;
            int height = 0;
            int pixelFormat = 0;
            // The native call returns the current frame's pixel buffer pointer, its size, its row
            // stride in bytes and a pixel format code, all through ref parameters.
            XSwfPlayerforWin.NativeMethods.flashplayer_get_current_bitmap(ref pScan0, ref width, ref height, ref stride, ref pixelFormat);
            // The native pixel format code is cast straight to System.Drawing.Imaging.PixelFormat,
            // so both sides must use the same values.
            Bitmap bitmap = new Bitmap(width, height, stride, (System.Drawing.Imaging.PixelFormat)pixelFormat, pScan0);
            objcrop.CropImage = bitmap;
            BeforeShowSubWindow();
            // The dialog's opacity timer is started before ShowDialog, since ShowDialog blocks
            // until the dialog closes.
            objcrop.timerOpacity.Start();
            // Mono keeps the last DialogResult at ShowDialog (WinForms resets it), so Close() would repeat it.
            objcrop.DialogResult = DialogResult.None;
            DialogResult dr=objcrop.ShowDialog();
            // The crop result decides what happens next: OK recreates the player from
            // ParamLists.flashplayerParams, anything else resumes playback.
            AfterShowSubWindow(dr);
        }

        /// <summary>
        /// 检查快照按钮事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void CrapFile_Btn_Click(object sender, EventArgs e)
        {
            // This snapshot dialog does not check IsFlash, unlike Crop_Btn_Click, and passes
            // isCreateNew as true, so an OK reloads the movie named in ParamLists.FlashFileName.
            BeforeShowSubWindow();
            objGrab.timerOpacity.Start();
            objGrab.DialogResult = DialogResult.None; // as for objcrop
            DialogResult dr = objGrab.ShowDialog();
            // The form is made transparent again straight away; AfterShowSubWindow starts
            // Scoll_timer, which restores opacity on its next tick.
            this.Opacity = 0;
            AfterShowSubWindow(dr,true);
        }

        /// <summary>
        /// 转化设置
        /// </summary>
        /// <returns></returns>
        private bool ShowOption()
        {
            objOption.DialogResult = DialogResult.None; // as for objcrop
            DialogResult dr = objOption.ShowDialog();
            this.Opacity = 0;
            // Reports true only when the option dialog closed with OK.
            return dr == DialogResult.OK;
        }
        private void btn_option_Click(object sender, EventArgs e)
        {
            BeforeShowSubWindow();
            ShowOption();
            // Cancel is always passed, so playback resumes through Play_Btn_Click whatever the
            // option dialog returned.
            AfterShowSubWindow(DialogResult.Cancel);
        }
        /// <summary>
        /// 转化按钮事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Next_Btn_Click(object sender, EventArgs e)
        {
            // Conversion needs a movie that is running or paused; after Stop, IsFlash is false and
            // this returns.
            if (!ParamLists.IsFlash)
            {
                MsgBox.Show("Information", "Select a flash file please.");
                return;
            }

            if (!IsFold)
            {
                if (objFlashMsg != null)
                objFlashMsg.Split_timer.Start();
            }
            BeforeShowSubWindow();

            // With an info window present, each pass shows options first; Cancel there ends the
            // loop, and a non-OK Converter result returns to the options. Without an info window
            // the loop runs only once.
            while (true)
            {
                if (objFlashMsg != null)
                {
                    if (ShowOption() == false)
                    {
                        this.isNewBack = true;
                        break;
                    }
                }
                if (objFlashMsg != null)
                {
                    // The info window's slide timer is held off while the conversion message
                    // dialog is open, and is restarted after it closes.
                    objFlashMsg.Split_timer.Enabled = false;
                    objFlashMsg.Split_timer.Stop();
                }
                if (ParamLists.IsShowConvertMessage)
                {
                    ShowConvertMsg objMsg = new ShowConvertMsg();
                    // This line runs only inside the IsShowConvertMessage check, so IsChecked is
                    // always set to false here.
                    objMsg.IsChecked = !ParamLists.IsShowConvertMessage;
                    objMsg.ShowDialog();
                }
                if (objFlashMsg != null)
                {
                    objFlashMsg.Split_timer.Enabled = true;
                    objFlashMsg.Split_timer.Start();
                }
                Converter objConverter = new Converter();
                DialogResult dr = objConverter.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // isNewConvert marks a finished conversion; SetEnable below reads it and
                    // recreates the player from NewFlashPlay.
                    this.isNewConvert = true;
                    break;
                }
                else if (objFlashMsg == null)
                {
                    this.isNewBack = true;
                    break;
                }
                else
                {
                    this.isNewBack = true;
                }
            }

            // Every way out of the loop sets isNewConvert or isNewBack, so SetEnable recreates the
            // player and sets IsFlash; AfterShowSubWindow's Play_Btn_Click then only resumes.
            SetEnable();
            AfterShowSubWindow(DialogResult.Cancel);
        }
        #endregion
        #region 获得文件名和默认目录事件处理

        #endregion


        #region 打开目录和文件按钮事件处理
        /// <summary>
        /// 设定输出目录
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void btn_openOutPath_Click(object sender, EventArgs e) {
            // Opens Explorer only when an output path is set; quotes are removed from the path so
            // the argument stays a single quoted path, for example C:\Out\ becomes "C:\Out".
            if (!string.IsNullOrEmpty(ParamLists.ConvertPath)) {
                // A backslash before the closing quote would escape it, so the trailing one is dropped.
                System.Diagnostics.Process.Start("explorer.exe", "\"" + ParamLists.ConvertPath.Replace("\"", "").TrimEnd('\\') + "\"");//打开顶级目录
            }
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void btn_setOutPath_Click(object sender, EventArgs e) {
            // The folder dialog starts at the current output path when the label holds one.
            if (!string.IsNullOrEmpty(lab_outPath_txt.Text)) {
                fbd_outpath.SelectedPath = lab_outPath_txt.Text;
            }
            DialogResult dr = fbd_outpath.ShowDialog();
            // Only an OK updates the label and ParamLists.ConvertPath; a cancel leaves both
            // unchanged.
            if (dr == DialogResult.OK) {
                lab_outPath_txt.Text = fbd_outpath.SelectedPath;
                ParamLists.ConvertPath = fbd_outpath.SelectedPath;
            }
        }

        /// <summary>
        /// 菜单按钮点击事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void btn_convertType_MouseClick(object sender, MouseEventArgs e) {
            // Location is in form client coordinates, since the button sits directly on the form,
            // so PointToScreen gives the button's top-left corner on screen.
            Point p = this.PointToScreen(btn_convertType.Location);
            // Subtracting ProfileBoxSize.Height puts the popup's bottom edge on the button's top
            // edge, so the list opens upward.
            ParamLists.Profile.Show(new Point(p.X, p.Y - ParamLists.Profile.ProfileBoxSize.Height), ParamLists.ProfileID);//显示所在框体的位置,自定义弹出窗口位置

        }
        private void Profile_SelectedItemChanged(object sender, ProfileEventArgs e) {
            // A null Info or an unchanged Id returns early, so the button and defaults are rebuilt
            // only for a real change of profile.
            if ((e.Info == null) || (e.Info.Id == ParamLists.ProfileID))//Info属性是之前的选择
                return;
            ParamLists.ProfileID = e.Info.Id;
            UpdateConvertBtn();
            SetDefaultProfile();
        }

        /// <summary>
        /// 设置转换对话框中Video的默认值
        /// </summary>
        private void SetDefaultProfile() {
            // A missing profile leaves every ParamLists conversion setting as it was.
            ProfileInfo p = ParamLists.Profile.GetProfileInfo(ParamLists.ProfileID);
            if (p != null) {
                ParamLists.Profile.GetThumbnails(p.IconName);
                // Profiles whose DisplayName contains "Picture" fill the picture settings; every
                // other profile fills the video and audio settings.
                if (!p.DisplayName.Contains("Picture")) {
                    ParamLists.videodisable = 0;//Video才用到
                    ParamLists.ExtName = p.ExtName;
                    ParamLists.Format = p.Format;
                    ParamLists.device = Convert.ToInt32(p.Device);
                    ParamLists.isPicture = false;
                    ParamLists.VideoResolution_custom_w = 0;
                    ParamLists.VideoResolution_custom_h = 0;

                    // Type 1 turns video off and type 2 sets audio_source to 0; any other Type
                    // keeps video on with audio_source 1.
                    int type = Convert.ToInt32(p.Type);
                    if (type == 1) {
                        ParamLists.videodisable = 1;
                    }
                    else {
                        ParamLists.videodisable = 0;
                    }

                    if (type == 2) {
                        ParamLists.audio_source = 0;
                    }
                    else {
                        ParamLists.audio_source = 1;
                    }
                    TagConfigItem t;
                    if (ParamLists.videodisable == 0) {
                        // Each config item's defaultValue is read as an index into its ListItems,
                        // and the StrValue at that index becomes the setting; "1" picks the second
                        // entry.
                        t = p.CusConfigList.Find(tci => { return tci.name == "s"; });
                        string VideoResolution = t.ListItems[Convert.ToInt32(t.defaultValue)].StrValue;
                        ParamLists.VideoResolution = VideoResolution;
                        t = p.CusConfigList.Find(tci => { return tci.name == "r"; });
                        string VideoFrameRate = t.ListItems[Convert.ToInt32(t.defaultValue)].StrValue;
                        // The trimmed rate is compared with "0": " 0 " with a movie at FrameRate
                        // 24 gives "24", while "30" stays "30".
                        ParamLists.VideoFrameRate = VideoFrameRate.Trim() == "0" ? ParamLists.swfInfo.FrameRate + "" : VideoFrameRate.Trim();//帧速率为0时，使用swf文件的帧速率
                        t = p.CusConfigList.Find(tci => { return tci.name == "vcodec"; });
                        ParamLists.VideoEncoderIndex = Convert.ToInt32(t.defaultValue);
                        ParamLists.VideoEncoder = t.ListItems[ParamLists.VideoEncoderIndex].StrValue;
                        t = p.CusConfigList.Find(tci => { return tci.name == "b"; });
                        int t1 = Convert.ToInt32(t.defaultValue);
                        ParamLists.VideoBitRate = t.ListItems[t1].StrValue;
                    }
                    t = p.CusConfigList.Find(tci => { return tci.name == "acodec"; });
                    // Audio settings are overwritten only when their item has a defaultValue; an
                    // empty one leaves the earlier ParamLists value in place.
                    if (!string.IsNullOrEmpty(t.defaultValue)) {
                        ParamLists.AudioEncoder = t.ListItems[Convert.ToInt32(t.defaultValue)].StrValue;
                    }
                    t = p.CusConfigList.Find(tci => { return tci.name == "ab"; });
                    if (!string.IsNullOrEmpty(t.defaultValue)) {
                        ParamLists.AudioBitRate = t.ListItems[Convert.ToInt32(t.defaultValue)].StrValue;
                    }
                    t = p.CusConfigList.Find(tci => { return tci.name == "ac"; });
                    if (!string.IsNullOrEmpty(t.defaultValue)) {
                        ParamLists.AudioChannel = t.ListItems[Convert.ToInt32(t.defaultValue)].StrValue;
                    }
                    t = p.CusConfigList.Find(tci => { return tci.name == "ar"; });
                    if (!string.IsNullOrEmpty(t.defaultValue)) {
                        ParamLists.AudioSampleRate = t.ListItems[Convert.ToInt32(t.defaultValue)].StrValue;
                    }
                }
                else {
                    ParamLists.isPicture = true;
                    ParamLists.PicFormat = p.Format;
                    TagConfigItem t = p.CusConfigList.Find(tci => { return tci.name == "r"; });
                    string PicFrameRate = t.ListItems[Convert.ToInt32(t.defaultValue)].StrValue;
                    // The picture rate is stored times 1000 as text: "25" gives "25000", and "0"
                    // with a movie at FrameRate 12 gives "12000".
                    ParamLists.PicFrameRate = PicFrameRate == "0" ? ParamLists.swfInfo.FrameRate * 1000 + "" : Convert.ToInt32(PicFrameRate) * 1000 + "";
                    // The picture size comes from the movie's FrameXmax and FrameYmax, converted
                    // with Convert.ToInt32, which rounds to the nearest integer.
                    ParamLists.PicWidth = Convert.ToInt32(ParamLists.swfInfo.FrameXmax);
                    ParamLists.PicHeight = Convert.ToInt32(ParamLists.swfInfo.FrameYmax);
                }
            }
        }
        private void Profile_CustomizeButtonClick(object sender, EventArgs e) {
            // The Customize tree is filled with one node per group, except the RecentId group, and
            // one child node per profile in that group.
            Customize form = new Customize();
            ProfileGroup specialGroup = null;
            ProfileManager profile = ParamLists.Profile;
            form.treeView1.Nodes.Clear();
            form.imageList1.Images.Clear();
            int imageIndex = 0;
            foreach (ProfileGroup g in profile.AllGroups) {
                if (g.id == ProfileManager.RecentId) {
                    specialGroup = g;
                    continue;
                }
                Image image = profile.GetThumbnails(g.icon);
                // Group images are added in the same order as the nodes, so imageIndex and the
                // image list position stay aligned.
                form.imageList1.Images.Add(g.id + "", image);
                TreeNode node = form.treeView1.Nodes.Add(g.id.ToString(), g.title, imageIndex);
                node.Tag = g;
                node.SelectedImageIndex = imageIndex;
                node.StateImageIndex = 0;
                imageIndex++;
                foreach (ProfileInfo p in profile.GetProfileInfos(g.id)) {
                    TreeNode childNode = node.Nodes.Add("", p.Name, (int)ImageIndexEnum.UnKnown);
                    childNode.Tag = p;
                    childNode.ImageKey = "无";
                    childNode.SelectedImageKey = "无";
                    childNode.StateImageIndex = 0;
                    // A child starts checked when its profile is currently displayed in the
                    // profile box.
                    if (profile.ProfileInfos_Display.Contains(p)) {
                        childNode.Checked = true;
                        childNode.StateImageIndex = 1;
                        node.StateImageIndex = 1;
                        form.CheckNodes(childNode);
                    }
                    else {
                        childNode.Checked = false;
                        childNode.StateImageIndex = 0;
                        node.StateImageIndex = 0;
                        form.CheckNodes(childNode);
                    }
                }
            }
            form.ShowDialog();
            // Only an OK rebuilds the display lists; a cancel leaves the profile box unchanged.
            if (form.DialogResult == DialogResult.OK) {
                profile.ProfileInfos_Display.Clear();
                profile.ProfileGroup_Display.Clear();
                // The recent group, when present, is re-added first, so it stays at the front of
                // the display list.
                if (specialGroup != null) {
                    profile.ProfileGroup_Display.Add(specialGroup);
                }
                foreach (TreeNode node in form.treeView1.Nodes) {
                    if (node.Checked || node.StateImageIndex == (int)NodeState.Gray) {
                        profile.ProfileGroup_Display.Add((ProfileGroup)node.Tag);
                    }
                    foreach (TreeNode child in node.Nodes) {
                        ProfileInfo p = (ProfileInfo)child.Tag;
                        // The profile currently selected is kept in the list even when unchecked,
                        // and its group is added if missing, so the selection stays visible.
                        if (child.Checked || ParamLists.ProfileID == p.Id) {
                            profile.ProfileInfos_Display.Add(p);
                            if (!profile.ProfileGroup_Display.Contains((ProfileGroup)node.Tag)) {
                                profile.ProfileGroup_Display.Add((ProfileGroup)node.Tag);
                            }
                        }
                    }
                }
                // Pushes the rebuilt display lists into the profile box.
                profile.SetProfileBoxItems();
                form.Dispose();
            }
        }
        /// <summary>
        /// 按钮显示图标
        /// </summary>
        private void UpdateConvertBtn() {
            ProfileInfo p = ParamLists.Profile.GetProfileInfo(ParamLists.ProfileID);
            // With no profile, the button goes back to its default text, which Load captures after
            // the constructor has applied the language resources.
            if (p == null) {
                btn_convertType.ShowIcon = false;
                btn_convertType.Text = defaultStr_convertBtn;
            }
            else {
                btn_convertType.ShowIcon = true;
                if (btn_convertType.ShowIcon) {
                    Image image = ParamLists.Profile.GetThumbnails(p.IconName);
                    btn_convertType.ButtonIcon = image;
                }
                // The caption joins the display name and extension, so DisplayName "MP4" with
                // ExtName "mp4" reads "MP4(*.mp4)".
                btn_convertType.Text = p.DisplayName + "(*." + p.ExtName + ")";
            }
            // The ImageButton is repainted so the new icon and text show at once.
            btn_convertType.Invalidate();
        }
        #endregion

        #endregion

        /// <summary>
        /// 得到菜单上控件的鼠标事件
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string ctrType = sender.GetType().Name;
                string ctrName = String.Empty;
                LanguageHelper.getControlInfo(ctrType, sender, out ctrName);

                WindowsSendMessage.TAGWINDOWSMESSAGE info;
                info.ControlName = ctrName;
                info.ControlType = ctrType;
                info.FormName = this.Text;
                info.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(info));
            }
        }

        /// <summary>
        /// 自定义消息过滤器
        /// </summary>
        /// <param name="m">消息</param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WindowsSendMessage.WM_SIZE:
                    // wParam 1 is SIZE_MINIMIZED, so a minimized form turns transparent; any other
                    // resize starts Scoll_timer, which sets Opacity back to 1.
                    if (m.WParam.ToInt32() == 1)
                    {
                        Opacity = 0;
                    }
                    else
                    {
                        Scoll_timer.Start();
                    }
                    break;
                case (int)Win32.WindowsMessages.WM_NCCALCSIZE:
                case Win32.WM_NCHITTEST:
                case (int)Win32.WindowsMessages.WM_NCPAINT:
                    break;
                // These two keep the result set here from the base handler.
                case (int)Win32.WindowsMessages.WM_NCACTIVATE:
                    // wParam 0 means the window is being deactivated.
                    if (m.WParam == (IntPtr)0)
                    {
                        m.Result = (IntPtr)1;
                        return;
                    }
                    break;
                case Win32.WM_NCLBUTTONDBLCLK:
                    m.Result = IntPtr.Zero;
                    return;
                case WindowsSendMessage.WM_USER:
                    {
                        // Reapplies the same language sequence as the constructor whenever WM_USER
                        // arrives.
                        LanguageHelper langHelper = new LanguageHelper();
                        langHelper.SetRangFrm(this);
                        ElementObject objEle = new ElementObject();
                        objEle.CurrLangStr = "en_us"; //当前语言资源
                        objEle.ActiveFrm = this;
                        langHelper.ChangeLang(this, "");
                    }
                    break;
                default:
                    break;
            }
            // Every message that does not return early above still goes to the base handler.
            base.WndProc(ref m);
        }

        /// <summary>
        /// SWF窗口移动
        /// </summary>
        const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE plus HTCAPTION gives 0xF012, which starts a move as if the title bar were being
        /// dragged.
        /// </summary>
        const int SC_MOVE = 0xF010;
        const int HTCAPTION = 0x0002;
        /// <summary>
        /// Wired to the form and to pic_playBackImage; ReleaseCapture drops the mouse capture from
        /// the click so the system move can take over the drag.
        /// </summary>
        private void SWFConverter_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                WindowsSendMessage.ReleaseCapture();
                WindowsSendMessage.SendMessage(base.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Moves the info window by the same delta as the form: a form moving from Left 100 to 130
        /// shifts the window 30 pixels right.
        /// </summary>
        private void SWFConverter_LocationChanged(object sender, EventArgs e)
        {
            if (this.objFlashMsg != null)
            {
                if (isShown)
                {
                    this.objFlashMsg.Left += this.Left - last_left;
                    this.objFlashMsg.Top += this.Top - last_top;
                    last_left = this.Left;
                    last_top = this.Top;
                }
            }
        }

        /// <summary>
        /// Keeps the info window's distance from the form's right edge: shrinking the width by 20
        /// moves it 20 pixels left.
        /// </summary>
        private void SWFConverter_SizeChanged(object sender, EventArgs e)
        {
            if (this.objFlashMsg != null)
            {
                if (isShown)
                {
                    this.objFlashMsg.Left -= last_width - this.Width;
                    last_width = this.Width;
                }
            }
        }

        /// <summary>
        /// 展开收缩btn的点击事件
        /// </summary>
        private void Split_Btn_Click(object sender, EventArgs e)
        {
            // The slide is ignored until a player has been created successfully once.
            if (!ParamLists.HasFlash) {
                return;
            }
            // A null ButtonState counts as "Normal", so the first click switches the button skin
            // to "Change" and the next one switches it back.
            if (objFlashMsg.Split_Btn.ButtonState == "Normal" || objFlashMsg.Split_Btn.ButtonState == null)
            {
                objFlashMsg.Split_Btn.ButtonState = "Change";
                ElementObject objEle = new ElementObject();
                objEle.IsChange = true;
                objEle.ActiveFrm = objFlashMsg;
                objEle.SetConSkinProChange(objFlashMsg.Split_Btn);
            }
            else
            {
                objFlashMsg.Split_Btn.ButtonState = "Normal";  // Normal  
                ElementObject objEle = new ElementObject();
                objEle.IsChange = true;
                objEle.ActiveFrm = objFlashMsg;
                objEle.SetConSkinProChange(objFlashMsg.Split_Btn);
            }
            // Starting the timer runs Split_timer_Tick, which slides the info window one way or
            // the other depending on IsFold.
            objFlashMsg.Split_timer.Start();
        }

        private void Split_timer_Tick(object sender, EventArgs e)
        {
            // While folded, each tick moves the window 32 pixels right and makes PanelMsg 32
            // pixels narrower, stopping at 192 pixels past the home X, which takes six ticks.
            if (IsFold)//左移
            {
                objFlashMsg.Location = new Point(objFlashMsg.Location.X + 32, objFlashMsg.Location.Y);
                objFlashMsg.PanelMsg.Width = objFlashMsg.PanelMsg.Width - 32;
                // The stop test needs exact equality, so the start position must lie a multiple of
                // 32 pixels from the target, as it does after SWFConverter_Shown placed it at
                // FlashPoint.
                if (objFlashMsg.Location == new Point(PointToScreen(FlashPoint).X + 192, objFlashMsg.Location.Y))
                {
                    objFlashMsg.Split_timer.Stop();
                    IsFold = false;
                }
            }
            else//右移
            {
                // The reverse slide moves 32 pixels left per tick and widens PanelMsg again, until
                // X equals the home position from FlashPoint.
                objFlashMsg.Location = new Point(objFlashMsg.Location.X - 32, objFlashMsg.Location.Y);
                objFlashMsg.PanelMsg.Width = objFlashMsg.PanelMsg.Width + 32;
                if (objFlashMsg.Location == new Point(PointToScreen(FlashPoint).X, objFlashMsg.Location.Y))
                {
                    objFlashMsg.Split_timer.Stop();
                    IsFold = true;
                }
            }
        }

        /// <summary>
        /// 菜单鼠标按下事件
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void Menu_Btn_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left){
                // The menu opens directly under the Menu button's bottom-left corner, converted to
                // screen coordinates.
                contextMenuStrip1.Show(this.PointToScreen(this.Menu_Btn.Location).X, this.PointToScreen(this.Menu_Btn.Location).Y + this.Menu_Btn.Height);
            }            
        }

        /// <summary>
        /// 注册事件处理
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void registToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also wired to the Regeist_IB button; the dialog is shown modally with this form as
            // owner.
            Regist objRegist = new Regist();
            objRegist.objFrequency = this;
            objRegist.ShowDialog(this);
            // For the "Std" version the register item and its separator are hidden once IsRegist
            // is 0.
            if (ParamLists.VersionType.Equals("Std"))
            {
                registToolStripMenuItem.Visible = ParamLists.IsRegist == 0 ? false : true;
                toolStripSeparator1.Visible = ParamLists.IsRegist == 0 ? false : true;
            }
        }

        private void Scoll_timer_Tick(object sender, EventArgs e)
        {
            // Scoll_timer has a 1 ms interval and stops itself, so it only delays the return to
            // full opacity by a single tick.
            Opacity = 1;
            Scoll_timer.Stop() ;
        }
        /// <summary>
        /// 是否显示全景
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void CheckFullView_Btn_Click(object sender, EventArgs e)
        {
            // Also wired to CheckFullView_Label; the first click with a null state switches to
            // "Change".
            if (CheckFullView_Btn.ButtonState == "Normal" || CheckFullView_Btn.ButtonState == null)
            {
                CheckFullView_Btn.ButtonState = "Change";
                ElementObject objEle = new ElementObject();
                objEle.IsChange = true;
                objEle.ActiveFrm = this;
                objEle.SetConSkinProChange(CheckFullView_Btn);
                isShowFullView = false;
            }
            else
            {
                CheckFullView_Btn.ButtonState = "Normal";  // Normal  
                ElementObject objEle = new ElementObject();
                objEle.IsChange = true;
                objEle.ActiveFrm = this;
                objEle.SetConSkinProChange(CheckFullView_Btn);
                isShowFullView = true;
            }
            // The native flag is the inverse of isShowFullView: the "Change" state sends 1 and the
            // "Normal" state sends 0.
            if(isShowFullView)
            {
                XSwfPlayerforWin.NativeMethods.flashplayer_set_fullview(0);
            }
            else
            {
                XSwfPlayerforWin.NativeMethods.flashplayer_set_fullview(1);
            }
        }

        public void SetEnable()
        {
            // In the "Std" version the register and buy controls are shown only while IsRegist is
            // nonzero.
            if (ParamLists.VersionType.Equals("Std"))
            {
                registToolStripMenuItem.Visible = ParamLists.IsRegist == 0 ? false : true;
                toolStripSeparator1.Visible = ParamLists.IsRegist == 0 ? false : true;
                Regeist_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
                Buy_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
            }
            // After a conversion or a return from the conversion dialogs, the player is rebuilt
            // from NewFlashPlay and the playing layout is shown.
            if (isNewConvert || isNewBack)
            {
                FlashPlayer_Panel.BringToFront();
                FlashPlayer_Panel.Visible = true;
                Play_Btn.Visible = false;
                Pause_Btn.Visible = true;
                Pause_Btn.Enabled = true;
                CheckFullView_Btn.Visible = false;
                CheckFullView_Label.Visible = false;
                XSwfPlayerforWin.NativeMethods.flashplayer_release();
                int err_flash = XSwfPlayerforWin.NativeMethods.flashplayer_new(NewFlashPlay);  //传递一个指针改变
                // A failed creation returns early, so isNewConvert stays set and IsFlash keeps its
                // previous value.
                if (err_flash != 0)
                {
                    MsgBox.Show("Information", "Flash failed to play, try again.");
                    return;
                }
                ParamLists.IsFlash = true;
                isNewConvert = false;
                Pause_Btn.BringToFront();
                this.Play_Btn.SendToBack();
            }
            else
            {
                // Without a pending return, playback controls are disabled and IsFlash is cleared,
                // which is the startup layout.
                FlashPlayer_Panel.Visible = false;
                Play_Btn.Enabled = false;
                Play_Btn.Visible = true;
                Pause_Btn.Visible = false;
                Stop_Btn.Enabled = false;
                ParamLists.IsFlash = false;
                CheckFullView_Btn.Visible = false;
                CheckFullView_Label.Visible = false;
                Crop_Btn.Enabled = false;
                Next_Btn.Enabled = false;
            }
        }
        /// <summary>
        /// 关于菜单
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About objAbout = new About();
            objAbout.ShowDialog();
        }

        /// <summary>
        /// 帮助菜单
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The help, support and homepage items all start Iexplore.exe with a configured
            // address plus a "#from=" fragment carrying ParamLists.LinkID.
            System.Diagnostics.Process.Start("Iexplore.exe", ParamLists.ProductHelpURL + "#from=" + ParamLists.LinkID);
        }

        /// <summary>
        /// 支持菜单
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void supportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", ParamLists.SupportURL + "#from=" + ParamLists.LinkID);
        }

        /// <summary>
        /// 主页菜单
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void homepageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", ParamLists.ProductURL + "#from=" + ParamLists.LinkID);
        }

        /// <summary>
        /// 更新菜单
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void updateProductToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //检查更新
            if (isCheckOver)
            {
                // isCheckOver starts false and is set only when FillDataTable finishes, so this
                // menu item does nothing until the check started in Load has completed.
                Action<bool> act = FillDataTable;
                isCheckOver = false;
                // Delegate.BeginInvoke runs FillDataTable on a thread-pool thread; passing false
                // lets it report that the version is already up to date.
                act.BeginInvoke(false, null, null);
            }
        }
        /// <summary>
        /// 购买菜单
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The purchase address comes from BuyInfo, chosen by ParamLists.IsRegnow.
            System.Diagnostics.Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(ParamLists.IsRegnow));
        }

        /// <summary>
        /// 退出菜单
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">事件</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same confirmation as Exit_Btn_Click before closing the application.
            if (MsgBox.Show("Information", "\r\n\t  Do you want to quit the program?", (int)MsgButtonState.Ok_Cancel))
            {
                Application.Exit();
            }
        }

        private void Progress_Timer_Tick(object sender, EventArgs e){
            try
            {
                // An empty status struct is copied into a newly allocated block, and the block's
                // address is handed to the native call by reference.
                XSwfPlayerforWin.FlashStatus flashStatus = new XSwfPlayerforWin.FlashStatus();
                int size = Marshal.SizeOf(typeof(XSwfPlayerforWin.FlashStatus));
                IntPtr flashStatusPtr = Marshal.AllocHGlobal(size);
                // The call may replace the pointer, so the block allocated here is kept to be freed.
                IntPtr statusBlock = flashStatusPtr;
                Marshal.StructureToPtr(flashStatus, flashStatusPtr, true);
                XSwfPlayerforWin.NativeMethods.flashplayer_get_status(ref flashStatusPtr);
                // A null pointer after the call leaves the progress bar unchanged for this tick.
                if (flashStatusPtr != System.IntPtr.Zero)
                {
                    XSwfPlayerforWin.FlashStatus flashStatusNew = (XSwfPlayerforWin.FlashStatus)Marshal.PtrToStructure(flashStatusPtr, typeof(XSwfPlayerforWin.FlashStatus));
                    // The bar shows the current frame number, inside the range set from
                    // FrameCount.
                    playProgressBar.Value = flashStatusNew.lFrameNum;
                }
                // The block allocated above is the one freed, not the pointer the native call may
                // have returned.
                Marshal.FreeHGlobal(statusBlock);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void playProgressBar_DragValueChanged(object sender, Controls.PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {
            // Dragging seeks only while a player is running; after Stop the drag is ignored.
            if (ParamLists.IsFlash)
            {
                XSwfPlayerforWin.NativeMethods.flashplayer_goto_frame((int)e.NewValue);
            }
        }

        private void SWFConverter_Load(object sender, EventArgs e){
            //判断更新,2013-06-04
            Action<bool> act = FillDataTable;
            // The startup update check runs on a pool thread with isAutoUpdate set, so it stays
            // silent when the version is current.
            act.BeginInvoke(true, null, null);
            if (!this.lab_flashVersion.Visible)
            {
                // The info window is created only when lab_flashVersion reports not visible; later
                // code checks objFlashMsg for null before using it.
                objFlashMsg = new FlashMsg();
                // The info window's own timer and button drive the slide handlers on this form.
                objFlashMsg.Split_timer.Tick += new System.EventHandler(this.Split_timer_Tick);
                objFlashMsg.Split_Btn.Click += new System.EventHandler(this.Split_Btn_Click);
            }
            this.lab_outPath_txt.Text = ParamLists.ConvertPath;
            // Captured after the constructor applied the language resources, so UpdateConvertBtn
            // can restore the localized caption.
            this.defaultStr_convertBtn = this.btn_convertType.Text;
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    // Profile events are subscribed and the XML files are read on a background
                    // thread, so the form shows without waiting for them.
                    ParamLists.Profile.SelectedItemChanged += new ProfileEventHandler(Profile_SelectedItemChanged);
                    ParamLists.Profile.CustomizeButtonClick += new EventHandler(Profile_CustomizeButtonClick);
                    ParamLists.Profile.InitImage(Application.StartupPath + "\\skins\\ProfileIcons.xml");
                    ParamLists.Profile.InitGroup(Application.StartupPath + "\\Group.xml");
                    ParamLists.Profile.InitInfo(Application.StartupPath + "\\profile");
                    // SetProfileBoxItems touches controls, so it is posted back to the UI thread.
                    this.BeginInvoke(new Action(() =>
                    {
                        ParamLists.Profile.SetProfileBoxItems();
                    }));
                }
                catch
                {
                    MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                }
            }));
            thread.Start();
            // Stop and Crop stay disabled until CreateNewFlash enables them once a movie is open.
            Stop_Btn.Enabled = false;
            Crop_Btn.Enabled = false;
        }

        private void FillDataTable(bool isAutoUpdate = false)
        {
            // When an update is needed, an installer already downloaded is reused only if its MD5
            // equals SysUp.UpdateMD5.
            if (SysUp.NeedUpdate())
            {
                //本地已下载的最新安装文件
                if (System.IO.File.Exists(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile))
                {
                    string fileMd5 = ParamLists.GetMD5(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                    if (fileMd5 == SysUp.UpdateMD5)
                    {
                        // The check runs on a pool thread; the question is asked on the UI thread.
                        this.Invoke(new Action(() =>
                        {
                            if (MsgBox.Show("Information", "Your current version is not the latest.\r\nUpdate now?",(int)MsgButtonState.Ok_Cancel))
                            {
                                System.Diagnostics.Process.Start(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                            }
                        }));
                        isCheckOver = true;
                        return;
                    }
                }

                //打开下载最新安装文件的程序并执行
                foreach (Process p in Process.GetProcesses())
                {
                    // The updater is launched once for each running process with this program's
                    // name, so one running copy starts it once and two copies start it twice.
                    if (p.ProcessName == Process.GetCurrentProcess().ProcessName)
                    {
                        string exeTempPath = Application.StartupPath + "\\LORMETO.Update.exe";//利用 shellEx 组件来打开程序
                        // ShellExecute is called on the UI thread with this form's handle,
                        // ReleaseURL as the parameters and show command 1.
                        this.Invoke(new Action(() => APIWin32.ShellExecute(this.Handle, "open", exeTempPath, ParamLists.ReleaseURL, "nil", 1)));
                    }
                }
            }
            else if (!isAutoUpdate)
            {
                this.Invoke(new Action(() =>
                {
                    MsgBox.Show("Information", "\r\n\t  Your current version is already the latest.",(int)MsgButtonState.Ok);
                }));
            }
            // Setting isCheckOver allows the next check from the menu.
            isCheckOver = true;
        }  

        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                // Plain arrow keys return false, so the form does not use them to move focus;
                // Shift+Right differs from Keys.Right and goes to the base handler.
                case Keys.Right:
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                    return false;
                default:
                    // Masking with Keys.KeyCode drops the modifiers, so Enter and Escape with any
                    // modifier also skip the base dialog key handling.
                    Keys key = keyData & Keys.KeyCode;
                    if (key == Keys.Return || key == Keys.Escape)
                        return false;
                    return base.ProcessDialogKey(keyData);
            }
        }      
    }
}
