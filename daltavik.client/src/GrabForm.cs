/*
 * Takes a web address, downloads that page, lists every http link ending in .swf in a checkbox
 * tree, and lets the user preview one link, save checked links to a folder, or hand one file back
 * to the caller. The page fetch and the bulk download run on the thread pool. GrabSwf reports back
 * through Invoke, while DownLoad reads the tree and sets the status controls directly, which works
 * because cross-thread checks are turned off. A node's blue fore color marks a file already saved.
 * The borderless window does its own hit-testing in WndProc and stays transparent until a size
 * message starts timerOpacity.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using daltavik.Controls;
using daltavik.Utility;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;

namespace daltavik.client
{
    public partial class Grab : Form
    {
        /// <summary>
        /// URLs of checked nodes already saved in an earlier run, held back until the user
        /// confirms. listFileName keeps their target paths at the same indexes.
        /// </summary>
        ArrayList list = new ArrayList();
        ArrayList listFileName = new ArrayList();
        /// <summary>
        /// Set by a tree double-click and read by OK_Btn_Click as the file to download.
        /// </summary>
        string CurrentSwfUrl = string.Empty;

        /// <summary>
        /// Supplies the numeric part of saved file names, from 0 to 99999.
        /// </summary>
        Random r = new Random();
        Regex reWeb = new Regex(@"http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");

        private string URL = string.Empty;
        /// <summary>
        /// Created along with the form but only added to Controls on the first tree double-click.
        /// </summary>
        private AxShockwaveFlashObjects.AxShockwaveFlash UrlFalsh = new AxShockwaveFlashObjects.AxShockwaveFlash();
        /// <summary>
        /// Starts false. While false, WM_NCHITTEST reports every point as caption, so the window
        /// can be dragged from anywhere.
        /// </summary>
        private bool _IsResize;
        /// <summary>
        /// Set by a tree double-click. OK_Btn_Click downloads only when this is true.
        /// </summary>
        public bool IsOK = false;
        public Grab()
        {
            InitializeComponent();
            // Needed because DownLoad runs on a pool thread and reads the tree and sets images and
            // labels without Invoke.
            CheckForIllegalCrossThreadCalls = false;
            // Kept invisible until a non-minimize WM_SIZE starts timerOpacity, whose tick sets
            // full opacity.
            this.Opacity = 0;
            LanguageHelper langHelper = new LanguageHelper();
            // A right-click sends the form's title and handle, packed as bytes, to the window
            // titled "SetSkinMainFrm".
            this.MouseDown += new  MouseEventHandler(Form_MouseDown);
            langHelper.SetRangFrm(this);
            ElementObject ele = new ElementObject();
            ele.CurrLangStr = "en_us";
            ele.ActiveFrm = this;
            // WndProc repeats this same sequence when WM_USER arrives, so both places must change
            // together.
            langHelper.ChangeLang(this, "");
            // Uses the first icon embedded in the running executable.
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
            DownLoad_Btn.Enabled = false;
            // Shows the folder that saved files go into. Select_btn changes both this box and
            // ParamLists.DownLoadFilePath.
            txtPath.Text = ParamLists.DownLoadFilePath;
        }

        private void Min_Btn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //右键取得设置皮肤指向
                WindowsSendMessage.TAGWINDOWSMESSAGE WRecord = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                WRecord.ControlName = null;
                WRecord.ControlType = null;
                WRecord.FormName = this.Text;
                WRecord.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(WRecord));
            }
        }
        #region 窗体事件
        /// <summary>
        /// Every point hit-tests as caption, so a double-click anywhere would reach default caption
        /// handling. WM_NCLBUTTONDBLCLK is answered with zero and never reaches base.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case Win32.WM_NCLBUTTONDBLCLK:
                    m.Result = IntPtr.Zero;
                    break;
                // A zero WParam means the window is losing activation. Returning 1 without calling
                // base lets deactivation go ahead without the default non-client redraw.
                case (int)Win32.WindowsMessages.WM_NCACTIVATE:
                    if (m.WParam == IntPtr.Zero)
                        m.Result = (IntPtr)1;
                    break;
                case Win32.WM_NCHITTEST:
                    WM_NCHITTEST(ref m);
                    break;
                case WindowsSendMessage.WM_USER:
                    LanguageHelper langHelper = new LanguageHelper();
                    langHelper.SetRangFrm(this);
                    ElementObject ele = new ElementObject();
                    ele.CurrLangStr = "en_us";
                    ele.ActiveFrm = this;
                    langHelper.ChangeLang(this, "");
                    break;
                case WindowsSendMessage.WM_SIZE:
                    // A WParam of 1 is the minimized case, which hides the form. Any other size
                    // event starts the timer that shows it again.
                    if (m.WParam.ToInt32() == 1)
                    {
                        this.Opacity = 0;
                    }
                    else
                    {
                        timerOpacity.Start();
                    }
                    break;
                // WM_NCCALCSIZE and WM_NCPAINT stop here without reaching base, so default frame
                // sizing and painting do not run.
                case (int)Win32.WindowsMessages.WM_NCCALCSIZE:
                    break;
                case (int)Win32.WindowsMessages.WM_NCPAINT:
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        private void WM_NCHITTEST(ref Message m)
        {
            // LParam holds screen coordinates in its low and high words, and they are converted to
            // client coordinates before the edge tests.
            int lparam = m.LParam.ToInt32();
            Point p = new Point(Win32.LOWORD(lparam), Win32.HIWORD(lparam));
            p = PointToClient(p);

            // Tests an 8-pixel band along each edge, corners first. With a 550x463 form, (3,200)
            // gives HTLEFT and (545,460) gives HTBOTTOMRIGHT.
            if (_IsResize)
            {
                if (p.X <= 8)
                {
                    if (p.Y <= 8)
                        m.Result = (IntPtr)Win32.HTTOPLEFT;
                    else if (p.Y > this.Height - 8)
                        m.Result = (IntPtr)Win32.HTBOTTOMLEFT;
                    else
                        m.Result = (IntPtr)Win32.HTLEFT;
                    return;
                }

                if (p.X >= this.Width - 8)
                {
                    if (p.Y <= 8)
                        m.Result = (IntPtr)Win32.HTTOPRIGHT;
                    else if (p.Y >= this.Height - 8)
                        m.Result = (IntPtr)Win32.HTBOTTOMRIGHT;
                    else
                        m.Result = (IntPtr)Win32.HTRIGHT;
                    return;
                }

                if (p.Y <= 8)
                {
                    m.Result = (IntPtr)Win32.HTTOP;
                    return;
                }

                if (p.Y >= this.Height - 8)
                {
                    m.Result = (IntPtr)Win32.HTBOTTOM;
                    return;
                }
                m.Result = (IntPtr)Win32.HTCAPTION;
            }
            else
            {
                m.Result = (IntPtr)Win32.HTCAPTION;
            }
        }
        #endregion

        private void DLM_Link_Click(object sender, EventArgs e)
        {
            // Opens the configured address with a "#from=" fragment carrying LinkID.
            Process.Start("Iexplore.exe", ParamLists.CompanyURL + "#from=" + ParamLists.LinkID);
        }

        /// <summary>
        /// Also wired to btnGrab, a zero-size button set as the form's AcceptButton, so pressing
        /// Enter starts a grab.
        /// </summary>
        private void Grap_Btn_Click(object sender, EventArgs e)
        {
            Swf_TreeView.Nodes.Clear();
            if (string.IsNullOrEmpty(txtURL.Text))
            {
                MsgBox.Show("Information", "Please input a Web address", 1);
                return;
            }
            URL = !txtURL.Text.Contains("http://") ? "http://" + txtURL.Text : txtURL.Text;
            if (!reWeb.Match(URL).Success)
            {
                MsgBox.Show("Information", "Invalid URL, retype please.", 1);
                return;
            }

            // Download stays disabled until UpdateLoaded(true) reports a successful load.
            DownLoad_Btn.Enabled = false;
            Swf_TreeView.Visible = true;
            DownLoadIco_Pic.Image = Properties.Resources.loadin;
            DownLoadIng_Lable.Text = "Loading．．．";
            DownLoadIng_Lable.Visible = true;
            DownLoadIco_Pic.Visible = true;
            // Convert stays disabled until a tree node is double-clicked.
            OK_Btn.Enabled = false;
            WaitCallback callback = GrabSwf;
            // The page fetch runs on a pool thread so the form keeps responding while it loads.
            ThreadPool.QueueUserWorkItem(callback);
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from GrabSwf.
        /// </summary>
        private void UpdateLoaded(bool loaded)
        {
            if (loaded)
            {
                DownLoad_Btn.Enabled = true;
                DownLoadIco_Pic.Image = Properties.Resources.Correct;
                DownLoadIng_Lable.Text = "Load successfully";
            }
            else
            {
                DownLoadIco_Pic.Image = Properties.Resources.error_39;
                DownLoadIng_Lable.Text = "Load failed";
            }
        }

        private void GrabSwf(object o)
        {
            string errors = string.Empty;
            try
            {
                Regex reHref = new Regex(@"http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)*\.swf", RegexOptions.IgnoreCase | RegexOptions.Multiline);

                System.Net.WebClient MyWebClient = new System.Net.WebClient();

                byte[] pageData = MyWebClient.DownloadData(URL);

                // The bytes are always decoded as UTF-8, whatever encoding the page declares.
                string strWebData = Encoding.UTF8.GetString(pageData);  //获取网站页面HTML代码           

                MatchCollection matches = reHref.Matches(strWebData);

                for (int i = 0; i < matches.Count; i++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Name = matches[i].Value;
                    tn.Text = matches[i].Value;
                    // Each node is added on the UI thread. The delegate matches
                    // TreeNodeCollection.Add, which returns the new node's index.
                    Swf_TreeView.Invoke(new MyGrabSwfDelegate(Swf_TreeView.Nodes.Add), tn);
                }
            }
            catch (Exception ex)
            {
                errors = ex.Message;
            }
            // Success needs both no exception and at least one node. A page with no .swf links
            // counts as failed.
            if (!string.IsNullOrEmpty(errors) || (Swf_TreeView.Nodes.Count == 0))
                Invoke(new UpdateControl(UpdateLoaded), false);
            else
                Invoke(new UpdateControl(UpdateLoaded), true);
        }

        private delegate int MyGrabSwfDelegate(TreeNode tn);

        private delegate void UpdateControl(bool isCreateGrab);

        private void Swf_TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            OK_Btn.Enabled = true;

            // Replaces components and reloads the Flash control's OcxState from the form's
            // resources, using the key "UrlFalsh.OcxState", every time a node is double-clicked.
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Grab));
            ((System.ComponentModel.ISupportInitialize)(this.UrlFalsh)).BeginInit();
            this.SuspendLayout();

            this.Controls.Add(this.UrlFalsh);//添加Flash控件
            ((System.ComponentModel.ISupportInitialize)(this.UrlFalsh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.UrlFalsh.Enabled = true;
            this.UrlFalsh.Location = new System.Drawing.Point(234, 82);
            this.UrlFalsh.Name = "UrlFalsh";
            this.UrlFalsh.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("UrlFalsh.OcxState")));
            this.UrlFalsh.Size = new System.Drawing.Size(336, 249);
            this.UrlFalsh.TabIndex = 154;
            this.UrlFalsh.Visible = true;

            this.UrlFalsh.BackgroundColor = Color.Black.ToArgb();//Flash控件背景颜色
            this.UrlFalsh.Parent = this;
            this.UrlFalsh.BringToFront();//在控件的叠放次序中将指定的控件移到最前面

            // The node text is the full .swf address, which is loaded into the player and started.
            UrlFalsh.Movie = e.Node.Text;//加载选择的Flash文件
            UrlFalsh.Play();//播放

            IsOK = true;
            CurrentSwfUrl = e.Node.Text;
        }

        private void OK_Btn_Click(object sender, EventArgs e)
        {
            if (IsOK)
            {
                // The file gets a random name in the download folder, for example "C:\dl\" plus
                // 4271 gives "C:\dl\4271.swf".
                string fileName = ParamLists.DownLoadFilePath + r.Next(0, 100000) + ".swf";
                int i = APIWin32.URLDownloadToFile(null, CurrentSwfUrl, fileName, 0, IntPtr.Zero);
                // A return of 0 means success. The file path is then published in
                // ParamLists.FlashFileName and the dialog result is set. A nonzero return changes
                // nothing and shows no message.
                if (i == 0)
                {
                    ParamLists.FlashFileName = fileName;
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MsgBox.Show("Information", "Loading flash failed.", 1);
            }
        }

        private void DownLoad_Btn_Click(object sender, EventArgs e)
        {
            DownLoadIco_Pic.Image = Properties.Resources.loadin;
            DownLoadIng_Lable.Text = "Downloading．．．";
            WaitCallback callback = DownLoad;
            ThreadPool.QueueUserWorkItem(callback);
        }

        private void DownLoad(object o)
        {
            // Files held back by an earlier run that failed are not carried over.
            list.Clear();
            listFileName.Clear();
            // flag stays 0 on success, becomes 1 when a download fails, and becomes 2 when no node
            // is checked. j counts unchecked nodes only, so it reaches Nodes.Count only if none is
            // checked.
            int flag = 0;
            int j = 0;
            for (int i = 0; i < Swf_TreeView.Nodes.Count; i++)
            {
                if (Swf_TreeView.Nodes[i].Checked == true)
                {
                    string fileName = ParamLists.DownLoadFilePath + "swf" + r.Next(0, 100000) + ".swf";
                    // Blue nodes were saved before, so they are queued for the confirmation prompt
                    // instead of being downloaded now.
                    if (Swf_TreeView.Nodes[i].ForeColor == Color.Blue)
                    {
                        list.Add(Swf_TreeView.Nodes[i].Text);
                        listFileName.Add(fileName);
                        continue;
                    }
                    int k = APIWin32.URLDownloadToFile(null, Swf_TreeView.Nodes[i].Text, fileName, 0, IntPtr.Zero);
                    if (k == 0)
                    {
                        continue;
                    }
                    // The loop stops at the first failure. Later checked nodes are not tried, and
                    // files already saved in this run are not marked blue.
                    flag = 1;
                    break;
                }
                j++;
                if (j == Swf_TreeView.Nodes.Count)
                {
                    flag = 2;
                }
            }
            if (flag == 0)
            {
                // Example: with A checked and blue, B checked, and C unchecked, B is saved at once
                // and the prompt lists A. Queued files are fetched only if MsgBox.Show returns
                // true.
                if (list.Count > 0)
                {
                    string text = GetMessageByError(list, "Find duplicate files\nstill download these files?\n");
                    if (MsgBox.Show("Information", text, 2))
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            int k = APIWin32.URLDownloadToFile(null, list[i].ToString(), listFileName[i].ToString(), 0, IntPtr.Zero);
                            if (k != 0)
                            {
                                DownLoadIco_Pic.Image = Properties.Resources.error_39;
                                DownLoadIng_Lable.Text = "Download failed";
                                return;
                            }
                        }
                    }
                }
                DownLoadIco_Pic.Image = Properties.Resources.Correct;
                DownLoadIng_Lable.Text = "Download to the target file!";
                // Every checked node turns blue, including queued ones the user chose not to
                // download again.
                for (int i = 0; i < Swf_TreeView.Nodes.Count; i++)
                {
                    if (Swf_TreeView.Nodes[i].Checked == true)
                    {

                        Swf_TreeView.Nodes[i].ForeColor = Color.Blue;
                    }
                }
                list.Clear();
                listFileName.Clear();
            }
            else if (flag == 1)
            {
                DownLoadIco_Pic.Image = Properties.Resources.error_39;
                DownLoadIng_Lable.Text = "Download failed";
            }
            else
            {
                DownLoadIco_Pic.Image = Properties.Resources.error_39;
                DownLoadIng_Lable.Text = "Download failed";
                MsgBox.Show("Information", "No flash was selected\rselect flash to download.", 1);
            }
        }

        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            // Fires once per start: it shows the form and stops itself.
            Opacity = 1;
            timerOpacity.Stop();
        }

        private void Select_btn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = folderDialog.SelectedPath;
                // A trailing backslash is added because file names are appended directly. "D:\swf"
                // becomes "D:\swf\", giving paths such as "D:\swf\swf123.swf".
                ParamLists.DownLoadFilePath = folderDialog.SelectedPath.EndsWith("\\") ? folderDialog.SelectedPath : folderDialog.SelectedPath + "\\";
            }
        }

        private void Browse_Btn_Click(object sender, EventArgs e)
        {
            // Quoted, as the path may hold spaces; a backslash before the closing quote would escape
            // it, so the trailing one is dropped.
            Process.Start("explorer.exe", "\"" + txtPath.Text.TrimEnd('\\') + "\"");
        }

        /// <summary>
        /// Builds the prompt text: short URLs go on one line, and longer ones are cut into
        /// 30-character lines, each ending in "\n\r". A 65-character URL gives characters 0–29,
        /// 30–59, then a remainder of 5 (60–64). A 60-character URL has remainder 0 and gives
        /// exactly two lines.
        /// </summary>
        private string GetMessageByError(ArrayList list, string Message)
        {
            string text = Message;
            int i = 0;
            for (int k = 0; k < list.Count; k++)
            {
                if (list[k].ToString().Length < 30)
                {
                    text = text + list[k] + "\n\r";
                }
                else
                {
                    i = list[k].ToString().Length % 30;
                    if (i == 0)
                    {
                        for (int j = 0; j < list[k].ToString().Length / 30; j++)
                        {
                            text = text + list[k].ToString().Substring((j == 0) ? (j * 30) : (j * 30), 30) + "\n\r";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < list[k].ToString().Length / 30; j++)
                        {
                            text = text + list[k].ToString().Substring((j == 0) ? (j * 30) : (j * 30), 30) + "\n\r";
                        }
                        text = text + list[k].ToString().Substring(list[k].ToString().Length - i, i) + "\n\r";
                    }
                }
            }
            return text;

        }

        private void Grab_Load(object sender, EventArgs e)
        {
            // The link shows the same address that DLM_Link_Click opens.
            DLM_Link.Text = ParamLists.CompanyURL;
        }
    }

}
