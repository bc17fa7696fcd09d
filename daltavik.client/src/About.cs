/*
 * A borderless About window that starts fully transparent, applies the current language, and shows
 * the version, build and two links. Its WndProc overrides handle the frame: it skips the default
 * non-client sizing and painting, and reports the whole surface as the caption so the form can be
 * dragged. The form becomes visible through timerOpacity once a WM_SIZE arrives that is not a
 * minimize. Right-clicking the form or a control sends a description of what was clicked to the
 * window titled "SetSkinMainFrm".
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using daltavik.Utility;

namespace daltavik.client
{
    public partial class About : Form
    {
        /// <summary>
        /// Switches WM_NCHITTEST between edge-resize zones and drag-anywhere; it starts false, so
        /// every point drags.
        /// </summary>
        private bool _IsResize;
        /// <summary>
        /// Holds timerOpacity and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LinkLabel Regnow_ll;
        private Controls.ButtonControl Min_Btn;
        private Controls.LORMETOLabel OutPath_Lab;
        private Controls.LORMETOLabel lab_title;
        private Controls.LORMETOLabel Version_Lable;
        private Controls.LORMETOLabel Support_Lable;
        private Label Message_Lable;
        private System.Windows.Forms.Timer timerOpacity;
        private LinkLabel HomePage_LL;
        private Controls.LORMETOLabel Homepage_Label;
        private Controls.ImageButton Exit_Btn;

        public About()
        {

            InitializeComponent();

            // The form starts invisible; timerOpacity_Tick sets full opacity after the first
            // non-minimized WM_SIZE.
            Opacity = 0.0;
            // Hooks only top-level controls and their direct children, so controls nested deeper
            // send no right-click message.
            foreach (Control c in Controls)
            {
                c.MouseDown += c_MouseDown;
                if (c.HasChildren)
                {
                    foreach (Control ctr in c.Controls)
                    {
                        ctr.MouseDown += c_MouseDown;
                    }
                }
            }
            MouseDown += Form_MouseDown;
            LanguageHelper langHelper = new LanguageHelper();
            langHelper.SetRangFrm(this);
            ElementObject eo = new ElementObject();
            eo.CurrLangStr = "en_us";
            eo.ActiveFrm = this;
            langHelper.ChangeLang(this, "");
            // Uses the first icon embedded in the running executable for the window icon.
            Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
            Version_Lable.Text = "Version:" + ParamLists.Version + "        Build " + ParamLists.CreateTime;
        }

        private void Min_Btn_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// On a right-click, reports the control's type and the name found by
        /// LanguageHelper.getControlInfo, plus this form's title and handle. The data is serialized
        /// with StructToBytes and sent with code 1900.
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string controlType = sender.GetType().Name;
                string controlName = string.Empty;
                LanguageHelper.getControlInfo(controlType, sender, out controlName);
                WindowsSendMessage.TAGWINDOWSMESSAGE WndObj = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                WndObj.ControlName = controlName;
                WndObj.ControlType = controlType;
                WndObj.FormName = Text;
                WndObj.FormHandle = WindowsSendMessage.FindWindow(null, Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(WndObj));

            }
        }
        /// <summary>
        /// Sends the same message as c_MouseDown but with null control fields, marking a click on
        /// the bare form.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                WindowsSendMessage.TAGWINDOWSMESSAGE WndObj = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                WndObj.ControlName = null;
                WndObj.ControlType = null;
                WndObj.FormName = Text;
                WndObj.FormHandle = WindowsSendMessage.FindWindow(null, Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(WndObj));

            }
        }
        //Form的过程函数，主要处理Windows事件
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Swallows double-clicks on the caption area, so dragging anywhere never maximizes
                // the form.
                case Win32.WM_NCLBUTTONDBLCLK:
                    {
                        //消息不往下传递，不让系统处理标题栏
                        m.Result = IntPtr.Zero;
                        break;
                    }
                case (int)Win32.WindowsMessages.WM_NCACTIVATE:
                    {
                        // When deactivating, a result of 1 lets the change go ahead. Returning
                        // without base.WndProc keeps Windows from painting a default frame.
                        if (m.WParam == IntPtr.Zero)
                            m.Result = new IntPtr(1);
                        return;//这里return掉
                    }
                case Win32.WM_NCHITTEST:
                    {//WM_NCHITTEST
                        WM_NCHITTEST(ref m);
                        break;
                    }
                // Applies the language strings again, repeating the constructor's steps, so the
                // labels follow a language switch at runtime.
                case WindowsSendMessage.WM_USER://切换语言
                    {
                        LanguageHelper langHelper = new LanguageHelper();
                        langHelper.SetRangFrm(this);
                        ElementObject eo = new ElementObject();
                        eo.CurrLangStr = "en_us";
                        eo.ActiveFrm = this;
                        langHelper.ChangeLang(this, "");
                        break;
                    }
                case WindowsSendMessage.WM_SIZE:
                    {
                        // A wParam of 1 means the window was minimized, so it is hidden again. Any
                        // other size change starts the timer that shows it.
                        if (m.WParam.ToInt32() == 1)
                        {
                            Opacity = 0.0D;
                        }
                        else
                        {
                            timerOpacity.Start();
                        }
                        break;
                    }
                // Not passing these to base leaves no non-client area to size or draw, so the
                // client area covers the whole borderless form.
                case (int)Win32.WindowsMessages.WM_NCCALCSIZE:
                case (int)Win32.WindowsMessages.WM_NCPAINT:
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// Maps the cursor to a hit-test code. The 8-pixel bands along each edge and corner return
        /// Win32 resize codes, and everything else returns 2, the caption, which makes the form
        /// draggable.
        /// </summary>
        private void WM_NCHITTEST(ref Message m)
        {
            int lParam = m.LParam.ToInt32(); //获取鼠标位置
            // lParam packs screen coordinates, with x in the low word and y in the high word.
            // PointToClient converts them to form-relative values that can be compared with Width
            // and Height.
            Point vPoint = new Point(Win32.LOWORD(lParam), Win32.HIWORD(lParam));
            vPoint = PointToClient(vPoint);//得到坐标

            //以剪切线来区别操作类型（8是GripBounds值，也可以写死，不过在后来改变界面的时候要改动参数）
            if (_IsResize)
            {
                if (vPoint.X <= 8)
                {
                    // For example, at point (3, 200) on a form 269 high, X is at most 8 and Y
                    // falls between the bands, so the result is 10, the left edge.
                    if (vPoint.Y <= 8)  //确定在窗体的8个剪切点
                        m.Result = new IntPtr(13);
                    else if (vPoint.Y > Height - 8)
                        m.Result = new IntPtr(16);
                    else
                        m.Result = new IntPtr(10);
                }
                else if (vPoint.X >= Width - 8)
                {
                    if (vPoint.Y <= 8)
                        m.Result = new IntPtr(14);
                    else if (vPoint.Y >= Height - 8)
                        m.Result = new IntPtr(17);
                    else
                        m.Result = new IntPtr(11);
                }
                else
                {
                    if (vPoint.Y <= 8)
                        m.Result = new IntPtr(12);
                    else if (vPoint.Y >= Height - 8)
                        m.Result = new IntPtr(15);
                    else
                        m.Result = new IntPtr(2);   //全图可拖动
                }
            }
            else
            {
                m.Result = new IntPtr(2);
            }

        }

        private void Regnow_ll_Click(object sender, EventArgs e)
        {
            // Opens the support URL with a "#from=" fragment that carries LinkID.
            Process.Start("Iexplore.exe", ParamLists.SupportURL + "#from=" + ParamLists.LinkID);
        }

        /// <summary>
        /// Runs once per show: it makes the form opaque and stops itself until the next WM_SIZE
        /// restarts it.
        /// </summary>
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            Opacity = 1.0;
            timerOpacity.Stop();
        }

        private void HomePage_LL_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", ParamLists.ProductURL + "#from=" + ParamLists.LinkID);
        }


        /// <summary>
        /// Sets each link color to the label's ForeColor, so the links look like normal text, and
        /// shows the raw URLs as the link text.
        /// </summary>
        void About_Load(object sender, EventArgs e)
        {
            HomePage_LL.LinkColor = HomePage_LL.ForeColor;
            Regnow_ll.LinkColor = Regnow_ll.ForeColor;
            Regnow_ll.Text = ParamLists.SupportURL;
            HomePage_LL.Text = ParamLists.ProductURL;
        }
    }
}
