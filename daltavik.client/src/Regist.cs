/*
 * A borderless registration dialog that takes a license email and code, hashes the code, checks
 * the pair through RegistInfo's native check, and on success saves both under the current user's
 * registry and hands control back to the main SWFConverter window. The Free Trial and Register
 * buttons branch on isLoad and objFrequency, which the caller sets before showing the dialog:
 * either they just close the dialog, or they open or update a main window. A right click on the
 * form or a hooked control sends a description of the click to a window titled "SetSkinMainFrm".
 * WndProc drops default non-client processing and reports the form as caption, so the frameless
 * window can be dragged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using daltavik.Utility;
using System.Diagnostics;
using System.Security.Cryptography;

namespace daltavik.client
{
    public partial class Regist : Form
    {
        private const string Reg_LicenseCodeKey = "License";
        private const string Reg_RegisterNameKey = "regname";
        private const string Reg_ProductRootKey = "\\Software";
        private const string Buy_InstallName_Key_Str = "InstallName";
        private const string Buy_Regedit_KeyName = "reg";
        private const string Buy_Setting_KeyName = "setting";

        /// <summary>
        /// Main window this dialog returns to; when null the button handlers create a new
        /// SWFConverter instead.
        /// </summary>
        public SWFConverter objFrequency = null;

        /// <summary>
        /// Turns on the 8-pixel resize borders in WM_NCHITTEST; while false every point reports
        /// caption, so the window can be dragged but not resized.
        /// </summary>
        private bool _IsResize = false;
        /// <summary>
        /// When true, both the Free Trial and Register buttons only close this dialog and open no
        /// main window.
        /// </summary>
        public bool isLoad = false;

        public Regist()
        {
            InitializeComponent();
            // Hooks right clicks on top-level controls and their direct children only; controls
            // nested deeper get no handler.
            foreach (Control ctl in Controls)
            {
                ctl.MouseDown += new MouseEventHandler(c_MouseDown);
                if (ctl.HasChildren)
                {
                    foreach (Control cl in ctl.Controls)
                    {
                        cl.MouseDown += new MouseEventHandler(c_MouseDown);
                    }
                }
            }
            this.MouseDown += new MouseEventHandler(Form_MouseDown);
            // Applies the current language texts to the form; the same sequence reruns when a
            // WM_USER message arrives.
            LanguageHelper langHelper = new LanguageHelper();
            langHelper.SetRangFrm(this);
            ElementObject Element_list = new ElementObject();
            Element_list.CurrLangStr = "en_us";
            Element_list.ActiveFrm = this;
            langHelper.ChangeLang(this, "");
            // Uses the first icon embedded in the running executable as the window icon.
            Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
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
        /// On right click, packs the control's type name, the text getControlInfo returns for it,
        /// the form title and the handle found by that title into a struct, serializes it and sends
        /// it with id 1900 to the window titled "SetSkinMainFrm".
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string strCtlType = sender.GetType().Name;
                string writestr = string.Empty;
                LanguageHelper.getControlInfo(strCtlType, sender, out writestr);

                WindowsSendMessage.TAGWINDOWSMESSAGE tagmsg = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                tagmsg.ControlName = writestr;
                tagmsg.ControlType = strCtlType;
                tagmsg.FormName = this.Text;
                tagmsg.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                byte[] bByte = UtilityHelper.StructToBytes(tagmsg);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, @"SetSkinMainFrm"), 1900, bByte);
            }
        }

        /// <summary>
        /// Same message as c_MouseDown but with null control name and type, which marks the click
        /// as landing on the form itself.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                WindowsSendMessage.TAGWINDOWSMESSAGE tagmsg = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                tagmsg.ControlName = null;
                tagmsg.ControlType = null;
                tagmsg.FormName = this.Text;
                tagmsg.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                byte[] bByte = UtilityHelper.StructToBytes(tagmsg);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, @"SetSkinMainFrm"), 1900, bByte);
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Swallowed because the hit test reports caption, and a caption double click would
                // otherwise maximize the window.
                case (int)Win32.WindowsMessages.WM_NCLBUTTONDBLCLK:
                    m.Result = IntPtr.Zero;
                    break;
                case (int)Win32.WindowsMessages.WM_NCACTIVATE:
                    // A zero wParam means the window is being deactivated; returning 1 without
                    // calling base lets that go ahead while skipping the default frame redraw.
                    if (m.WParam == (IntPtr)0) m.Result = (IntPtr)1;
                    break;
                case (int)Win32.WindowsMessages.WM_NCHITTEST:
                    this.WM_NCHITTEST(ref m);
                    break;

                case WindowsSendMessage.WM_USER:
                    LanguageHelper langHelper = new LanguageHelper();
                    langHelper.SetRangFrm(this);
                    ElementObject Element_list = new ElementObject();
                    Element_list.CurrLangStr = "en_us";
                    Element_list.ActiveFrm = this;
                    langHelper.ChangeLang(this, "");
                    break;

                // Not passed to base, so Windows computes no frame area and paints no border
                // around the borderless form.
                case (int)Win32.WindowsMessages.WM_NCCALCSIZE:
                case (int)Win32.WindowsMessages.WM_NCPAINT:
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// lParam packs the cursor's screen X and Y; after conversion to client coordinates, points
        /// within 8 pixels of an edge map to resize codes. Example with _IsResize set on the
        /// 454-wide form: X=450 is at least 446 and Y=3 is at most 8, so the result is HTTOPRIGHT.
        /// </summary>
        private void WM_NCHITTEST(ref Message m)
        {
            int lParam = m.LParam.ToInt32();
            // the left word and right word of lParam is the X and Y of the point
            Point pt = new Point(Win32.LOWORD(lParam), Win32.HIWORD(lParam));
            // change the POINT from screen's coordinates to windows's coordinates
            pt = this.PointToClient(pt);

            if (_IsResize)
            {
                if (pt.X <= 8)
                {
                    if (pt.Y <= 8)
                        m.Result = (IntPtr)Win32.WindowsMessages.HTTOPLEFT;
                    else if (pt.Y >= this.Height - 8)
                        m.Result = (IntPtr)Win32.WindowsMessages.HTBOTTOMLEFT;
                    else
                        m.Result = (IntPtr)Win32.WindowsMessages.HTLEFT;
                }
                else if (pt.X >= this.Width - 8)
                {
                    if (pt.Y <= 8)
                        m.Result = (IntPtr)Win32.WindowsMessages.HTTOPRIGHT;
                    else if (pt.Y >= this.Height - 8)
                        m.Result = (IntPtr)Win32.WindowsMessages.HTBOTTOMRIGHT;
                    else
                        m.Result = (IntPtr)Win32.WindowsMessages.HTRIGHT;
                }
                else if (pt.Y <= 8)
                {
                    m.Result = (IntPtr)Win32.WindowsMessages.HTTOP;
                }
                else if (pt.Y >= this.Height - 8)
                {
                    m.Result = (IntPtr)Win32.WindowsMessages.HTBOTTOM;
                }
                else
                {
                    m.Result = (IntPtr)Win32.WindowsMessages.HTCAPTION;
                }
            }
            else
            {
                m.Result = (IntPtr)Win32.WindowsMessages.HTCAPTION;
            }
        }

        /// <summary>
        /// Marks the session unregistered first. The window created when objFrequency is null is
        /// only a local, so objFrequency stays null.
        /// </summary>
        private void FreeTrail_Btn_Click(object sender, EventArgs e)
        {
            ParamLists.IsRegist = (int)ParamLists.RegError.notRegist;
            if (!isLoad)
            {
                if (objFrequency == null)
                {
                    this.Hide();
                    SWFConverter sc = new SWFConverter();
                    sc.Show();
                }
                else
                {
                    this.Close();
                    objFrequency.Show();
                }
            }
            else
            {
                this.Close();
            }
        }

        private void BuyNow_Btn_Click(object sender, EventArgs e)
        {
            // Opens the purchase page in Internet Explorer; BuyInfo picks the URL from
            // ParamLists.IsRegnow.
            Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(ParamLists.IsRegnow));
        }

        private void Register_Btn_Click(object sender, EventArgs e)
        {
            // Both fields are trimmed, and an empty one stops registration with a prompt before
            // any hashing or check runs.
            if (string.IsNullOrEmpty(this.txtLicensedMail.Text.Trim()))
            {
                MsgBox.Show("Information", "Enter your License Email.", 1);
                return;
            }
            if (string.IsNullOrEmpty(this.txtRegistrationCode.Text.Trim()))
            {
                MsgBox.Show("Information", "Enter your License code.", 1);
                return;
            }
            string strRegName = this.txtLicensedMail.Text.Trim();
            MD5 md5Hasher = new MD5CryptoServiceProvider();
            // Only the MD5 of the trimmed code's UTF-8 bytes goes to the check and the registry,
            // never the code as typed.
            byte[] hashedBytes = md5Hasher.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.txtRegistrationCode.Text.Trim()));

            // BitConverter yields pairs like "9E-10-7D"; removing dashes and lowercasing gives a
            // 32-character string such as "9e107d...".
            string strlicense = BitConverter.ToString(hashedBytes).Replace("-", "").ToLower();
            RegistInfo.RegistrationInfo RegistInfoLoad = new RegistInfo.RegistrationInfo();
            RegistInfoLoad.companyName = ParamLists.RegistCompanyMD5;
            RegistInfoLoad.productName = ParamLists.RegistProductNameMD5;
            RegistInfoLoad.userName = strRegName;
            RegistInfoLoad.md5LicenseCode = strlicense;
            // Any result other than RegError.Success is treated as failure and turned into a
            // message by getErrorInfo.
            int iResult = RegistInfo.NativeMethods.checkRegCode(ref RegistInfoLoad);
            string strErrMsg = string.Empty;
            if (iResult == (int)ParamLists.RegError.Success)
            {
                ParamLists.IsRegist = (int)ParamLists.RegError.Success;
                // Creates the key under HKEY_CURRENT_USER before writing, then stores the email
                // and the hashed code rather than the raw code.
                RegistryKeys registKey = new RegistryKeys("CURRENT_USER");
                registKey.CreateRegKey(ParamLists.KeyPath);
                registKey.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, strRegName);
                registKey.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, strlicense);
                MsgBox.Show("Information", "\r\nRegister successfully", 5);
                // With no main window the new one is kept in objFrequency; an existing one has its
                // register, buy and menu entries hidden instead.
                if (!isLoad)
                {
                    if (objFrequency == null)
                    {
                        this.Hide();
                        objFrequency = new SWFConverter();
                        objFrequency.Show();
                    }
                    else
                    {
                        this.Close();
                        objFrequency.Regeist_IB.Visible = false;
                        objFrequency.Buy_IB.Visible = false;
                        objFrequency.registToolStripMenuItem.Visible = false;
                    }
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                // A failed check resets the registration flag even if an earlier attempt
                // succeeded.
                ParamLists.IsRegist = (int)ParamLists.RegError.notRegist;
                strErrMsg = RegistInfo.NativeMethods.getErrorInfo(iResult, strErrMsg, 0);
                MsgBox.Show("Information", "Register failure:" + strErrMsg, 1);
            }
        }

    }
}
