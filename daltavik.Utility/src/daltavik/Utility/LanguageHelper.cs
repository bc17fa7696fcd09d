/*
 * Gives WinForms forms a skin and translated captions, keyed by the form's Name. SetRangFrm asks
 * GetFrmSize for the size, shape flag and bitmap, read from skins\default\<FormName>.xml and .png
 * under the startup folder and cropped by KiCut. It then resizes and centres the form, hooks
 * OnPaint to draw the bitmap, and clips the window to a polygon with stepped corners. ChangeLang
 * loads Lang\<name>.lan into a StringList and sets the Text of each control whose
 * "<Form>.<Control>.Caption" key has a value. getControlInfo returns a control's Name from a
 * type-name string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using daltavik.Controls;

namespace daltavik.Utility
{
    /// <summary>
    /// Skin and language helper for forms. One instance keeps the last applied skin bitmap in
    /// TempBmp, so the OnPaint handler it attaches draws whatever bitmap this instance applied most
    /// recently.
    /// </summary>
    public class LanguageHelper
    {
        public Bitmap TempBmp;

        public LanguageHelper()
        {
        }
        /// <summary>
        /// 页面设置设到全局里面
        /// </summary>
        /// <param name="sender"></param>
        public void SetRangFrm(Form sender)
        {
            // The form's Name selects the skin files, so a renamed form silently loses its skin.
            bool isRang;
            int iWidth;
            int iHeight;
            Bitmap skin;
            //确定窗体大小
            GetFrmSize(out iWidth, out iHeight, sender.Name, out skin, out isRang);
            // The skin is applied only when both skin files exist and parse to a size between 1
            // and 1999 pixels in each direction; otherwise the form keeps its designer size, paint
            // handler and region, and TempBmp keeps the bitmap of the last skinned form.
            if (iWidth != 0 && iHeight != 0 && iWidth < 2000 && iHeight < 2000 && skin != null)
            {
                TempBmp = skin;
                sender.Width = iWidth;
                sender.Height = iHeight;
                sender.StartPosition = FormStartPosition.CenterScreen;
                sender.WindowState = FormWindowState.Normal;
                // Each successful call adds another handler, so skinning the same form twice draws
                // the bitmap twice per paint.
                sender.Paint += new PaintEventHandler(OnPaint);
                //必须要加的哦。准备区域数据
                System.Collections.Generic.List<System.Drawing.Point> myPointList = new System.Collections.Generic.List<System.Drawing.Point>();
                // The polygon is built from the size the form actually took after the assignments
                // above, not from the skin values.
                int iFrmWidth = sender.Width;
                int iFrmHeight = sender.Height;
                // Both shapes trim the top corners in small stairs over 6 pixels. With a 400 by
                // 300 form, the rounded shape runs its top edge from (6,0) to (394,0), the right
                // edge from (400,6) to (400,294), and the bottom edge from (394,300) to (6,300),
                // stepping the same way at every corner.
                if (isRang)
                {
                    #region rang

                    myPointList.Add(new System.Drawing.Point(0, 6));
                    myPointList.Add(new System.Drawing.Point(1, 6));
                    myPointList.Add(new System.Drawing.Point(1, 4));
                    myPointList.Add(new System.Drawing.Point(2, 4));
                    myPointList.Add(new System.Drawing.Point(2, 3));
                    myPointList.Add(new System.Drawing.Point(3, 3));
                    myPointList.Add(new System.Drawing.Point(3, 2));
                    myPointList.Add(new System.Drawing.Point(4, 2));
                    myPointList.Add(new System.Drawing.Point(4, 1));
                    myPointList.Add(new System.Drawing.Point(5, 1));
                    myPointList.Add(new System.Drawing.Point(6, 1));
                    myPointList.Add(new System.Drawing.Point(6, 0));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 6, 0));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 6, 1));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 5, 1));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 4, 1));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 4, 2));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 3, 2));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 3, 3));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 2, 3));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 2, 4));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 1, 4));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 1, 5));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 1, 6));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth, 6));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth, iFrmHeight - 6));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 1, iFrmHeight - 6));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 1, iFrmHeight - 5));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 1, iFrmHeight - 4));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 2, iFrmHeight - 4));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 2, iFrmHeight - 3));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 3, iFrmHeight - 3));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 3, iFrmHeight - 2));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 4, iFrmHeight - 2));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 4, iFrmHeight - 1));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 5, iFrmHeight - 1));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 6, iFrmHeight - 1));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 6, iFrmHeight));
                    myPointList.Add(new System.Drawing.Point(6, iFrmHeight));
                    myPointList.Add(new System.Drawing.Point(6, iFrmHeight - 1));
                    myPointList.Add(new System.Drawing.Point(5, iFrmHeight - 1));
                    myPointList.Add(new System.Drawing.Point(4, iFrmHeight - 1));
                    myPointList.Add(new System.Drawing.Point(4, iFrmHeight - 2));
                    myPointList.Add(new System.Drawing.Point(3, iFrmHeight - 2));
                    myPointList.Add(new System.Drawing.Point(3, iFrmHeight - 3));
                    myPointList.Add(new System.Drawing.Point(2, iFrmHeight - 3));
                    myPointList.Add(new System.Drawing.Point(2, iFrmHeight - 4));
                    myPointList.Add(new System.Drawing.Point(1, iFrmHeight - 4));
                    myPointList.Add(new System.Drawing.Point(1, iFrmHeight - 5));
                    myPointList.Add(new System.Drawing.Point(1, iFrmHeight - 6));
                    myPointList.Add(new System.Drawing.Point(0, iFrmHeight - 6));
                    #endregion
                }
                else
                {
                    #region qurang
                    // In this shape only the top corners are stepped; the polygon ends at
                    // (iFrmWidth, iFrmHeight) and (0, iFrmHeight), so the bottom corners stay
                    // square.
                    myPointList.Add(new System.Drawing.Point(0, 6));
                    myPointList.Add(new System.Drawing.Point(1, 6));
                    myPointList.Add(new System.Drawing.Point(1, 4));
                    myPointList.Add(new System.Drawing.Point(2, 4));
                    myPointList.Add(new System.Drawing.Point(2, 3));
                    myPointList.Add(new System.Drawing.Point(3, 3));
                    myPointList.Add(new System.Drawing.Point(3, 2));
                    myPointList.Add(new System.Drawing.Point(4, 2));
                    myPointList.Add(new System.Drawing.Point(4, 1));
                    myPointList.Add(new System.Drawing.Point(5, 1));
                    myPointList.Add(new System.Drawing.Point(6, 1));
                    myPointList.Add(new System.Drawing.Point(6, 0));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 6, 0));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 6, 1));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 5, 1));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 4, 1));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 4, 2));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 3, 2));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 3, 3));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 2, 3));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 2, 4));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 1, 4));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 1, 5));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth - 1, 6));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth, 6));
                    myPointList.Add(new System.Drawing.Point(iFrmWidth, iFrmHeight ));
                    myPointList.Add(new System.Drawing.Point(0, iFrmHeight ));
                    #endregion
                }
                Point[] myPointArray = myPointList.ToArray();
                System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                // AddPolygon closes the figure back to the first point, so the list need not
                // repeat (0, 6).
                gp.AddPolygon(myPointArray);
                // Pixels outside the polygon are no longer shown as part of the form.
                sender.Region = new Region(gp);
            }
        }
        public void OnPaint(object sender, PaintEventArgs e)
        {
            // Draws at the origin without scaling; where TempBmp is smaller than the form, the
            // rest shows the form's own background.
            e.Graphics.DrawImage(TempBmp, new Point(0, 0));
        }

        /// <summary>
        /// 确定窗体大小
        /// </summary>
        /// <param name="FrmWidth">width</param>
        /// <param name="FrmHeight">Height</param>
        /// <param name="CurrFrmName">窗体名字</param>
        /// <param name="TempBmp">临时位图</param>
        /// <param name="isRang">是否矩形窗体</param>
        public void GetFrmSize(out int FrmWidth, out int FrmHeight, string CurrFrmName, out Bitmap TempBmp, out bool isRang)
        {
            // These defaults, zero size and no bitmap, are what SetRangFrm treats as "no skin"
            // when either file is missing.
            FrmWidth = 0;
            FrmHeight = 0;
            TempBmp = null;
            isRang = true;
            string XMLPath = Application.StartupPath + "\\skins\\default\\" + CurrFrmName + ".xml";
            string ImagePath = Path.Combine(Application.StartupPath, "skins", "default", CurrFrmName + ".png");
            if (!File.Exists(XMLPath) || !File.Exists(ImagePath))
            {
                return;
            }
            XmlDocument myXML = new XmlDocument();
            myXML.XmlResolver = null;
            myXML.Load(XMLPath);
            // If /Skin/Item is absent, xe is null and GetAttribute throws. Empty or missing size
            // or RangFrm attributes make the Convert calls throw a FormatException.
            XmlNode CurrentItem = myXML.SelectSingleNode("/Skin/Item");
            XmlElement xe = (XmlElement)CurrentItem;
            FrmWidth = Convert.ToInt32(xe.GetAttribute("FrmWidth"));
            FrmHeight = Convert.ToInt32(xe.GetAttribute("FrmHeight"));
            isRang = Convert.ToBoolean(xe.GetAttribute("RangFrm"));
            // The image is cropped from its top-left to the form size. If the png is smaller,
            // KiCut clamps the crop, so TempBmp can be smaller than the form. A null crop makes
            // the Bitmap constructor throw. The loaded image and the crop are disposed once
            // copied, which also releases the png file.
            using (Bitmap image = new Bitmap(ImagePath))
            using (Bitmap cut = KiCut(image, 0, 0, FrmWidth, FrmHeight))
            {
                TempBmp = new Bitmap(cut);
            }
        }
        /// <summary>
        /// 截图
        /// </summary>
        /// <param name="b">图片</param>
        /// <param name="StartX">起点X</param>
        /// <param name="StartY">起点y</param>
        /// <param name="iWidth">宽度</param>
        /// <param name="iHeight">高度</param>
        /// <returns>返回图片</returns>
        public Bitmap KiCut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            // Returns null when there is no source or the start lies outside it; otherwise it
            // clamps the size to the image. Example: a 300 by 200 image cropped from (0,0) at 400
            // by 250 yields 300 by 200.
            if (b == null)
            {
                return null;
            }
            int w = b.Width;
            int h = b.Height;
            if (StartX >= w || StartY >= h)
            {
                return null;
            }
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }
            // A zero or negative size makes the Bitmap constructor throw, which the catch turns
            // into null.
            try
            {
                // The copy keeps the source pixel format. An indexed source, such as an 8-bit PNG,
                // is copied into 32-bit ARGB, since creating a Graphics from an indexed format
                // throws.
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, (b.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0 ? System.Drawing.Imaging.PixelFormat.Format32bppArgb : b.PixelFormat);
                using (Graphics g = Graphics.FromImage(bmpOut))
                {
                    // The source rectangle is given in pixels and matches the target size, so
                    // pixels are copied one to one.
                    g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                }
                return bmpOut;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 改变语言
        /// </summary>
        /// <param name="SelFrm"></param>
        public void ChangeLang(Form SelFrm,string LanguageNameStr ="")
        {
            // An omitted or empty name falls back to en_us, read from Lang\en_us.lan under the
            // startup folder.
            if (LanguageNameStr == "")
                LanguageNameStr = "en_us";
            StringList langList = new StringList();
            langList.LoadFromFile(Application.StartupPath + "\\Lang\\" + LanguageNameStr + ".lan");
            // Only the form's direct controls and their direct children are visited. Controls
            // nested deeper, and the form's own Text, are not translated.
            foreach (Control ctrl in SelFrm.Controls)
            {
                FillLangInfo(SelFrm, ctrl, langList);

                if (ctrl.Controls.Count > 0)
                {
                    foreach (Control ctrl1 in ctrl.Controls)
                    {
                        FillLangInfo(SelFrm, ctrl1, langList);
                    }
                }
            }

        }
        public static void FillLangInfo(Form SelFrm, Control control, StringList langList)
        {
            // Example: form FrmMain with button btnOk looks up "FrmMain.btnOk.Caption". When
            // GetValue gives null, the control keeps its current text.
            string controlStr = SelFrm.Name + "." + control.Name + ".";

            string key = controlStr + "Caption";
            string value = langList.GetValue(key);
            if (value != null)
            {
                control.Text = value;
            }
        }

        /// <summary>
        /// 通过对象获取信息
        /// </summary>
        /// <param name="SenderType"></param>
        /// <param name="sender"></param>
        /// <param name="ControlName"></param>
        public static void getControlInfo(string SenderType, object sender, out string ControlName)
        {
            // SenderType must match a case exactly. A sender of another type throws an
            // InvalidCastException, except derived types such as a LinkLabel passed as "Label".
            // Any unlisted name yields an empty string.
            switch (SenderType)
            {
                case "Button":
                    {
                        Button btt = (Button)sender;
                        ControlName = btt.Name;
                    }
                    break;
                case "Label":
                    {
                        Label lbl = (Label)sender;
                        ControlName = lbl.Name;
                    }
                    break;
                case "TextBox":
                    {
                        TextBox tbx = (TextBox)sender;
                        ControlName = tbx.Name;
                    }
                    break;
                case "PictureBox":
                    {
                        PictureBox pbx = (PictureBox)sender;
                        ControlName = pbx.Name;
                    }
                    break;
                case "ComboBox":
                    {
                        ComboBox cmb = (ComboBox)sender;
                        ControlName = cmb.Name;
                    }
                    break;
                case "GroupBox":
                    {
                        GroupBox gpb = (GroupBox)sender;
                        ControlName =gpb.Name;
                    }
                    break;
                case "Panel":
                    {
                        Panel pel = (Panel)sender;
                        ControlName =pel.Name;
                    }
                    break;
                case "CheckBox":
                    {
                        CheckBox ckb = (CheckBox)sender;
                        ControlName =ckb.Name;
                    }
                    break;
                case "RadioButton":
                    {
                        RadioButton rdb = (RadioButton)sender;
                        ControlName =rdb.Name;
                    }
                    break;
                case "TrackBar":
                    {
                        TrackBar tkb = (TrackBar)sender;
                        ControlName =tkb.Name;
                    }
                    break;
                case "LinkLabel":
                    {
                        LinkLabel lkb = (LinkLabel)sender;
                        ControlName =lkb.Name;
                    }
                    break;
                case "ButtonControl":
                    {
                        ButtonControl lkb = (ButtonControl)sender;
                        ControlName = lkb.Name;
                    }
                    break;
                default:
                    ControlName = string.Empty;
                    break;

            }
        }
    }
}
