/*
 * Shows a borderless options dialog where the user picks an output folder, a device profile, and
 * either audio and video encoding settings or a picture frame rate and size, and copies those
 * choices into the static ParamLists settings. On load, Option_Load sets the picture size limits
 * and calls BindDataControl. BindDataControl reads the current profile from ParamLists.Profile,
 * fills the combo boxes from that profile's config items and restores the stored values, and
 * choosing a different profile from the list rebinds the same way. Next validates the input, calls
 * SetConfig or SetPictureConfig depending on ParamLists.isPicture, and closes with OK. WndProc
 * replaces the standard frame: it swallows non-client sizing and paint messages, answers hit tests
 * itself, reloads language strings on WM_USER, and reveals the form through WM_SIZE and
 * timerOpacity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using daltavik.Controls;
using daltavik.Utility;
using ProFile.Controls;

namespace daltavik.client
{
    /// <summary>
    /// This options dialog writes its choices into ParamLists. It sets DialogResult.OK only after
    /// Next passes its checks, and the form starts at opacity 0 until the timer shows it.
    /// </summary>
    public class Option : Form
    {
        private List<UtilityHelper.tagProfile> lProfile = new List<UtilityHelper.tagProfile>();
        private Dictionary<string, Rectangle> dicImageIcon = new Dictionary<string, Rectangle>();
        private Dictionary<string, Rectangle> dicImageIconList = new Dictionary<string, Rectangle>();

        private Bitmap BigImage;

        private bool bCurrent = true;
        /// <summary>
        /// Cursor position in the pressed control's coordinates, recorded when the left button goes
        /// down; MainImg_MouseMove measures each later move against it.
        /// </summary>
        private Point MovePos;
        /// <summary>
        /// True between a left-button press and its release; MainImg_MouseMove moves the form only
        /// while it is set.
        /// </summary>
        private bool IsMoveMouseDown;

        private IContainer components;

        private LORMETOLabel Style_Label;

        private TextBox txtOutPutFile;

        private LORMETOLabel OutPut_Label;

        private LORMETOLabel OutPutForMatSet_Label;

        private Panel gbAudioSetting;

        private NewRadioButton rdoRecord;

        private LORMETOLabel AudioBitRate_Label;

        private LORMETOLabel AudioSampleRate_Label;

        private LORMETOLabel AudioChanner_Label;

        private ComboBox cbAudioBitRate;

        private ComboBox cbAudioSamleRate;

        private ComboBox cbAudioChannel;

        private ComboBox cbAudioEncoder;

        private Panel gbVideoSettings;

        private ComboBox cbVideoBitRate;

        private LORMETOLabel VideoBitRate_Label;

        private ComboBox cbVideoResolution;

        private LORMETOLabel Resolution_Label;

        private ComboBox cbVideoFrameRate;

        private LORMETOLabel VideoFrameRate_Label;

        private ComboBox cbVideoEncoder;

        private LORMETOLabel VideoEncoder_Label;

        private LORMETOLabel AudioEncoder_Label;

        private LORMETOLabel lab_title;

        private ButtonControl Exit_Btn;

        private ButtonControl Min_Btn;

        private PictureBox ProfileMsg_Pic;

        private LORMETOLabel ProfileMsg_Lable;

        /// <summary>
        /// Public timer with a 1 ms interval, started by the WM_SIZE case in WndProc and stopped by
        /// its own tick.
        /// </summary>
        public Timer timerOpacity;

        private bool isFirstBind;

        private ContextMenuStrip contextMenuStrip_Profile;

        private ImageButton SelectProfile_Btn;

        private bool isCreate;

        /// <summary>
        /// Enables the edge and corner codes in WM_NCHITTEST; while it is false every point reports
        /// code 2, which Windows treats as the caption (HTCAPTION), so a drag anywhere on the form
        /// moves the window.
        /// </summary>
        private bool _IsResize;

        private ImageButton Open_Btn;

        private ImageButton Back_Btn;

        private ImageButton Next_Btn;

        private Panel gbImageSetting;

        private LORMETOLabel lbPictureSize;

        private ComboBox cbFrameRate;

        private ComboBox cbPictureSize;

        private LORMETOLabel lbFrameRate;

        private LORMETOLabel lblFu;

        private NumericUpDown txtPictureHeight;

        private NumericUpDown txtPictureWidth;

        private LORMETOLabel lab_Resolution_;

        private TextBox txt_Resolution_y;

        private TextBox txt_Resolution_x;

        private PictureBox pic_title_audio;

        private PictureBox pic_title_video;

        private LORMETOLabel lab_title_image;

        private PictureBox pic_title_image;

        private LORMETOLabel lab_title_video;

        private LORMETOLabel lab_title_audio;

        private NewRadioButton rdoNoSound;

        private bool bNoSound;

        /// <summary>
        /// Starts false, so cbVideoResolution_SelectedIndexChanged does nothing until
        /// ShowProfileConfirmInfo has bound a combo box and set the flag.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Per-instance flag, while ParamLists.Profile is shared static state, so every new Option
        /// form subscribes its own handler on its first profile click.
        /// </summary>
        private bool isSelectProfile;

        /// <summary>
        /// Profile ID captured each time the profile list is opened; the SelectedItemChanged
        /// handler compares against it to tell a real change from a re-pick of the same profile.
        /// </summary>
        private int profileID_tmp;

        private ImageButton btn_default;

        /// <summary>
        /// Last accepted custom width, seeded from ParamLists when the form is constructed;
        /// txt_Resolution_x_TextChanged falls back to it when the text is not a plain number.
        /// </summary>
        private int last_width = ParamLists.VideoResolution_custom_w;

        /// <summary>
        /// Last accepted custom height, seeded and used the same way as last_width, by
        /// txt_Resolution_y_TextChanged.
        /// </summary>
        private int last_height = ParamLists.VideoResolution_custom_h;

        public Option()
        {
            // InitializeComponent has to run first, because every loop and assignment below works
            // on the controls it creates.
            InitializeComponent();
            // The form starts fully transparent; timerOpacity_Tick sets opacity to 1 after a
            // resize message arrives.
            base.Opacity = 0.0;
            // MouseDown is hooked only two levels deep, so controls nested inside a panel's
            // children get no right-click handler.
            foreach (Control ctl in base.Controls)
            {
                ctl.MouseDown += new MouseEventHandler(c_MouseDown);
                if (ctl.HasChildren)
                {
                    foreach (Control subCtl in ctl.Controls)
                    {
                        subCtl.MouseDown += new MouseEventHandler(c_MouseDown);
                    }
                }
            }
            base.MouseDown += new MouseEventHandler(Form_MouseDown);
            // The language helper gets this form and applies its strings; WndProc repeats the same
            // three calls whenever WM_USER arrives.
            LanguageHelper langHelper = new LanguageHelper();
            langHelper.SetRangFrm(this);
            ElementObject elementObject = new ElementObject();
            elementObject.CurrLangStr = "en_us";
            elementObject.ActiveFrm = this;
            langHelper.ChangeLang(this, "");
            // The box is read-only and shows the stored convert path; Open_Btn_Click updates the
            // box and ParamLists.ConvertPath together.
            txtOutPutFile.Text = ParamLists.ConvertPath;
            // Reparenting puts the icon and label on top of the profile button; their Location
            // values become relative to the button from here on.
            ProfileMsg_Pic.Parent = SelectProfile_Btn;
            ProfileMsg_Lable.Parent = SelectProfile_Btn;
            gbVideoSettings.SetDoubleBuffered(true);
            gbAudioSetting.SetDoubleBuffered(true);
            gbImageSetting.SetDoubleBuffered(true);
            // An icon handle from ParamLists.ExtractIcon for the executable's path replaces the
            // resource icon assigned in InitializeComponent.
            Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }

        private void Min_Btn_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Close runs without setting DialogResult, so a ShowDialog caller does not see OK; opacity
        /// drops to 0 first so the window vanishes at once.
        /// </summary>
        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            base.Opacity = 0.0;
            Close();
        }

        private void MainImg_MouseDown(object sender, MouseEventArgs e)
        {
            // Coordinates are relative to the pressed control, and only left presses at or below
            // its top row start a drag.
            if (e.Button == MouseButtons.Left && e.Y > -1)
            {
                IsMoveMouseDown = true;
                MovePos.X = e.X;
                MovePos.Y = e.Y;
            }
        }

        /// <summary>
        /// The form moves by the cursor's offset from the point where the left button went down.
        /// </summary>
        private void MainImg_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMoveMouseDown)
            {
                // The form moves under the cursor, so the next event's e.X is again close to
                // MovePos and each event applies only the newest movement. For example, a press at
                // (10,10) followed by a move to (15,12) shifts the form 5 pixels right and 2 down.
                base.Left += e.X - MovePos.X;
                base.Top += e.Y - MovePos.Y;
            }
        }

        private void MainImg_MouseUp(object sender, MouseEventArgs e)
        {
            IsMoveMouseDown = false;
        }

        private void Back_Btn_Click(object sender, EventArgs e)
        {
            // SetConfig is not called, so the combo box choices are dropped; values already
            // written by the custom size boxes and Open_Btn_Click stay in ParamLists.
            base.Opacity = 0.0;
            Close();
        }

        private void Next_Btn_Click(object sender, EventArgs e)
        {
            // The label is filled only by BindDataControl, so an empty label means no profile has
            // been bound yet.
            if (string.IsNullOrEmpty(ProfileMsg_Lable.Text))
            {
                MsgBox.Show("Information", "Select a device format please.", 1);
                return;
            }
            // Picture mode skips the custom-resolution check because it uses its own numeric
            // boxes.
            if (ParamLists.isPicture)
            {
                SetPictureConfig();
            }
            else
            {
                // The check runs only when video is enabled and "Custom" is selected. It tests the
                // numbers the text boxes already wrote into ParamLists, not the raw box text.
                if (ParamLists.videodisable == 0 && cbVideoResolution.SelectedValue != null && cbVideoResolution.SelectedValue.ToString() == "Custom")
                {
                    TextBox txt = null;
                    // Shifting right then left by 2 clears the two low bits, so the value comes
                    // back unchanged only when it is a multiple of 4. For example, 642 becomes 640
                    // and is rejected, while 640 passes. Width is checked first, so only one box
                    // is focused even when both values are bad.
                    if (ParamLists.VideoResolution_custom_w >> 2 << 2 != ParamLists.VideoResolution_custom_w || ParamLists.VideoResolution_custom_w < ParamLists.minResolution_w || ParamLists.VideoResolution_custom_w > ParamLists.maxResolution_w)
                    {
                        txt = txt_Resolution_x;
                    }
                    else if (ParamLists.VideoResolution_custom_h >> 2 << 2 != ParamLists.VideoResolution_custom_h || ParamLists.VideoResolution_custom_h < ParamLists.minResolution_h || ParamLists.VideoResolution_custom_h > ParamLists.maxResolution_h)
                    {
                        txt = txt_Resolution_y;
                    }
                    if (txt != null)
                    {
                        MsgBox.Show("Information", $"Please input an appropriate resolution \n(Both values must be multiples of 4 \nand range from {ParamLists.minResolution_w}x{ParamLists.minResolution_h} to {ParamLists.maxResolution_w}x{ParamLists.maxResolution_h}).", 1);
                        txt.Focus();
                        txt.SelectAll();
                        return;
                    }
                }
                // SetConfig reads SelectedValue from each audio box and, with video on, from each
                // video box; ShowProfileConfirmInfo supplies those values by falling back to index
                // 0 when a stored value is missing.
                SetConfig();
            }
            // DialogResult is set before Close so that the caller of ShowDialog sees OK.
            base.DialogResult = DialogResult.OK;
            Close();
            base.Opacity = 0.0;
        }

        /// <summary>
        /// Each SelectedValue is a TListItem.StrValue because ShowProfileConfirmInfo sets
        /// ValueMember to that property; the values are stored as strings.
        /// </summary>
        private void SetConfig()
        {
            ParamLists.AudioEncoder = cbAudioEncoder.SelectedValue.ToString();
            ParamLists.AudioBitRate = cbAudioBitRate.SelectedValue.ToString();
            ParamLists.AudioSampleRate = cbAudioSamleRate.SelectedValue.ToString();
            ParamLists.AudioChannel = cbAudioChannel.SelectedValue.ToString();
            // audio_source is 0 for no sound and 1 for recording from the SWF, matching how
            // BindDataControl restores the radio buttons.
            ParamLists.audio_source = ((!rdoNoSound.Checked) ? 1 : 0);
            // Video values are saved only while video is enabled; otherwise the previous settings
            // stay in ParamLists.
            if (ParamLists.videodisable == 0)
            {
                ParamLists.VideoResolution = cbVideoResolution.SelectedValue.ToString();
                ParamLists.VideoFrameRate = cbVideoFrameRate.SelectedValue.ToString();
                ParamLists.VideoEncoder = cbVideoEncoder.SelectedValue.ToString();
                ParamLists.VideoEncoderIndex = cbVideoEncoder.SelectedIndex;
                ParamLists.VideoBitRate = cbVideoBitRate.SelectedValue.ToString();
            }
        }

        private void SetPictureConfig()
        {
            // Value, unlike Text, is the typed size checked against Minimum and Maximum; an
            // emptied box keeps its last value.
            ParamLists.PicWidth = Convert.ToInt32(txtPictureWidth.Value);
            ParamLists.PicHeight = Convert.ToInt32(txtPictureHeight.Value);
            // With no frame rate selected, PicFrameRate keeps its earlier value.
            if (cbFrameRate.SelectedValue != null)
            {
                ParamLists.PicFrameRate = cbFrameRate.SelectedValue.ToString().Trim();
                if (ParamLists.PicFrameRate == "0" || ParamLists.PicFrameRate.Contains("0.0"))
                {
                    // "0" means use the SWF's own frame rate. That rate is stored scaled by 1000,
                    // so 24 is stored as "24000". ShowProfilePicture divides by 1000 when reading
                    // it back.
                    ParamLists.PicFrameRate = $"{ParamLists.swfInfo.FrameRate * 1000u}";
                }
                else
                {
                    // A chosen rate is stored scaled the same way, so 10 is stored as "10000".
                    ParamLists.PicFrameRate = $"{Convert.ToInt32(ParamLists.PicFrameRate) * 1000}";
                }
            }
        }

        /// <summary>
        /// Moves the controls back to the current profile's default entries; the combo choices
        /// reach ParamLists only when Next runs SetConfig or SetPictureConfig.
        /// </summary>
        private void btn_default_Click(object sender, EventArgs e)
        {
            ProfileInfo profileInfo = ParamLists.Profile.GetProfileInfo(ParamLists.ProfileID);
            if (ParamLists.isPicture)
            {
                // A picture profile is expected to carry an "r" item, because Find returns null
                // without one and the next line then fails.
                TagConfigItem Tci = profileInfo.CusConfigList.Find((TagConfigItem tci) => tci.name == "r");
                // defaultValue is an index into ListItems, not a value.
                string strValue = Tci.ListItems[Convert.ToInt32(Tci.defaultValue)].StrValue;
                cbFrameRate.SelectedValue = strValue;
                // Index 0 is "Original", so if the index changes,
                // cbPictureSize_SelectedIndexChanged hides the size boxes.
                cbPictureSize.SelectedIndex = 0;
            }
            else
            {
                int type = Convert.ToInt32(profileInfo.Type);
                // A profile type of 2 defaults to no sound; every other type defaults to
                // recording.
                rdoNoSound.Checked = (type == 2);
                rdoRecord.Checked = !rdoNoSound.Checked;
                // Every named item is reset by index here, including the encoder, and
                // VideoEncoderIndex stays as it is until SetConfig saves the new one.
                foreach (TagConfigItem item in profileInfo.CusConfigList)
                {
                    ComboBox cb = null;
                    switch (item.name)
                    {
                        case "s":
                            cb = cbVideoResolution;
                            break;
                        case "r":
                            cb = cbVideoFrameRate;
                            break;
                        case "vcodec":
                            cb = cbVideoEncoder;
                            break;
                        case "b":
                            cb = cbVideoBitRate;
                            break;
                        case "acodec":
                            cb = cbAudioEncoder;
                            break;
                        case "ab":
                            cb = cbAudioBitRate;
                            break;
                        case "ar":
                            cb = cbAudioSamleRate;
                            break;
                        case "ac":
                            cb = cbAudioChannel;
                            break;
                    }
                    if (cb != null)
                    {
                        try
                        {
                            // defaultValue is used as an index. A bad number or an out-of-range
                            // index is ignored, and the box keeps its current selection.
                            cb.SelectedIndex = Convert.ToInt32(item.defaultValue);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A right-click reports the control's type and name, together with this form's title and
        /// handle, to the window titled "SetSkinMainFrm" as a copy-data message with id 1900.
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The runtime type name, for example "TextBox", is passed to getControlInfo, which
                // returns the name reported for the control.
                string strCtlName = sender.GetType().Name;
                string strControlName = string.Empty;
                LanguageHelper.getControlInfo(strCtlName, sender, out strControlName);
                WindowsSendMessage.TAGWINDOWSMESSAGE info = default(WindowsSendMessage.TAGWINDOWSMESSAGE);
                info.ControlName = strControlName;
                info.ControlType = strCtlName;
                info.FormName = base.Text;
                // FormHandle comes from a lookup by this form's title rather than from its own
                // Handle property.
                info.FormHandle = WindowsSendMessage.FindWindow(null, base.Text);
                // FindWindow returns zero when no window has that title, and SendCopyData then
                // gets a zero target handle.
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(info));
            }
        }

        /// <summary>
        /// This is the same report as c_MouseDown, but with null control fields so the receiver
        /// knows the form itself was clicked.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                WindowsSendMessage.TAGWINDOWSMESSAGE info = default(WindowsSendMessage.TAGWINDOWSMESSAGE);
                info.ControlName = null;
                info.ControlType = null;
                info.FormName = base.Text;
                info.FormHandle = WindowsSendMessage.FindWindow(null, base.Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(info));
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The cases order in a switch does not matter; the cases that return without calling
            // base.WndProc swallow their message.
            switch (m.Msg)
            {
                case Win32.WM_NCLBUTTONDBLCLK:
                    // Hit testing reports the caption everywhere, so a double-click anywhere would
                    // normally maximize or restore the window; swallowing the message keeps the
                    // size fixed.
                    m.Result = IntPtr.Zero;
                    break;
                case (int)Win32.WindowsMessages.WM_NCACTIVATE:
                    // Neither branch calls base.WndProc, so the default frame is never redrawn on
                    // activation changes, and the inactive case returns 1 so the deactivation
                    // still proceeds.
                    if (m.WParam == (IntPtr)0)
                    {
                        m.Result = (IntPtr)1;
                    }
                    break;
                case Win32.WM_NCHITTEST:
                    // The hit test is answered entirely by the WM_NCHITTEST method, and
                    // base.WndProc never sees it.
                    WM_NCHITTEST(ref m);
                    break;
                case WindowsSendMessage.WM_USER:
                    {
                        LanguageHelper languageHelper = new LanguageHelper();
                        languageHelper.SetRangFrm(this);
                        ElementObject elementObject = new ElementObject();
                        elementObject.CurrLangStr = "en_us";
                        elementObject.ActiveFrm = this;
                        languageHelper.ChangeLang(this, "");
                        break;
                    }
                // A WParam of 1 keeps the form invisible at opacity 0. Any other value starts
                // timerOpacity, whose tick makes the form opaque again.
                case WindowsSendMessage.WM_SIZE:
                    {
                        // WParam 1 is SIZE_MINIMIZED, so minimizing hides the form completely, and
                        // a restore or any other size change shows it again after one timer tick.
                        if (m.WParam.ToInt32() == 1)
                        {
                            base.Opacity = 0.0;
                        }
                        else
                        {
                            timerOpacity.Start();
                        }
                        break;
                    }
                default:
                    base.WndProc(ref m);
                    break;
                // These two messages are swallowed and never reach base.WndProc.
                case (int)Win32.WindowsMessages.WM_NCCALCSIZE:
                case (int)Win32.WindowsMessages.WM_NCPAINT:
                    break;
            }
        }

        /// <summary>
        /// LParam carries screen coordinates in its low and high words; PointToClient turns them
        /// into form coordinates. Edge and corner codes are returned only when _IsResize is set,
        /// within an 8-pixel band. Every other point gets code 2.
        /// </summary>
        private void WM_NCHITTEST(ref Message m)
        {
            int vLPARAM = m.LParam.ToInt32();
            Point vPoint = new Point(Win32.LOWORD(vLPARAM), Win32.HIWORD(vLPARAM));
            // For example, a point at screen (500,300) on a form whose client origin is at
            // (400,250) becomes (100,50).
            vPoint = PointToClient(vPoint);
            if (_IsResize)
            {
                // The codes are the standard HT values: 13/14/16/17 are the corners, 10 left, 11
                // right, 12 top, 15 bottom. On a 581-pixel-wide form, x = 575 falls in the right
                // band because 575 >= 581 - 8.
                if (vPoint.X <= 8)
                {
                    if (vPoint.Y <= 8)
                    {
                        m.Result = (IntPtr)13;
                    }
                    else if (vPoint.Y > base.Height - 8)
                    {
                        m.Result = (IntPtr)16;
                    }
                    else
                    {
                        m.Result = (IntPtr)10;
                    }
                }
                else if (vPoint.X >= base.Width - 8)
                {
                    if (vPoint.Y <= 8)
                    {
                        m.Result = (IntPtr)14;
                    }
                    else if (vPoint.Y >= base.Height - 8)
                    {
                        m.Result = (IntPtr)17;
                    }
                    else
                    {
                        m.Result = (IntPtr)11;
                    }
                }
                else if (vPoint.Y <= 8)
                {
                    m.Result = (IntPtr)12;
                }
                else if (vPoint.Y >= base.Height - 8)
                {
                    m.Result = (IntPtr)15;
                }
                else
                {
                    m.Result = (IntPtr)2;
                }
            }
            else
            {
                m.Result = (IntPtr)2;
            }
        }

        private void rdoNoSound_CheckedChanged(object sender, EventArgs e)
        {
            // Focus moves to Next so the radio button does not keep the focus rectangle.
            Next_Btn.Select();
            // No Sound disables the four audio boxes, but their selections stay and SetConfig
            // still copies them into ParamLists.
            if (rdoNoSound.Checked)
            {
                cbAudioEncoder.Enabled = false;
                cbAudioSamleRate.Enabled = false;
                cbAudioChannel.Enabled = false;
                cbAudioBitRate.Enabled = false;
            }
            else
            {
                cbAudioEncoder.Enabled = true;
                cbAudioSamleRate.Enabled = true;
                cbAudioChannel.Enabled = true;
                cbAudioBitRate.Enabled = true;
            }
        }

        private void rdoRecord_CheckedChanged(object sender, EventArgs e)
        {
            Next_Btn.Select();
        }

        private void cbVideoResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _loaded stays false during rebinding so that intermediate selections do not toggle
            // the custom size boxes.
            if (cbVideoResolution.SelectedValue != null && _loaded)
            {
                if (cbVideoResolution.SelectedValue.ToString() == "Custom")
                {
                    // Filling the boxes fires their TextChanged handlers, which write the same
                    // numbers back into ParamLists and into last_width and last_height.
                    txt_Resolution_x.Text = $"{ParamLists.VideoResolution_custom_w}";
                    txt_Resolution_y.Text = $"{ParamLists.VideoResolution_custom_h}";
                    lab_Resolution_.Visible = (txt_Resolution_x.Visible = (txt_Resolution_y.Visible = true));
                }
                else
                {
                    lab_Resolution_.Visible = (txt_Resolution_x.Visible = (txt_Resolution_y.Visible = false));
                }
            }
        }

        private void txt_Resolution_x_TextChanged(object sender, EventArgs e)
        {
            // The result starts as the last accepted width, so rejected text falls back to it. For
            // example, "12a" keeps the previous width, and "9999" with a maximum of 1920 becomes
            // 1920.
            int w = last_width;
            string strWidth = txt_Resolution_x.Text.Trim();
            if (!string.IsNullOrEmpty(strWidth) && isInt(strWidth))
            {
                int tmp_width = Convert.ToInt32(strWidth);
                if (tmp_width > ParamLists.maxResolution_w)
                {
                    w = ParamLists.maxResolution_w;
                }
                else if (tmp_width >= 0)
                {
                    w = tmp_width;
                }
            }
            // Whatever the box holds, it is rewritten with the accepted width, which is also
            // stored as the custom width. Empty text or any non-digit (including '-') reverts to
            // the last accepted value. Values above the maximum are clamped, and MaxLength 5 keeps
            // Convert.ToInt32 from overflowing. The minimum and the multiple-of-4 rule are not
            // enforced here; they are checked when Next is pressed.
            txt_Resolution_x.Text = $"{ParamLists.VideoResolution_custom_w = (last_width = w)}";
        }

        private void txt_Resolution_y_TextChanged(object sender, EventArgs e)
        {
            // The height starts as the last accepted height, so rejected text falls back to it.
            int h = last_height;
            string strHeight = txt_Resolution_y.Text.Trim();
            if (!string.IsNullOrEmpty(strHeight) && isInt(strHeight))
            {
                int tmp_height = Convert.ToInt32(strHeight);
                if (tmp_height > ParamLists.maxResolution_h)
                {
                    h = ParamLists.maxResolution_h;
                }
                else if (tmp_height >= 0)
                {
                    h = tmp_height;
                }
            }
            // Same rule as the width box: non-digits revert to the last height, values above the
            // maximum are clamped, and the result is written back and stored as the custom height.
            txt_Resolution_y.Text = $"{ParamLists.VideoResolution_custom_h = (last_height = h)}";
        }

        private bool isInt(string str)
        {
            // Only ASCII '0' to '9' pass, and an empty string returns true, so callers test for
            // emptiness first.
            foreach (char chr in str)
            {
                if (chr < '0' || chr > '9')
                {
                    return false;
                }
            }
            return true;
        }

        private void cbPictureSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Original" hides the size boxes. "Custom" refills them from the stored picture size
            // before showing them.
            if (cbPictureSize.Text == "Original")
            {
                txtPictureHeight.Visible = (txtPictureWidth.Visible = false);
                lblFu.Visible = false;
                return;
            }
            // The boxes show ParamLists.PicWidth and PicHeight, the size SetPictureConfig last
            // stored, not the SWF frame size that Option_Load put into Value.
            txtPictureWidth.Text = $"{ParamLists.PicWidth}";
            txtPictureHeight.Text = $"{ParamLists.PicHeight}";
            txtPictureHeight.Visible = (txtPictureWidth.Visible = true);
            lblFu.Visible = true;
        }

        private void txtPictureWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and Backspace pass; any other key is dropped.
            if (char.IsNumber(e.KeyChar) || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtPictureHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This is the width box's filter; char.IsNumber also lets through non-ASCII digits and
            // numeric characters such as '½'.
            if (char.IsNumber(e.KeyChar) || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void Open_Btn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Cancelling leaves the box and ParamLists.ConvertPath unchanged. A chosen folder is
            // written at once, so it stays even if the dialog is then left with Back or Exit.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtOutPutFile.Text = dialog.SelectedPath;
                ParamLists.ConvertPath = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// The profile icon and label that sit on the button are wired to this handler too, so a
        /// click anywhere on the button opens the list.
        /// </summary>
        private void SelectProfile_Btn_MouseClick(object sender, MouseEventArgs e)
        {
            // The current profile is captured on each click, so the handler rebinds only when the
            // selection actually changes.
            profileID_tmp = ParamLists.ProfileID;
            // The flag keeps the handler from being added again on every click.
            if (!isSelectProfile)
            {
                ParamLists.Profile.SelectedItemChanged += delegate (object obj, ProfileEventArgs arg)
               {
                   // A null arg.Info is ignored. Rebinding reads ParamLists.ProfileID, so the
                   // profile component must already have updated it when it raises the event.
                   if (arg.Info != null && ParamLists.ProfileID != profileID_tmp)
                   {
                       BindDataControl();
                   }
               };
                isSelectProfile = true;
            }
            // SelectProfile_Btn.Location is relative to the form's client area, so PointToScreen
            // turns it into the button's screen corner.
            Point point = PointToScreen(SelectProfile_Btn.Location);
            // The profile list opens above the button by offsetting its top by the list's height.
            ParamLists.Profile.Show(new Point(point.X, point.Y - ParamLists.Profile.ProfileBoxSize.Height), ParamLists.ProfileID);
        }

        /// <summary>
        /// The timer fires once, making the form opaque, and then stops itself.
        /// </summary>
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            base.Opacity = 1.0;
            // On a Forms timer, Stop and Enabled = false do the same thing, so either one alone
            // ends the ticks.
            timerOpacity.Stop();
            timerOpacity.Enabled = false;
        }

        private void Option_Load(object sender, EventArgs e)
        {
            // The limits are set before Value; a Value outside Minimum and Maximum throws.
            txtPictureWidth.Maximum = ParamLists.maxResolution_w_pic;
            txtPictureHeight.Maximum = ParamLists.maxResolution_h_pic;
            txtPictureWidth.Minimum = ParamLists.minResolution_w_pic;
            txtPictureHeight.Minimum = ParamLists.minResolution_h_pic;
            // The SWF frame size becomes the starting picture size, and ShowProfilePicture later
            // compares it with PicWidth and PicHeight to choose Original or Custom.
            txtPictureWidth.Value = Convert.ToInt32(ParamLists.swfInfo.FrameXmax);
            txtPictureHeight.Value = Convert.ToInt32(ParamLists.swfInfo.FrameYmax);
            // Binding runs last, so the size limits and values are already in place when
            // ShowProfilePicture and the SelectedIndexChanged handlers use them.
            BindDataControl();
        }

        /// <summary>
        /// This fills the dialog from the current profile. A null profile leaves every control as
        /// it was.
        /// </summary>
        private void BindDataControl()
        {
            // Both the first load and a profile change from the list reach this point, and each
            // reads the shared ParamLists.ProfileID.
            ProfileInfo profileInfo = ParamLists.Profile.GetProfileInfo(ParamLists.ProfileID);
            if (profileInfo == null)
            {
                return;
            }
            // When video is disabled, the whole video panel and the sound choice are locked, and
            // the custom size boxes are hidden.
            if (!ParamLists.isPicture && ParamLists.videodisable == 1)
            {
                gbVideoSettings.Enabled = false;
                rdoNoSound.Enabled = false;
                rdoRecord.Enabled = false;
                lab_Resolution_.Visible = (txt_Resolution_x.Visible = (txt_Resolution_y.Visible = false));
            }
            else
            {
                gbVideoSettings.Enabled = true;
                rdoNoSound.Enabled = true;
                rdoRecord.Enabled = true;
            }
            // The thumbnail is looked up by the profile's icon name and shown in ProfileMsg_Pic,
            // which sits on the profile button.
            Image img = ParamLists.Profile.GetThumbnails(profileInfo.IconName);
            ProfileMsg_Pic.Image = img;
            if (!ParamLists.isPicture)
            {
                // The label shows the display name followed by the extension, for example
                // "Phone(*.mp4)".
                ProfileMsg_Lable.Text = profileInfo.DisplayName + "(*." + profileInfo.ExtName + ")";
                gbAudioSetting.Visible = true;
                gbVideoSettings.Visible = true;
                gbImageSetting.Visible = false;
                // When audio_source is 0, No Sound is checked, which fires
                // rdoNoSound_CheckedChanged if the state changes and disables the audio boxes.
                rdoNoSound.Checked = ParamLists.audio_source == 0;
                rdoRecord.Checked = !(ParamLists.audio_source == 0);
                ShowProfileConfirmInfo(profileInfo);
            }
            else
            {
                // These selections are placeholders; ShowProfilePicture overwrites both.
                cbFrameRate.SelectedIndex = 0;
                cbPictureSize.SelectedIndex = 0;
                ProfileMsg_Lable.Text = profileInfo.Name;
                // In picture mode, Next is disabled when the profile has no name; video mode
                // relies on the empty-label check in Next_Btn_Click instead.
                Next_Btn.Enabled = !string.IsNullOrEmpty(ProfileMsg_Lable.Text);
                gbAudioSetting.Visible = false;
                gbVideoSettings.Visible = false;
                gbImageSetting.Visible = true;
                ShowProfilePicture(profileInfo);
            }
        }

        /// <summary>
        /// Only config items named in the switch are bound, and combo boxes the profile does not
        /// mention keep their earlier data source and selection.
        /// </summary>
        private void ShowProfileConfirmInfo(ProfileInfo profileInfo)
        {
            foreach (TagConfigItem item in profileInfo.CusConfigList)
            {
                ComboBox cb = null;
                string value = null;
                switch (item.name)
                {
                    case "s":
                        cb = cbVideoResolution;
                        value = ParamLists.VideoResolution;
                        break;
                    case "vcodec":
                        {
                            ComboBox comboBox = cbVideoEncoder;
                            comboBox.ValueMember = "StrValue";
                            comboBox.DisplayMember = "StrName";
                            // Binding a non-empty list selects its first item, so the encoder box
                            // is not left empty even before the index is applied.
                            comboBox.DataSource = item.ListItems;
                            // The encoder is restored by index, not by value, because SetConfig
                            // saves VideoEncoderIndex alongside the encoder string. An index past
                            // this profile's list, saved for another profile, selects the first.
                            comboBox.SelectedIndex = ParamLists.VideoEncoderIndex < item.ListItems.Count ? ParamLists.VideoEncoderIndex : 0;
                            break;
                        }
                    case "r":
                        cb = cbVideoFrameRate;
                        // A stored frame rate that the profile does not list falls back to "0".
                        value = ((item.ListItems.Find((TListItem res) => res.StrValue == ParamLists.VideoFrameRate) != null) ? ParamLists.VideoFrameRate : "0");
                        break;
                    case "b":
                        cb = cbVideoBitRate;
                        value = ParamLists.VideoBitRate;
                        break;
                    case "acodec":
                        cb = cbAudioEncoder;
                        value = ParamLists.AudioEncoder;
                        break;
                    case "ab":
                        cb = cbAudioBitRate;
                        value = ParamLists.AudioBitRate;
                        break;
                    case "ar":
                        cb = cbAudioSamleRate;
                        value = ParamLists.AudioSampleRate;
                        break;
                    case "ac":
                        cb = cbAudioChannel;
                        value = ParamLists.AudioChannel;
                        break;
                }
                if (cb == null)
                {
                    continue;
                }
                try
                {
                    // _loaded stays false while the data source is swapped, so
                    // cbVideoResolution_SelectedIndexChanged ignores the selections that rebinding
                    // fires. It is set back to true before the stored value is applied, so
                    // choosing "Custom" shows the custom size boxes.
                    _loaded = false;
                    ComboBox comboBox2 = cb;
                    comboBox2.ValueMember = "StrValue";
                    comboBox2.DisplayMember = "StrName";
                    comboBox2.DataSource = item.ListItems;
                    // Clearing the selection first means a stored value that matches no item
                    // is seen, and the list's first entry is chosen instead of an empty box,
                    // which SetConfig could not read.
                    comboBox2.SelectedIndex = -1;
                    _loaded = true;
                    cb.SelectedValue = value;
                    if (cb.SelectedIndex < 0)
                    {
                        cb.SelectedIndex = 0;
                    }
                    continue;
                }
                catch (Exception ex)
                {
                    // An exception while binding one box is dropped, and the loop moves on with
                    // that box left in whatever state the failure produced.
                    _ = ex.Message;
                    continue;
                }
            }
        }

        private void ShowProfilePicture(ProfileInfo profileInfo)
        {
            // PicFrameRate holds the rate times 1000, and integer division drops the fraction. For
            // example, "24000" becomes "24" and "23976" becomes "23". A result that is not in the
            // profile's list falls back to "0".
            string frameRate = $"{Convert.ToInt32(ParamLists.PicFrameRate) / 1000}";
            // Find returns null when the profile has no "r" item, and the DataSource assignment
            // below then fails.
            TagConfigItem tagConfigItem = profileInfo.CusConfigList.Find((TagConfigItem item) => item.name == "r");
            ComboBox comboBox = cbFrameRate;
            comboBox.ValueMember = "StrValue";
            comboBox.DisplayMember = "StrName";
            comboBox.DataSource = tagConfigItem.ListItems;
            if (tagConfigItem.ListItems.Find((TListItem item) => item.StrValue == frameRate) == null)
            {
                cbFrameRate.SelectedValue = "0";
            }
            else
            {
                cbFrameRate.SelectedValue = frameRate;
            }
            // "Original" is chosen only when the stored size equals the SWF frame size exactly;
            // any difference selects "Custom".
            if (Convert.ToInt32(ParamLists.swfInfo.FrameXmax) == ParamLists.PicWidth && Convert.ToInt32(ParamLists.swfInfo.FrameYmax) == ParamLists.PicHeight)
            {
                // BindDataControl already set index 0, so choosing Original here fires no change
                // event; the size boxes were hidden when that earlier assignment fired.
                cbPictureSize.SelectedIndex = 0;
            }
            else
            {
                // Moving to index 1 fires cbPictureSize_SelectedIndexChanged, which fills the size
                // boxes from PicWidth and PicHeight and shows them.
                cbPictureSize.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The designer container owns timerOpacity and contextMenuStrip_Profile, and the child
        /// controls are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the video and audio panels sit side by side, and the image panel
        /// covers the same area and starts hidden until BindDataControl switches panels. Handlers
        /// are wired for the buttons, radio buttons, resolution boxes and picture-size box.
        /// cbVideoResolution starts disabled and both sound radio buttons start hidden, and the
        /// code in this class never changes either setting.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Option));
            Style_Label = new LORMETOLabel();
            txtOutPutFile = new TextBox();
            OutPut_Label = new LORMETOLabel();
            OutPutForMatSet_Label = new LORMETOLabel();
            gbAudioSetting = new Panel();
            lab_title_audio = new LORMETOLabel();
            pic_title_audio = new PictureBox();
            AudioEncoder_Label = new LORMETOLabel();
            AudioBitRate_Label = new LORMETOLabel();
            AudioSampleRate_Label = new LORMETOLabel();
            AudioChanner_Label = new LORMETOLabel();
            cbAudioBitRate = new ComboBox();
            cbAudioSamleRate = new ComboBox();
            rdoRecord = new NewRadioButton();
            rdoNoSound = new NewRadioButton();
            cbAudioEncoder = new ComboBox();
            cbAudioChannel = new ComboBox();
            gbVideoSettings = new Panel();
            lab_title_video = new LORMETOLabel();
            pic_title_video = new PictureBox();
            lab_Resolution_ = new LORMETOLabel();
            txt_Resolution_y = new TextBox();
            txt_Resolution_x = new TextBox();
            cbVideoEncoder = new ComboBox();
            VideoEncoder_Label = new LORMETOLabel();
            cbVideoBitRate = new ComboBox();
            VideoBitRate_Label = new LORMETOLabel();
            cbVideoResolution = new ComboBox();
            Resolution_Label = new LORMETOLabel();
            cbVideoFrameRate = new ComboBox();
            VideoFrameRate_Label = new LORMETOLabel();
            lab_title = new LORMETOLabel();
            ProfileMsg_Lable = new LORMETOLabel();
            timerOpacity = new Timer(components);
            contextMenuStrip_Profile = new ContextMenuStrip(components);
            gbImageSetting = new Panel();
            lab_title_image = new LORMETOLabel();
            pic_title_image = new PictureBox();
            txtPictureHeight = new NumericUpDown();
            txtPictureWidth = new NumericUpDown();
            lblFu = new LORMETOLabel();
            cbFrameRate = new ComboBox();
            cbPictureSize = new ComboBox();
            lbFrameRate = new LORMETOLabel();
            lbPictureSize = new LORMETOLabel();
            ProfileMsg_Pic = new PictureBox();
            Next_Btn = new ImageButton();
            Back_Btn = new ImageButton();
            Open_Btn = new ImageButton();
            SelectProfile_Btn = new ImageButton();
            Exit_Btn = new ButtonControl();
            Min_Btn = new ButtonControl();
            btn_default = new ImageButton();
            gbAudioSetting.SuspendLayout();
            ((ISupportInitialize)pic_title_audio).BeginInit();
            gbVideoSettings.SuspendLayout();
            ((ISupportInitialize)pic_title_video).BeginInit();
            gbImageSetting.SuspendLayout();
            ((ISupportInitialize)pic_title_image).BeginInit();
            ((ISupportInitialize)txtPictureHeight).BeginInit();
            ((ISupportInitialize)txtPictureWidth).BeginInit();
            ((ISupportInitialize)ProfileMsg_Pic).BeginInit();
            ((ISupportInitialize)Next_Btn).BeginInit();
            ((ISupportInitialize)Back_Btn).BeginInit();
            ((ISupportInitialize)Open_Btn).BeginInit();
            ((ISupportInitialize)SelectProfile_Btn).BeginInit();
            ((ISupportInitialize)btn_default).BeginInit();
            SuspendLayout();
            Style_Label.BackColor = Color.Transparent;
            Style_Label.Location = new Point(3, 50);
            Style_Label.Name = "Style_Label";
            Style_Label.Size = new Size(91, 13);
            Style_Label.TabIndex = 11;
            Style_Label.Text = "Output Format:";
            txtOutPutFile.BackColor = Color.White;
            txtOutPutFile.Location = new Point(74, 84);
            txtOutPutFile.Name = "txtOutPutFile";
            txtOutPutFile.ReadOnly = true;
            txtOutPutFile.Size = new Size(424, 21);
            txtOutPutFile.TabIndex = 14;
            OutPut_Label.BackColor = Color.Transparent;
            OutPut_Label.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            OutPut_Label.Location = new Point(15, 87);
            OutPut_Label.Name = "OutPut_Label";
            OutPut_Label.Size = new Size(79, 13);
            OutPut_Label.TabIndex = 13;
            OutPut_Label.Text = "Output Path:";
            OutPutForMatSet_Label.BackColor = Color.Transparent;
            OutPutForMatSet_Label.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            OutPutForMatSet_Label.Location = new Point(15, 162);
            OutPutForMatSet_Label.Name = "OutPutForMatSet_Label";
            OutPutForMatSet_Label.Size = new Size(141, 13);
            OutPutForMatSet_Label.TabIndex = 13;
            OutPutForMatSet_Label.Text = "Output format setting:";
            gbAudioSetting.BackColor = Color.Transparent;
            gbAudioSetting.Controls.Add(lab_title_audio);
            gbAudioSetting.Controls.Add(pic_title_audio);
            gbAudioSetting.Controls.Add(AudioEncoder_Label);
            gbAudioSetting.Controls.Add(AudioBitRate_Label);
            gbAudioSetting.Controls.Add(AudioSampleRate_Label);
            gbAudioSetting.Controls.Add(AudioChanner_Label);
            gbAudioSetting.Controls.Add(cbAudioBitRate);
            gbAudioSetting.Controls.Add(cbAudioSamleRate);
            gbAudioSetting.Controls.Add(rdoRecord);
            gbAudioSetting.Controls.Add(rdoNoSound);
            gbAudioSetting.Controls.Add(cbAudioEncoder);
            gbAudioSetting.Controls.Add(cbAudioChannel);
            gbAudioSetting.Location = new Point(308, 184);
            gbAudioSetting.Name = "gbAudioSetting";
            gbAudioSetting.Size = new Size(258, 235);
            gbAudioSetting.TabIndex = 18;
            gbAudioSetting.Text = "Audio Settings";
            lab_title_audio.Location = new Point(185, 25);
            lab_title_audio.Name = "lab_title_audio";
            lab_title_audio.Size = new Size(97, 13);
            lab_title_audio.TabIndex = 33;
            lab_title_audio.Text = "lab_title_audio";
            pic_title_audio.Location = new Point(137, 20);
            pic_title_audio.Name = "pic_title_audio";
            pic_title_audio.Size = new Size(30, 17);
            pic_title_audio.TabIndex = 32;
            pic_title_audio.TabStop = false;
            AudioEncoder_Label.BackColor = Color.Transparent;
            AudioEncoder_Label.Location = new Point(28, 77);
            AudioEncoder_Label.Name = "AudioEncoder_Label";
            AudioEncoder_Label.Size = new Size(54, 13);
            AudioEncoder_Label.TabIndex = 2;
            AudioEncoder_Label.Text = "Encoder:";
            AudioBitRate_Label.BackColor = Color.Transparent;
            AudioBitRate_Label.Location = new Point(21, 189);
            AudioBitRate_Label.Name = "AudioBitRate_Label";
            AudioBitRate_Label.Size = new Size(60, 13);
            AudioBitRate_Label.TabIndex = 4;
            AudioBitRate_Label.Text = "Bit Rate:";
            AudioSampleRate_Label.BackColor = Color.Transparent;
            AudioSampleRate_Label.Location = new Point(4, 113);
            AudioSampleRate_Label.Name = "AudioSampleRate_Label";
            AudioSampleRate_Label.Size = new Size(79, 13);
            AudioSampleRate_Label.TabIndex = 4;
            AudioSampleRate_Label.Text = "Sample Rate:";
            AudioChanner_Label.BackColor = Color.Transparent;
            AudioChanner_Label.Location = new Point(28, 150);
            AudioChanner_Label.Name = "AudioChanner_Label";
            AudioChanner_Label.Size = new Size(54, 13);
            AudioChanner_Label.TabIndex = 4;
            AudioChanner_Label.Text = "Channel:";
            cbAudioBitRate.BackColor = Color.White;
            cbAudioBitRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAudioBitRate.FormattingEnabled = true;
            cbAudioBitRate.Location = new Point(93, 186);
            cbAudioBitRate.Name = "cbAudioBitRate";
            cbAudioBitRate.Size = new Size(128, 20);
            cbAudioBitRate.TabIndex = 31;
            cbAudioSamleRate.BackColor = Color.White;
            cbAudioSamleRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAudioSamleRate.FormattingEnabled = true;
            cbAudioSamleRate.Location = new Point(93, 110);
            cbAudioSamleRate.Name = "cbAudioSamleRate";
            cbAudioSamleRate.Size = new Size(128, 20);
            cbAudioSamleRate.TabIndex = 27;
            rdoRecord.AutoSize = true;
            rdoRecord.Checked = true;
            rdoRecord.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            rdoRecord.Location = new Point(30, 46);
            rdoRecord.Name = "rdoRecord";
            rdoRecord.NoBtnDisabled = null;
            rdoRecord.NoBtnMouseDown = null;
            rdoRecord.NoBtnMouseOn = null;
            rdoRecord.NoBtnNormal = null;
            rdoRecord.Size = new Size(191, 16);
            rdoRecord.TabIndex = 0;
            rdoRecord.TabStop = true;
            rdoRecord.Text = "Record from current SWF file";
            rdoRecord.UseVisualStyleBackColor = true;
            rdoRecord.Visible = false;
            rdoRecord.YesBtnDisabled = null;
            rdoRecord.YesBtnMouseDown = null;
            rdoRecord.YesBtnMouseOn = null;
            rdoRecord.YesBtnNormal = null;
            rdoRecord.CheckedChanged += new EventHandler(rdoRecord_CheckedChanged);
            rdoNoSound.AutoSize = true;
            rdoNoSound.Location = new Point(30, 19);
            rdoNoSound.Name = "rdoNoSound";
            rdoNoSound.NoBtnDisabled = null;
            rdoNoSound.NoBtnMouseDown = null;
            rdoNoSound.NoBtnMouseOn = null;
            rdoNoSound.NoBtnNormal = null;
            rdoNoSound.Size = new Size(71, 16);
            rdoNoSound.TabIndex = 0;
            rdoNoSound.TabStop = true;
            rdoNoSound.Text = "No Sound";
            rdoNoSound.UseVisualStyleBackColor = true;
            rdoNoSound.Visible = false;
            rdoNoSound.YesBtnDisabled = null;
            rdoNoSound.YesBtnMouseDown = null;
            rdoNoSound.YesBtnMouseOn = null;
            rdoNoSound.YesBtnNormal = null;
            rdoNoSound.CheckedChanged += new EventHandler(rdoNoSound_CheckedChanged);
            cbAudioEncoder.BackColor = Color.White;
            cbAudioEncoder.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAudioEncoder.FormattingEnabled = true;
            cbAudioEncoder.Location = new Point(93, 74);
            cbAudioEncoder.Name = "cbAudioEncoder";
            cbAudioEncoder.Size = new Size(128, 20);
            cbAudioEncoder.TabIndex = 25;
            cbAudioChannel.BackColor = Color.White;
            cbAudioChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAudioChannel.FormattingEnabled = true;
            cbAudioChannel.Location = new Point(93, 147);
            cbAudioChannel.Name = "cbAudioChannel";
            cbAudioChannel.Size = new Size(128, 20);
            cbAudioChannel.TabIndex = 29;
            gbVideoSettings.BackColor = Color.Transparent;
            gbVideoSettings.Controls.Add(lab_title_video);
            gbVideoSettings.Controls.Add(pic_title_video);
            gbVideoSettings.Controls.Add(lab_Resolution_);
            gbVideoSettings.Controls.Add(txt_Resolution_y);
            gbVideoSettings.Controls.Add(txt_Resolution_x);
            gbVideoSettings.Controls.Add(cbVideoEncoder);
            gbVideoSettings.Controls.Add(VideoEncoder_Label);
            gbVideoSettings.Controls.Add(cbVideoBitRate);
            gbVideoSettings.Controls.Add(VideoBitRate_Label);
            gbVideoSettings.Controls.Add(cbVideoResolution);
            gbVideoSettings.Controls.Add(Resolution_Label);
            gbVideoSettings.Controls.Add(cbVideoFrameRate);
            gbVideoSettings.Controls.Add(VideoFrameRate_Label);
            gbVideoSettings.Location = new Point(17, 184);
            gbVideoSettings.Name = "gbVideoSettings";
            gbVideoSettings.Size = new Size(265, 235);
            gbVideoSettings.TabIndex = 19;
            gbVideoSettings.Text = "Video Settings";
            lab_title_video.Location = new Point(65, 18);
            lab_title_video.Name = "lab_title_video";
            lab_title_video.Size = new Size(97, 13);
            lab_title_video.TabIndex = 27;
            lab_title_video.Text = "lab_title_video";
            pic_title_video.Location = new Point(12, 22);
            pic_title_video.Name = "pic_title_video";
            pic_title_video.Size = new Size(38, 14);
            pic_title_video.TabIndex = 26;
            pic_title_video.TabStop = false;
            lab_Resolution_.Location = new Point(157, 192);
            lab_Resolution_.Name = "lab_Resolution_";
            lab_Resolution_.Size = new Size(11, 13);
            lab_Resolution_.TabIndex = 25;
            lab_Resolution_.Text = "x";
            txt_Resolution_y.Location = new Point(169, 189);
            txt_Resolution_y.MaxLength = 5;
            txt_Resolution_y.Name = "txt_Resolution_y";
            txt_Resolution_y.Size = new Size(56, 21);
            txt_Resolution_y.TabIndex = 25;
            txt_Resolution_y.TextChanged += new EventHandler(txt_Resolution_y_TextChanged);
            txt_Resolution_x.Location = new Point(97, 189);
            txt_Resolution_x.MaxLength = 5;
            txt_Resolution_x.Name = "txt_Resolution_x";
            txt_Resolution_x.Size = new Size(56, 21);
            txt_Resolution_x.TabIndex = 24;
            txt_Resolution_x.TextChanged += new EventHandler(txt_Resolution_x_TextChanged);
            cbVideoEncoder.BackColor = Color.White;
            cbVideoEncoder.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoEncoder.FormattingEnabled = true;
            cbVideoEncoder.Location = new Point(97, 45);
            cbVideoEncoder.Name = "cbVideoEncoder";
            cbVideoEncoder.Size = new Size(128, 20);
            cbVideoEncoder.TabIndex = 17;
            VideoEncoder_Label.BackColor = Color.Transparent;
            VideoEncoder_Label.Location = new Point(28, 48);
            VideoEncoder_Label.Name = "VideoEncoder_Label";
            VideoEncoder_Label.Size = new Size(54, 13);
            VideoEncoder_Label.TabIndex = 2;
            VideoEncoder_Label.Text = "Encoder:";
            cbVideoBitRate.BackColor = Color.White;
            cbVideoBitRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoBitRate.FormattingEnabled = true;
            cbVideoBitRate.Location = new Point(97, 81);
            cbVideoBitRate.Name = "cbVideoBitRate";
            cbVideoBitRate.Size = new Size(128, 20);
            cbVideoBitRate.TabIndex = 23;
            VideoBitRate_Label.BackColor = Color.Transparent;
            VideoBitRate_Label.Location = new Point(22, 84);
            VideoBitRate_Label.Name = "VideoBitRate_Label";
            VideoBitRate_Label.Size = new Size(60, 13);
            VideoBitRate_Label.TabIndex = 0;
            VideoBitRate_Label.Text = "Bit Rate:";
            cbVideoResolution.BackColor = Color.White;
            cbVideoResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoResolution.Enabled = false;
            cbVideoResolution.FormattingEnabled = true;
            cbVideoResolution.Location = new Point(97, 153);
            cbVideoResolution.Name = "cbVideoResolution";
            cbVideoResolution.Size = new Size(128, 20);
            cbVideoResolution.TabIndex = 19;
            cbVideoResolution.SelectedIndexChanged += new EventHandler(cbVideoResolution_SelectedIndexChanged);
            Resolution_Label.BackColor = Color.Transparent;
            Resolution_Label.Location = new Point(10, 156);
            Resolution_Label.Name = "Resolution_Label";
            Resolution_Label.Size = new Size(73, 13);
            Resolution_Label.TabIndex = 0;
            Resolution_Label.Text = "Resolution:";
            cbVideoFrameRate.BackColor = Color.White;
            cbVideoFrameRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVideoFrameRate.FormattingEnabled = true;
            cbVideoFrameRate.Location = new Point(97, 117);
            cbVideoFrameRate.Name = "cbVideoFrameRate";
            cbVideoFrameRate.Size = new Size(128, 20);
            cbVideoFrameRate.TabIndex = 21;
            VideoFrameRate_Label.BackColor = Color.Transparent;
            VideoFrameRate_Label.Location = new Point(10, 120);
            VideoFrameRate_Label.Name = "VideoFrameRate_Label";
            VideoFrameRate_Label.Size = new Size(73, 13);
            VideoFrameRate_Label.TabIndex = 0;
            VideoFrameRate_Label.Text = "Frame Rate:";
            lab_title.BackColor = Color.Transparent;
            lab_title.Location = new Point(8, 5);
            lab_title.Name = "lab_title";
            lab_title.Size = new Size(60, 13);
            lab_title.TabIndex = 38;
            lab_title.Text = "lab_title";
            ProfileMsg_Lable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ProfileMsg_Lable.BackColor = Color.Transparent;
            ProfileMsg_Lable.Location = new Point(244, 5);
            ProfileMsg_Lable.Name = "ProfileMsg_Lable";
            ProfileMsg_Lable.Size = new Size(187, 23);
            ProfileMsg_Lable.TabIndex = 1;
            ProfileMsg_Lable.TextAlign = ContentAlignment.MiddleLeft;
            ProfileMsg_Lable.MouseClick += new MouseEventHandler(SelectProfile_Btn_MouseClick);
            timerOpacity.Interval = 1;
            timerOpacity.Tick += new EventHandler(timerOpacity_Tick);
            contextMenuStrip_Profile.Name = "contextMenuStrip_Profile";
            contextMenuStrip_Profile.Size = new Size(61, 4);
            gbImageSetting.BackColor = Color.Transparent;
            gbImageSetting.Controls.Add(lab_title_image);
            gbImageSetting.Controls.Add(pic_title_image);
            gbImageSetting.Controls.Add(txtPictureHeight);
            gbImageSetting.Controls.Add(txtPictureWidth);
            gbImageSetting.Controls.Add(lblFu);
            gbImageSetting.Controls.Add(cbFrameRate);
            gbImageSetting.Controls.Add(cbPictureSize);
            gbImageSetting.Controls.Add(lbFrameRate);
            gbImageSetting.Controls.Add(lbPictureSize);
            gbImageSetting.Location = new Point(20, 177);
            gbImageSetting.Name = "gbImageSetting";
            gbImageSetting.Size = new Size(568, 239);
            gbImageSetting.TabIndex = 46;
            gbImageSetting.Text = "Image Settings";
            gbImageSetting.Visible = false;
            lab_title_image.Location = new Point(75, 21);
            lab_title_image.Name = "lab_title_image";
            lab_title_image.Size = new Size(97, 13);
            lab_title_image.TabIndex = 6;
            lab_title_image.Text = "lab_title_image";
            pic_title_image.Location = new Point(21, 20);
            pic_title_image.Name = "pic_title_image";
            pic_title_image.Size = new Size(33, 15);
            pic_title_image.TabIndex = 5;
            pic_title_image.TabStop = false;
            txtPictureHeight.Location = new Point(268, 178);
            txtPictureHeight.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            txtPictureHeight.Name = "txtPictureHeight";
            txtPictureHeight.Size = new Size(67, 21);
            txtPictureHeight.TabIndex = 4;
            txtPictureHeight.Value = new decimal(new int[] { 16, 0, 0, 0 });
            txtPictureHeight.KeyPress += new KeyPressEventHandler(txtPictureHeight_KeyPress);
            txtPictureWidth.Location = new Point(172, 178);
            txtPictureWidth.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            txtPictureWidth.Name = "txtPictureWidth";
            txtPictureWidth.Size = new Size(67, 21);
            txtPictureWidth.TabIndex = 4;
            txtPictureWidth.Value = new decimal(new int[] { 16, 0, 0, 0 });
            txtPictureWidth.KeyPress += new KeyPressEventHandler(txtPictureWidth_KeyPress);
            lblFu.Location = new Point(245, 183);
            lblFu.Name = "lblFu";
            lblFu.Size = new Size(17, 13);
            lblFu.TabIndex = 3;
            lblFu.Text = "×";
            lblFu.Visible = false;
            cbFrameRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFrameRate.FormattingEnabled = true;
            cbFrameRate.Items.AddRange(new object[] { "1 fps", "3 fps", "5 fps", "8 fps", "10 fps", "12 fps", "15 fps", "20 fps", "24 fps", "25 fps", "30 fps" });
            cbFrameRate.Location = new Point(175, 89);
            cbFrameRate.Name = "cbFrameRate";
            cbFrameRate.Size = new Size(121, 20);
            cbFrameRate.TabIndex = 1;
            cbPictureSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPictureSize.FormattingEnabled = true;
            cbPictureSize.Items.AddRange(new object[] { "Original", "Custom" });
            cbPictureSize.Location = new Point(175, 140);
            cbPictureSize.Name = "cbPictureSize";
            cbPictureSize.Size = new Size(121, 20);
            cbPictureSize.TabIndex = 1;
            cbPictureSize.SelectedIndexChanged += new EventHandler(cbPictureSize_SelectedIndexChanged);
            lbFrameRate.BackColor = Color.Transparent;
            lbFrameRate.Location = new Point(84, 92);
            lbFrameRate.Name = "lbFrameRate";
            lbFrameRate.Size = new Size(73, 13);
            lbFrameRate.TabIndex = 0;
            lbFrameRate.Text = "Frame Rate:";
            lbPictureSize.BackColor = Color.Transparent;
            lbPictureSize.Location = new Point(74, 145);
            lbPictureSize.Name = "lbPictureSize";
            lbPictureSize.Size = new Size(85, 13);
            lbPictureSize.TabIndex = 0;
            lbPictureSize.Text = "Picture Size:";
            ProfileMsg_Pic.BackColor = Color.Transparent;
            ProfileMsg_Pic.Location = new Point(73, 1);
            ProfileMsg_Pic.Name = "ProfileMsg_Pic";
            ProfileMsg_Pic.Size = new Size(25, 27);
            ProfileMsg_Pic.SizeMode = PictureBoxSizeMode.AutoSize;
            ProfileMsg_Pic.TabIndex = 0;
            ProfileMsg_Pic.TabStop = false;
            ProfileMsg_Pic.MouseClick += new MouseEventHandler(SelectProfile_Btn_MouseClick);
            Next_Btn.ButtonIcon = null;
            Next_Btn.ButtonState = null;
            Next_Btn.DialogResult = DialogResult.None;
            Next_Btn.DisabledImage = null;
            Next_Btn.DownImage = null;
            Next_Btn.ForeColor = Color.Black;
            Next_Btn.HoverImage = null;
            Next_Btn.Location = new Point(492, 438);
            Next_Btn.Name = "Next_Btn";
            Next_Btn.NormalImage = null;
            Next_Btn.ShowIcon = false;
            Next_Btn.Size = new Size(66, 25);
            Next_Btn.TabIndex = 45;
            Next_Btn.TabStop = false;
            Next_Btn.Text = "Next";
            Next_Btn.UpImage = null;
            Next_Btn.Click += new EventHandler(Next_Btn_Click);
            Back_Btn.ButtonIcon = null;
            Back_Btn.ButtonState = null;
            Back_Btn.DialogResult = DialogResult.None;
            Back_Btn.DisabledImage = null;
            Back_Btn.DownImage = null;
            Back_Btn.ForeColor = Color.Black;
            Back_Btn.HoverImage = null;
            Back_Btn.Location = new Point(413, 438);
            Back_Btn.Name = "Back_Btn";
            Back_Btn.NormalImage = null;
            Back_Btn.ShowIcon = false;
            Back_Btn.Size = new Size(66, 25);
            Back_Btn.TabIndex = 45;
            Back_Btn.TabStop = false;
            Back_Btn.Text = "Back";
            Back_Btn.UpImage = null;
            Back_Btn.Click += new EventHandler(Back_Btn_Click);
            Open_Btn.ButtonIcon = null;
            Open_Btn.ButtonState = null;
            Open_Btn.DialogResult = DialogResult.None;
            Open_Btn.DisabledImage = null;
            Open_Btn.DownImage = null;
            Open_Btn.HoverImage = null;
            Open_Btn.Location = new Point(504, 83);
            Open_Btn.Name = "Open_Btn";
            Open_Btn.NormalImage = null;
            Open_Btn.ShowIcon = false;
            Open_Btn.Size = new Size(54, 27);
            Open_Btn.TabIndex = 44;
            Open_Btn.TabStop = false;
            Open_Btn.UpImage = null;
            Open_Btn.Click += new EventHandler(Open_Btn_Click);
            SelectProfile_Btn.BackColor = Color.Transparent;
            SelectProfile_Btn.ButtonIcon = null;
            SelectProfile_Btn.ButtonState = null;
            SelectProfile_Btn.DialogResult = DialogResult.None;
            SelectProfile_Btn.DisabledImage = Properties.Resources.OptionBtn_04;
            SelectProfile_Btn.DownImage = Properties.Resources.OptionBtn_03;
            SelectProfile_Btn.HoverImage = Properties.Resources.OptionBtn_02;
            SelectProfile_Btn.Location = new Point(81, 12);
            SelectProfile_Btn.Name = "SelectProfile_Btn";
            SelectProfile_Btn.NormalImage = Properties.Resources.OptionBtn_01;
            SelectProfile_Btn.ShowIcon = false;
            SelectProfile_Btn.Size = new Size(405, 64);
            SelectProfile_Btn.SizeMode = PictureBoxSizeMode.AutoSize;
            SelectProfile_Btn.TabIndex = 44;
            SelectProfile_Btn.TabStop = false;
            SelectProfile_Btn.UpImage = Properties.Resources.OptionBtn_01;
            SelectProfile_Btn.MouseClick += new MouseEventHandler(SelectProfile_Btn_MouseClick);
            Exit_Btn.BackColor = Color.Transparent;
            Exit_Btn.ButtonState = "Normal";
            Exit_Btn.Caption = "";
            Exit_Btn.LabHint = false;
            Exit_Btn.Location = new Point(529, 12);
            Exit_Btn.MouDisabled = null;
            Exit_Btn.MouDisabledChange = null;
            Exit_Btn.MouMouseDown = null;
            Exit_Btn.MouMouseDownChange = null;
            Exit_Btn.MouMouseOn = null;
            Exit_Btn.MouMouseOnChange = null;
            Exit_Btn.MouNormal = null;
            Exit_Btn.MouNormalChange = null;
            Exit_Btn.Name = "Exit_Btn";
            Exit_Btn.Size = new Size(33, 25);
            Exit_Btn.TabIndex = 36;
            Exit_Btn.Click += new EventHandler(Exit_Btn_Click);
            Min_Btn.BackColor = Color.Transparent;
            Min_Btn.ButtonState = "Normal";
            Min_Btn.Caption = "";
            Min_Btn.LabHint = false;
            Min_Btn.Location = new Point(492, 12);
            Min_Btn.MouDisabled = null;
            Min_Btn.MouDisabledChange = null;
            Min_Btn.MouMouseDown = null;
            Min_Btn.MouMouseDownChange = null;
            Min_Btn.MouMouseOn = null;
            Min_Btn.MouMouseOnChange = null;
            Min_Btn.MouNormal = null;
            Min_Btn.MouNormalChange = null;
            Min_Btn.Name = "Min_Btn";
            Min_Btn.Size = new Size(31, 25);
            Min_Btn.TabIndex = 37;
            Min_Btn.Click += new EventHandler(Min_Btn_Click);
            btn_default.ButtonIcon = null;
            btn_default.ButtonState = null;
            btn_default.DialogResult = DialogResult.None;
            btn_default.DisabledImage = null;
            btn_default.DownImage = null;
            btn_default.ForeColor = Color.Black;
            btn_default.HoverImage = null;
            btn_default.Location = new Point(17, 425);
            btn_default.Name = "btn_default";
            btn_default.NormalImage = null;
            btn_default.ShowIcon = false;
            btn_default.Size = new Size(93, 25);
            btn_default.TabIndex = 47;
            btn_default.TabStop = false;
            btn_default.Text = "btn_default";
            btn_default.UpImage = null;
            btn_default.Click += new EventHandler(btn_default_Click);
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Control;
            ClientSize = new Size(581, 461);
            Controls.Add(btn_default);
            Controls.Add(ProfileMsg_Pic);
            Controls.Add(Next_Btn);
            Controls.Add(ProfileMsg_Lable);
            Controls.Add(Back_Btn);
            Controls.Add(Open_Btn);
            Controls.Add(gbVideoSettings);
            Controls.Add(Exit_Btn);
            Controls.Add(Min_Btn);
            Controls.Add(lab_title);
            Controls.Add(gbAudioSetting);
            Controls.Add(SelectProfile_Btn);
            Controls.Add(txtOutPutFile);
            Controls.Add(OutPutForMatSet_Label);
            Controls.Add(OutPut_Label);
            Controls.Add(Style_Label);
            Controls.Add(gbImageSetting);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Option";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Option";
            Load += new EventHandler(Option_Load);
            gbAudioSetting.ResumeLayout(false);
            gbAudioSetting.PerformLayout();
            ((ISupportInitialize)pic_title_audio).EndInit();
            gbVideoSettings.ResumeLayout(false);
            gbVideoSettings.PerformLayout();
            ((ISupportInitialize)pic_title_video).EndInit();
            gbImageSetting.ResumeLayout(false);
            ((ISupportInitialize)pic_title_image).EndInit();
            ((ISupportInitialize)txtPictureHeight).EndInit();
            ((ISupportInitialize)txtPictureWidth).EndInit();
            ((ISupportInitialize)ProfileMsg_Pic).EndInit();
            ((ISupportInitialize)Next_Btn).EndInit();
            ((ISupportInitialize)Back_Btn).EndInit();
            ((ISupportInitialize)Open_Btn).EndInit();
            ((ISupportInitialize)SelectProfile_Btn).EndInit();
            ((ISupportInitialize)btn_default).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
