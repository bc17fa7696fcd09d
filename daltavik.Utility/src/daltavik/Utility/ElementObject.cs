/*
 * Applies skins described in XML to a Windows Forms form. It reads skins\<skin>\<form name>.xml
 * under the startup folder, loads up to three picture sheets from it, then looks up each control's
 * entry by name and sets its bounds, state, font, color and images cut from those sheets.
 * Assigning ActiveFrm drives the whole path: LoadXmlPro, then ChangeFrm, then SetConSkinPro for
 * each control. SetConSkinProChange and SetTrackBarSkin reload the file and reskin one control
 * each. Every per-control value passes through shared fields that GetElementInfo refills, so each
 * step reads its entry immediately before cutting images from the sheets.
 */
using System;
using System.Windows;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using daltavik.Controls;

namespace daltavik.Utility
{
    public class ElementObject
    {
        // 状态定义
        private const int ENormal = 0;
        /// <summary>
        /// The four state values double as frame positions: the GetPicBmp overloads shift the cut
        /// by state times one frame size, so Normal is the first frame of a strip and Disabled the
        /// fourth.
        /// </summary>
        private const int EMouseHover = 1;
        private const int EMouseDown = 2;
        private const int EDisabled = 3;
        /// <summary>
        /// Exclusive upper bound for a picture Id in LoadXmlPro: only Ids 1, 2 and 3 set a path,
        /// while 0, negative or larger Ids leave that position's path as it was.
        /// </summary>
        private const int BtnShowStatCount = 4;
        //加载语言文件模式
        const string LangNamePrefix = "I18n_";
        // 转来的一揽子参数
        private XmlNodeList NodeList;
    
        /// <summary>
        /// The form whose Name selects the XML file; it is set only through ActiveFrm, and
        /// LoadXmlPro reads its Name, so a form must be assigned before any public skinning method
        /// runs.
        /// </summary>
        private Form FCurrentFrm;
        /// <summary>
        /// Language code read by LoadXmlPro to pick the picture for Id 2.
        /// </summary>
        private string FCurrLangStr;

        // 尺寸坐标结构
        private struct RElement
        {
            public int left;
            public int Top;
            public int Width;
            public int Height;
        }
        /// <summary>
        /// Bounds of the control itself in its parent's coordinates, from the Left, Top, Width and
        /// Height entries; the GetPicBmp overloads also use its width or height as the frame size
        /// when a picture rectangle is not a multiple of 4.
        /// </summary>
        private RElement ElementPos;
        /// <summary>
        /// Rectangle on the sheet holding the control's main image or its strip of four state
        /// frames; a width or height below 1 makes the type branches in SetConSkinPro skip images.
        /// </summary>
        private RElement EImage;
        /// <summary>
        /// Second rectangle, from the PicBar entries, cut for the No states of radio and check
        /// buttons.
        /// </summary>
        private RElement EImageR;
        //字体特征结构
        private struct RElementFont
        {
            public string EFontName;
            public float EFontSize;
            public Color EFontColor;
            public Color EFrameColor;
            public System.Drawing.FontStyle EFontStyle;
        }
        /// <summary>
        /// Colors and StyleId of the current entry; StyleId 1 switches the one-argument GetPicBmp
        /// to vertically stacked frames.
        /// </summary>
        private RElementStyle ElementStyle;
        private RElementFont ElementFont;
        // 信息结构3 style
        private struct RElementStyle
        {
            public Color BackGroundColor;
            public Color SelectColor;
            public Color GridLineColor;
            public int StyleId;
        }
        private bool ElementVisible;
        private bool ElementEnable;
        /// <summary>
        /// Frame direction for the two-argument GetPicBmp: 0 lays the four frames side by side, any
        /// other value stacks them vertically.
        /// </summary>
        private int PicGetTag;
        //--------
        private string XmlPath = "";
        private string FselSkin = "";
        private RElement ParElementDefault = new RElement();
        /// <summary>
        /// 1-based index into PicArray from the PicName entry; its reset value 0 would index -1, so
        /// every entry whose images are cut needs PicName from 1 to 3.
        /// </summary>
        private int ElementPicType;
        /// <summary>
        /// Picture paths indexed by position in the PicPath list, not by Id.
        /// </summary>
        private string[] PicPathStr;
        /// <summary>
        /// Loaded picture sheets, in the same positions as PicPathStr; they persist across loads
        /// until a later load finds a file for that position.
        /// </summary>
        private Bitmap[] PicArray;
        /// <summary>
        /// When true, assigning ActiveFrm only stores the form and skins nothing.
        /// </summary>
        public bool IsChange;
        // 进度条
        private RElement EImagePBack;
        /// <summary>
        /// Progress-bar rectangles, filled from comma-separated entries; ClearData does not reset
        /// these three, so an entry without them carries the values of the last entry that set
        /// them.
        /// </summary>
        private RElement EImagePFore;
        private RElement EImagePBtn;
        /// <summary>
        /// 初始化资源路径
        /// </summary>
        public ElementObject()
        {
            XmlPath = Application.StartupPath + @"\skins\";
            FselSkin = "default";
            // Room for three sheets; LoadXmlPro reads exactly the first three PicPath children.
            PicPathStr = new string[3];
            PicArray = new Bitmap[3];
        }
        /// <summary>
        /// 配置的form
        /// </summary>
        public Form ActiveFrm
        {
            // A null form is ignored and the previously assigned form stays in place.
            set
            {
                //无效参数
                if (value == null)
                {
                    return;
                }
                else
                {
                    FCurrentFrm = value;
                    if (!IsChange)
                    {
                        // Skinning runs synchronously inside this assignment, so CurrLangStr and
                        // IsChange must already hold their intended values.
                        this.ChangeFrm();
                    }
                }
            }
            get
            {
                return FCurrentFrm;
            }
        }
        /// <summary>
        /// 皮肤配置文件加载
        /// </summary>
        /// <returns></returns>
        private bool LoadXmlPro()
        {
            // Builds the XML path from the shared XmlPath, the selected skin and the current
            // form's Name; it fails with a null reference if no form was assigned.
            string FCpath = XmlPath + FselSkin + "\\";
            string XmlWayName = FCpath + FCurrentFrm.Name + ".xml";
            // 检查XML是否存在
            if (!File.Exists(XmlWayName))
            {
                // A missing file leaves NodeList and bitmaps from any earlier load in place; each
                // caller stops when this returns false.
                return false;
            }
            XmlDocument Doc = new XmlDocument();
            // XmlDocument.Load throws on malformed XML, and nothing here catches it, so the
            // exception reaches whoever set ActiveFrm or called the public method.
            Doc.Load(XmlWayName);
            //加载资源文件皮肤文件
            XmlNode xkPicPath = Doc.SelectSingleNode(@"/Skin/Item/PicPath");
            XmlNodeList PicPathN = xkPicPath.ChildNodes;
            int picId = 0;
            // PicPath must hold at least three element children: Item returns null past the end,
            // and GetAttribute on that null then throws.
            for (int i = 0; i < PicPathStr.Length; i++)
            {
                XmlElement xkPicN = (XmlElement)PicPathN.Item(i);
                picId = Convert.ToInt32(xkPicN.GetAttribute("Id"));
                if (picId < BtnShowStatCount && picId > 0)
                {
                    // Path.Combine adds the separators, so the path attribute is taken relative to
                    // the skin folder.
                    PicPathStr[i] = Path.Combine(Application.StartupPath, "skins", FselSkin, xkPicN.GetAttribute("path"));
                    ///如果是中文或者英文
                    if (picId == 2 && !string.IsNullOrEmpty(CurrLangStr))
                    {
                        // Example: CurrLangStr "en" and a Type attribute of "png" make Id 2 load
                        // skins\default\I18n_en.png instead of its path attribute; the Type
                        // attribute is used only in this case.
                        PicPathStr[i] = Path.Combine(Application.StartupPath, "skins", FselSkin, LangNamePrefix + CurrLangStr + "." + xkPicN.GetAttribute("Type"));
                    }
                }
            }
            // FileS holds one child per control, matched later by its Name attribute in
            // GetSelXmlN.
            xkPicPath = Doc.SelectSingleNode(@"/Skin/Item/FileS");
            // 表单的存放值
            NodeList = xkPicPath.ChildNodes;
            //取得资源文件
            for (int i = 0; i < PicPathStr.Length; i++)
            {
                // A listed file that does not exist leaves that slot's previous bitmap, or null on
                // the first load.
                if (File.Exists(PicPathStr[i]))
                {
                    // A Bitmap built from a path keeps that file locked until the bitmap is
                    // disposed, so the one it replaces is disposed first.
                    if (PicArray[i] != null)
                    {
                        PicArray[i].Dispose();
                    }
                    PicArray[i] = new Bitmap(PicPathStr[i]);
                }
            }
            // Returns true once the file is read, whether or not any picture file was found.
            return true;
        }
        private void ChangeFrm()
        {
            if (!LoadXmlPro())
            {
                return;
            }
            // The icon path comes from ParamLists and is applied only when that file exists; the
            // icon is reloaded on every skin pass.
            if (File.Exists(ParamLists.IconPath))
            {
                FCurrentFrm.Icon = new Icon(ParamLists.IconPath);
            }
            // Only the form's direct controls and their direct children are skinned; controls
            // nested deeper keep their designer settings.
            for (int i = 0; i < FCurrentFrm.Controls.Count; i++)
            {
                this.SetConSkinPro(FCurrentFrm.Controls[i], this.ParElementDefault);
                if (FCurrentFrm.Controls[i].HasChildren == true)
                {
                    for (int j = 0; j < FCurrentFrm.Controls[i].Controls.Count; j++)
                    {
                        this.SetConSkinPro(FCurrentFrm.Controls[i].Controls[j], this.ParElementDefault);
                    }
                }
            }
        }
        private void SetConSkinPro(Control control, RElement ParElementDefault)
        {
            //控件属性类
            XmlNode SelNodeX = GetSelXmlN(control.Name);
            // A control with no entry of its own is left exactly as it was.
            if (SelNodeX == null)
            {
                return;
            }
            // GetElementInfo resets the shared fields first, so omitted entries take reset values:
            // Enabled and Visible become false and the size 0, which hides and disables the
            // control.
            GetElementInfo(SelNodeX);//一轮下来得到的属性全部赋值
            control.Width = ElementPos.Width;
            control.Height = ElementPos.Height;
            control.Left = ElementPos.left;
            control.Top = ElementPos.Top;
            control.Enabled = ElementEnable;
            control.Visible = ElementVisible;
            // Font is applied after the size, so a ButtonControl's caption is centered within the
            // new bounds.
            SetConFontPro(control);
            // ClearData resets BackGroundColor to Transparent, so only an explicit entry changes
            // the control's back color.
            if (ElementStyle.BackGroundColor != Color.Transparent)
            {
                control.BackColor = ElementStyle.BackGroundColor;
            }
            // Types are tested in this order and only the first match is skinned; each branch
            // returns without images when its rectangle has a width or height below 1, keeping the
            // bounds and font already set.
            if (control is ImageButton)
            {
                if (EImage.Width < 1 || EImage.Height < 1)
                {
                    return;
                }
                else
                {
                    // 取得各状态图
                    ImageButton newBtn = (ImageButton)control;
                    newBtn.BackColor = Color.Transparent;
                    newBtn.NormalImage = GetPicBmp(ENormal);
                    newBtn.UpImage = GetPicBmp(EMouseHover);
                    // Up and Hover both take the second frame here, whereas SetConSkinProChange
                    // gives Up the first frame.
                    newBtn.HoverImage = GetPicBmp(EMouseHover);
                    newBtn.DownImage = GetPicBmp(EMouseDown);
                    newBtn.DisabledImage = GetPicBmp(EDisabled);
                }
            }
            else
                if (control is ButtonControl)
                {
                    if (EImage.Width < 1 || EImage.Height < 1)
                    {
                        return;
                    }
                    else
                    {
                        ButtonControl BtnCon = (ButtonControl)control;
                        BtnCon.BackColor = Color.Transparent;
                        BtnCon.MouNormal = GetPicBmp(ENormal);
                        BtnCon.MouMouseOn = GetPicBmp(EMouseHover);
                        BtnCon.MouMouseDown = GetPicBmp(EMouseDown);
                        BtnCon.MouDisabled = GetPicBmp(EDisabled);
                    }
                }
                else
                    if (control is PictureBox)
                    {
                        if (EImage.Width < 1 || EImage.Height < 1)
                        {
                            return;
                        }
                        else
                        {
                            PictureBox PicBoxBtn = (PictureBox)control;
                            // A PictureBox gets the whole rectangle as one image, with no state
                            // frames.
                            PicBoxBtn.Image = GetPicBmpT(EImage);
                        }
                    }
                    else
                        if (control is NewRadioButton)
                        {
                            // Yes states come from EImage and No states from EImageR; both use the
                            // two-argument GetPicBmp, so their frame direction follows PicGetTag,
                            // not StyleId.
                            if (EImage.Width < 1 || EImage.Height < 1)
                            {
                                return;
                            }
                            else
                            {
                                // radio
                                NewRadioButton newRadioBtn = (NewRadioButton)control;

                                ///YesButton
                                newRadioBtn.YesBtnNormal = GetPicBmp(ENormal, EImage);
                                newRadioBtn.YesBtnMouseOn = GetPicBmp(EMouseHover, EImage);
                                newRadioBtn.YesBtnMouseDown = GetPicBmp(EMouseDown, EImage);
                                newRadioBtn.YesBtnDisabled = GetPicBmp(EDisabled, EImage);
                                ///noButton
                                newRadioBtn.NoBtnNormal = GetPicBmp(ENormal, EImageR);
                                newRadioBtn.NoBtnMouseOn = GetPicBmp(EMouseHover, EImageR);
                                newRadioBtn.NoBtnMouseDown = GetPicBmp(EMouseDown, EImageR);
                                newRadioBtn.NoBtnDisabled = GetPicBmp(EDisabled, EImageR);
                            }
                        }
                        else
                            if (control is NewCheckButton)
                            {
                                if (EImage.Width < 1 || EImage.Height < 1)
                                {
                                    return;
                                }
                                else
                                {
                                    //Check
                                    NewCheckButton newCheckBtn = (NewCheckButton)control;
                                    newCheckBtn.NoBtnNormal = GetPicBmp(ENormal, EImageR);
                                    newCheckBtn.NoBtnMouseOn = GetPicBmp(EMouseHover, EImageR);
                                    newCheckBtn.NoBtnMouseDown = GetPicBmp(EMouseDown, EImageR);
                                    newCheckBtn.NoBtnDisabled = GetPicBmp(EDisabled, EImageR);

                                    ///YesButton
                                    newCheckBtn.YesBtnNormal = GetPicBmp(ENormal, EImage);
                                    newCheckBtn.YesBtnMouseOn = GetPicBmp(EMouseHover, EImage);
                                    newCheckBtn.YesBtnMouseDown = GetPicBmp(EMouseDown, EImage);
                                    newCheckBtn.YesBtnDisabled = GetPicBmp(EDisabled, EImage);
                                }
                            }
                            else
                                if (control is PlayProgressBar)
                                {
                                    // Progress bars test EImagePBack instead of EImage; back and
                                    // fore images are whole rectangles, and the value button's
                                    // four states are frames of EImagePBtn.
                                    if (EImagePBack.Width < 1 || EImagePBack.Height < 1)
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        PlayProgressBar progressBar = control as PlayProgressBar;
                                        // GetPicBmpT builds a Bitmap and returns it typed as
                                        // Image, so this cast holds.
                                        progressBar.ProgressBackImage = (Bitmap)GetPicBmpT(EImagePBack);
                                        progressBar.ForeImage = (Bitmap)GetPicBmpT(EImagePFore);
                                        progressBar.ValueImageBtnDefault = GetPicBmp(ENormal, EImagePBtn);
                                        progressBar.ValueImageBtnOn = GetPicBmp(EMouseHover, EImagePBtn);
                                        progressBar.ValueImageBtnDown = GetPicBmp(EMouseDown, EImagePBtn);
                                        progressBar.ValueImageBtnDisabled = GetPicBmp(EDisabled, EImagePBtn);
                                    }
                                }
                                else
                                    if (control is Label)
                                    {
                                        if (EImage.Width < 1 || EImage.Height < 1)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            Label newBtn = (Label)control;
                                            newBtn.Image = GetPicBmpT(EImage);
                                        }
                                    }
                                    else
                                        if (control is Panel)
                                        {
                                            if (EImage.Width < 1 || EImage.Height < 1)
                                            {
                                                return;
                                            }
                                            else
                                            {
                                                // Panels take the picture as BackgroundImage rather
                                                // than Image.
                                                control.BackgroundImage = GetPicBmpT(EImage);
                                            }
                                        }
                                        else
                                        {
                                            // 图片按钮
                                            if (control is newImageButton)
                                            {
                                                if (EImage.Width < 1 || EImage.Height < 1)
                                                {
                                                    return;
                                                }
                                                else
                                                {
                                                    newImageButton newBtn = (newImageButton)control;
                                                    newBtn.BackColor = Color.Transparent;
                                                    newBtn.DefaultImage = GetPicBmp(ENormal);
                                                    newBtn.MouseEnterImage = GetPicBmp(EMouseHover);
                                                    newBtn.MouseDownImage = GetPicBmp(EMouseDown);
                                                    // The selected look reuses the pressed frame.
                                                    newBtn.SelectedImage = GetPicBmp(EMouseDown);
                                                    newBtn.DisabledImage = GetPicBmp(EDisabled);
                                                }
                                            }
                                        }
        }
        public void SetConSkinProChange(ImageButton control)
        {
            // Reloads the XML and every listed bitmap on each call; unlike SetConSkinPro it leaves
            // bounds, Enabled and Visible alone and sets only font and images.
            if (!LoadXmlPro())
            {
                return;
            }
            {
                ImageButton imgBtn = control;
                // The background becomes transparent even if the method returns early below.
                imgBtn.BackColor = Color.Transparent;
                // ButtonState "Normal" picks the control's own entry; any other state picks the
                // entry named with a _Change suffix, such as PlayBtn_Change for a button named
                // PlayBtn.
                if (imgBtn.ButtonState == "Normal")
                {
                    //控件属性类
                    XmlNode SelNodeX = GetSelXmlN(control.Name);
                    if (SelNodeX == null)
                    {
                        return;
                    }
                    this.GetElementInfo(SelNodeX);//一轮下来得到的属性全部赋值
                    // A missing image rectangle returns before the font is applied.
                    if (EImage.Width < 1 || EImage.Height < 1) return;
                    this.SetConFontPro(control);
                    // 取得各状态图
                    imgBtn.BackColor = Color.Transparent;
                    imgBtn.NormalImage = GetPicBmp(ENormal);
                    // In this path Up shows the normal frame rather than the hover frame.
                    imgBtn.UpImage = GetPicBmp(ENormal);
                    imgBtn.HoverImage = GetPicBmp(EMouseHover);
                    imgBtn.DownImage = GetPicBmp(EMouseDown);
                    imgBtn.DisabledImage = GetPicBmp(EDisabled);
                }
                else
                {
                    //控件属性类
                    XmlNode SelNodeX = GetSelXmlN(control.Name + "_Change");
                    if (SelNodeX == null)
                    {
                        return;
                    }
                    this.GetElementInfo(SelNodeX);//一轮下来得到的属性全部赋值
                    if (EImage.Width < 1 || EImage.Height < 1) return;
                    this.SetConFontPro(control);
                    // 取得各状态图
                    imgBtn.BackColor = Color.Transparent;
                    imgBtn.NormalImage = GetPicBmp(ENormal);
                    imgBtn.UpImage = GetPicBmp(ENormal);
                    imgBtn.HoverImage = GetPicBmp(EMouseHover);
                    imgBtn.DownImage = GetPicBmp(EMouseDown);
                    imgBtn.DisabledImage = GetPicBmp(EDisabled);
                }
            }
        }
        /// <summary>
        /// Skins a thumb button and then its track picture. ScrollDirection must not be null, and
        /// only exactly "Left" or "Right" shifts anything; any other value keeps the thumb's
        /// current Left. Example: XML Left 100 with ScrollWidth 20 puts the thumb at 80 for "Left"
        /// and 120 for "Right".
        /// </summary>
        public void SetTrackBarSkin(Control TrackBarUp, ButtonControl TrackBarScroll, string ScrollDirection, int ScrollWidth)
        {
            // Like SetConSkinProChange, reloads the file and its bitmaps before reading any entry.
            if (!LoadXmlPro())
            {
                return;
            }
            ButtonControl BtnCon = TrackBarScroll;
            // The thumb's background turns transparent even if no entry is found below.
            BtnCon.BackColor = Color.Transparent;
            //控件属性类
            XmlNode SelNodeX = GetSelXmlN(TrackBarScroll.Name);
            if (SelNodeX == null)
            {
                return;
            }
            this.GetElementInfo(SelNodeX);//一轮下来得到的属性全部赋值
            // If the thumb has no entry or no image rectangle, the method returns and the track
            // picture is left untouched as well.
            if (EImage.Width < 1 || EImage.Height < 1)
            {
                return;
            }
            else
            {
                TrackBarScroll.Width = ElementPos.Width;
                TrackBarScroll.Height = ElementPos.Height;
                if (ScrollDirection.Equals("Left"))
                {
                    TrackBarScroll.Left = ElementPos.left - ScrollWidth;
                }
                if (ScrollDirection.Equals("Right"))
                {
                    TrackBarScroll.Left = ElementPos.left + ScrollWidth;
                }
                TrackBarScroll.Top = ElementPos.Top;
                TrackBarScroll.Enabled = ElementEnable;
                TrackBarScroll.Visible = ElementVisible;
                BtnCon.MouNormal = GetPicBmp(ENormal);
                BtnCon.MouMouseOn = GetPicBmp(EMouseHover);
                BtnCon.MouMouseDown = GetPicBmp(EMouseDown);
                BtnCon.MouDisabled = GetPicBmp(EDisabled);
            }
            XmlNode SelNode = GetSelXmlN(TrackBarUp.Name);
            if (SelNode == null)
            {
                return;
            }
            // TrackBarUp must be a PictureBox; any other control throws InvalidCastException at
            // this cast.
            PictureBox PicBoxBtn = (PictureBox)TrackBarUp;

            // The track image narrows or widens by ScrollWidth: a 200-pixel rectangle becomes 180
            // for "Left" and 220 for "Right". The change is made to EImage itself and lasts until
            // the next GetElementInfo.
            if (ScrollDirection.Equals("Left"))
            {
                EImage.Width = EImage.Width - ScrollWidth;
            }
            if (ScrollDirection.Equals("Right"))
            {
                EImage.Width = EImage.Width + ScrollWidth;
            }
            // GetPicBmpT already returns a new bitmap of its own.
            PicBoxBtn.Image = GetPicBmpT(EImage);
        }
        /// <summary>
        /// 取得图片 -- 进度条图像
        /// </summary>
        /// <param name="state">序号 Normal = 0 , MouseHover = 1 , MouseDown = 2 ,Disabled = 3</param>
        /// <param name="Eimage">坐标结构</param>
        /// <returns></returns>
        private Bitmap GetPicBmp(int state, RElement Eimage)
        {
            Bitmap currentPic;
            // The sheet is cut directly, without a copy, and ElementPicType must be 1 to 3 or the
            // index is out of range.
            currentPic = PicArray[ElementPicType - 1];
            int frameSize = 0;
            // Convert.ToBoolean on an int is false only for 0, so any nonzero PicGetTag takes the
            // vertical branch.
            if (Convert.ToBoolean(PicGetTag) == false)
            {
                // Example: a rectangle 240 wide at left 10 gives 60-wide frames, and state 2
                // (MouseDown) is cut at x 130. A width of 250 is not a multiple of 4, so the
                // control's own ElementPos width becomes the frame width.
                if (Eimage.Width % 4 == 0)
                {
                    frameSize = Eimage.Width / 4;
                }
                else
                {
                    frameSize = ElementPos.Width;
                }
                // The cut is disposed once copied; the returned bitmap belongs to the control it
                // is assigned to.
                using (Bitmap cut = KiCut(currentPic, Eimage.left + state * frameSize, Eimage.Top, frameSize, Eimage.Height))
                {
                    return new Bitmap(cut);
                }
            }
            else
            {
                // Example: a rectangle 120 high at top 0 gives 30-high frames, and state 3
                // (Disabled) starts at y 90.
                if (Eimage.Height % 4 == 0)
                {
                    frameSize = Eimage.Height / 4;
                }
                else
                {
                    frameSize = ElementPos.Height;
                }
                using (Bitmap cut = KiCut(currentPic, Eimage.left, Eimage.Top + state * frameSize, Eimage.Width, frameSize))
                {
                    return new Bitmap(cut);
                }
            }
        }
        private System.Drawing.Image GetPicBmpT(RElement EImage)
        {
            Bitmap RPic;
            // The whole sheet is copied before cutting; both the copy and the cut are disposed, so
            // only the returned bitmap outlives the call.
            using (Bitmap EPic = new Bitmap(PicArray[ElementPicType - 1]))
            using (Bitmap cut = KiCut(EPic, EImage.left, EImage.Top, EImage.Width, EImage.Height))
            {
                RPic = new Bitmap(cut);
            }
            return RPic;
        }
        private Bitmap GetPicBmp(int state)
        {
            Bitmap currentPic;
            // Works on a copy of the sheet, which is disposed below once the frame is copied out.
            currentPic = new Bitmap(PicArray[ElementPicType - 1]);
            int frameSize = 0;
            // Frame direction here follows StyleId: 1 stacks the four frames vertically, any other
            // value lays them side by side; PicGetTag plays no part.
            if (ElementStyle.StyleId == 1)
            {
                // Example: a rectangle 100 high gives 25-high frames, so the Disabled frame starts
                // 75 pixels below EImage.Top; a height of 90 falls back to ElementPos.Height as
                // the frame height.
                if (EImage.Height % 4 == 0)
                {
                    frameSize = EImage.Height / 4;
                }
                else
                {
                    frameSize = ElementPos.Height;
                }
                // The sheet's copy and the cut are only needed until the frame is copied out.
                using (currentPic)
                using (Bitmap cut = KiCut(currentPic, EImage.left, EImage.Top + state * frameSize, EImage.Width, frameSize))
                {
                    return new Bitmap(cut);
                }
            }
            else
            {
                if (EImage.Width % 4 == 0)
                {
                    frameSize = EImage.Width / 4;
                }
                else
                {
                    frameSize = ElementPos.Width;
                }
                using (currentPic)
                using (Bitmap cut = KiCut(currentPic, EImage.left + state * frameSize, EImage.Top, frameSize, EImage.Height))
                {
                    return new Bitmap(cut);
                }
            }
        }
        //对图片按给出范围进行目标切图并返回目标图像(用法：Bitmap picb=KiCut(bmp,150, 30, 120, 30)"将该图片切割后返回")
        private Bitmap KiCut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            // The requested size is clipped to the sheet edges: cutting (150, 30, 120, 30) from a
            // 200-pixel-wide sheet yields an image 50 pixels wide. Returns null for a null sheet,
            // or when the origin is at or beyond the right or bottom edge. Also returns null on
            // any GDI+ failure, such as a requested size of zero or less.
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
            try
            {
                // Keeps the sheet's pixel format, so alpha in the sheet carries over to the cut
                // image. An indexed sheet, such as an 8-bit PNG, is cut into 32-bit ARGB, since
                // Graphics.FromImage rejects indexed formats.
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, (b.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0 ? System.Drawing.Imaging.PixelFormat.Format32bppArgb : b.PixelFormat);
                using (Graphics g = Graphics.FromImage(bmpOut))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // Source and destination rectangles have the same pixel size, so pixels are
                    // copied one to one without scaling.
                    g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                }
                return bmpOut;
            }
            catch
            {
                return null;
            }
        }


        private void SetConFontPro(Control control)
        {
            // Uses the font fields left by the latest GetElementInfo, so that call must come
            // first; a new Font object is built each time.
            control.ForeColor = ElementFont.EFontColor;
            control.Font = new System.Drawing.Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);
            if (control is ButtonControl)
            {
                ButtonControl BtnCon = (ButtonControl)control;
                // ButtonControl draws its caption through the buttonText child, which needs its
                // own font and color.
                BtnCon.buttonText.Font = new System.Drawing.Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);
                BtnCon.buttonText.ForeColor = ElementFont.EFontColor;
                // Example: a button 80 wide and 30 high with a 40 by 14 caption puts the caption
                // at Top 8 and Left 20; the shift halves and rounds down, giving negative offsets
                // when the caption is larger than the button.
                BtnCon.buttonText.Top = (BtnCon.Height - BtnCon.buttonText.Height) >> 1;
                BtnCon.buttonText.Left = (BtnCon.Width - BtnCon.buttonText.Width) >> 1;
            }
        }

        /// <summary>
        /// 取得节点属性
        /// </summary>
        /// <param name="SelNodeX"></param>
        private void GetElementInfo(XmlNode SelNodeX)
        {
            // Defaults come first: the font gets fixed defaults, and ClearData(true) zeroes
            // bounds, rectangles, flags and picture type, so any entry missing from the node keeps
            // its reset value.
            this.InitElFont();
            ClearData(true);

            String ElName;
            foreach (XmlNode XNode in SelNodeX.ChildNodes)
            {//得到所有属性
                // Every child must be an element: this direct cast throws InvalidCastException on
                // a comment or text node, while GetSelXmlN skips such nodes.
                XmlElement XElement = (XmlElement)XNode;
                // Names are compared exactly, including case; unknown names are ignored, and a
                // name repeated in one node keeps its last value.
                ElName = XElement.GetAttribute("Name");
                if (ElName == "Enabled")
                {
                    // Convert.ToBoolean accepts True or False in any letter case and throws
                    // FormatException on other text, which ends the whole skin pass.
                    ElementEnable = Convert.ToBoolean(XElement.InnerText);
                }
                else
                    if (ElName == "Visible")
                    {
                        ElementVisible = Convert.ToBoolean(XElement.InnerText);
                    }
                    else
                        if (ElName == "Left")
                        {
                            // Integer entries throw FormatException on text that is not a whole
                            // number, such as 12px.
                            ElementPos.left = Convert.ToInt32(XElement.InnerText);
                        }
                        else
                            if (ElName == "Top")
                            {
                                ElementPos.Top = Convert.ToInt32(XElement.InnerText);
                            }
                            else
                                if (ElName == "Width")
                                {
                                    ElementPos.Width = Convert.ToInt32(XElement.InnerText);
                                }
                                else
                                    if (ElName == "Height")
                                    {
                                        ElementPos.Height = Convert.ToInt32(XElement.InnerText);
                                    }
                                    else
                                        if (ElName == "PicName")
                                        {
                                            // PicName picks the sheet: 1 means the first PicPath
                                            // position.
                                            ElementPicType = Convert.ToInt32(XElement.InnerText);
                                        }
                                        else
                                            if (ElName == "PicPosLeft")
                                            {
                                                EImage.left = Convert.ToInt32(XElement.InnerText);
                                            }
                                            else
                                                if (ElName == "PicPosTop")
                                                {
                                                    EImage.Top = Convert.ToInt32(XElement.InnerText);
                                                }
                                                else
                                                    if (ElName == "PicPosWidth")
                                                    {
                                                        EImage.Width = Convert.ToInt32(XElement.InnerText);
                                                    }
                                                    else
                                                        if (ElName == "PicPosHeight")
                                                        {
                                                            EImage.Height = Convert.ToInt32(XElement.InnerText);
                                                        }
                                                        else
                                                            if (ElName == "PicBarPosLeft")
                                                            {
                                                                EImageR.left = Convert.ToInt32(XElement.InnerText);
                                                            }
                                                            else
                                                                if (ElName == "PicBarPosTop")
                                                                {
                                                                    EImageR.Top = Convert.ToInt32(XElement.InnerText);
                                                                }
                                                                else
                                                                    if (ElName == "PicBarPosWidth")
                                                                    {
                                                                        EImageR.Width = Convert.ToInt32(XElement.InnerText);
                                                                    }
                                                                    else
                                                                        if (ElName == "PicBarPosHeight")
                                                                        {
                                                                            EImageR.Height = Convert.ToInt32(XElement.InnerText);
                                                                        }
                                                                        else
                                                                            if (ElName == "FontSize")
                                                                            {
                                                                                // FontSize is parsed as a whole number, so text such
                                                                                // as 9.5 throws; the 8.26 default applies only when
                                                                                // the entry is missing.
                                                                                ElementFont.EFontSize = Convert.ToInt32(XElement.InnerText);
                                                                            }
                                                                            else
                                                                                if (ElName == "FontName")
                                                                                {
                                                                                    ElementFont.EFontName = XElement.InnerText;
                                                                                }
                                                                                else
                                                                                    if (ElName == "FontStyleBold")
                                                                                    {
                                                                                        if (Convert.ToBoolean(XElement.InnerText))
                                                                                        {
                                                                                            // Bold and italic are not combined: each true entry
                                                                                            // replaces the style, so the last true one in the
                                                                                            // node wins, and false keeps the previous value.
                                                                                            ElementFont.EFontStyle = FontStyle.Bold;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                        if (ElName == "FontStyleItalic")
                                                                                        {
                                                                                            if (Convert.ToBoolean(XElement.InnerText))
                                                                                            {
                                                                                                ElementFont.EFontStyle = FontStyle.Italic;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                            if (ElName == "FontColor")
                                                                                            {
                                                                                                // ColorTranslator.FromHtml accepts hex forms such as
                                                                                                // #FF0000 as well as named colors.
                                                                                                ElementFont.EFontColor = System.Drawing.ColorTranslator.FromHtml(XElement.InnerText);
                                                                                            }
                                                                                            else
                                                                                                if (ElName == "FrameColor")
                                                                                                {
                                                                                                    ElementFont.EFrameColor = System.Drawing.ColorTranslator.FromHtml(XElement.InnerText);
                                                                                                }
                                                                                                else
                                                                                                    if (ElName == "BackGroundColor")
                                                                                                    {
                                                                                                        ElementStyle.BackGroundColor = System.Drawing.ColorTranslator.FromHtml(XElement.InnerText);
                                                                                                    }
                                                                                                    else
                                                                                                        if (ElName == "SelectColor")
                                                                                                        {
                                                                                                            ElementStyle.SelectColor = System.Drawing.ColorTranslator.FromHtml(XElement.InnerText);
                                                                                                        }
                                                                                                        else
                                                                                                            if (ElName == "GridLineColor")
                                                                                                            {
                                                                                                                ElementStyle.GridLineColor = System.Drawing.ColorTranslator.FromHtml(XElement.InnerText);
                                                                                                            }
                                                                                                            else
                                                                                                                if (ElName == "StyleId")
                                                                                                                {
                                                                                                                    ElementStyle.StyleId = Convert.ToInt32(XElement.InnerText);
                                                                                                                }
                                                                                                                else
                                                                                                                    if (ElName == "PicGetTag")
                                                                                                                    {
                                                                                                                        PicGetTag = Convert.ToInt32(XElement.InnerText);
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (ElName == "EImagePBack")
                                                                                                                        {
                                                                                                                            // Given as left,top,width,height in one text, for
                                                                                                                            // example 0,40,300,12.
                                                                                                                            GetValueByImage(XElement.InnerText, ref EImagePBack);
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (ElName == "EImagePFore")
                                                                                                                            {
                                                                                                                                GetValueByImage(XElement.InnerText, ref EImagePFore);
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (ElName == "EImagePBtn")
                                                                                                                                {
                                                                                                                                    GetValueByImage(XElement.InnerText, ref EImagePBtn);
                                                                                                                                }
            }
        }
        /// <summary>
        /// 解析图片范围
        /// </summary>
        /// <param name="content">读取的xml节点中取得文本</param>
        /// <param name="element">结构</param>
        private void GetValueByImage(string content, ref RElement element)
        {
            // Any text that does not split into exactly four comma-separated parts leaves the
            // rectangle unchanged; "0,40,300,12" sets left 0, top 40, width 300, height 12.
            // Convert.ToInt32 tolerates spaces around each number and throws on any other text.
            string[] parts = content.Split(new char[] { ',' });
            if (parts != null && parts.Length == 4)
            {
                element.left = Convert.ToInt32(parts[0]);
                element.Top = Convert.ToInt32(parts[1]);
                element.Width = Convert.ToInt32(parts[2]);
                element.Height = Convert.ToInt32(parts[3]);
            }
        }
        private void ClearData(bool p)
        {
            // Only true clears anything; false leaves every field as it is.
            if (p)
            {
                for (int i = 0; i < 3; i++)
                {
                    // Resets the three picture paths; PicArray keeps its bitmaps, so the sheets
                    // stay usable after an entry is read.
                    PicPathStr[i] = "\0";
                }

                // 读取结构 
                ElementPos.left = 0;
                ElementPos.Top = 0;
                ElementPos.Width = 0;
                ElementPos.Height = 0;
                EImage.left = 0;
                EImage.Top = 0;
                EImage.Width = 0;
                EImage.Height = 0;
                EImageR.left = 0;
                EImageR.Top = 0;
                EImageR.Width = 0;
                EImageR.Height = 0;

                // 颜色归0 
                ElementStyle.BackGroundColor = Color.Transparent;
                // The Transparent back color set just above is what SetConSkinPro treats as no
                // color given.
                ElementStyle.SelectColor = Color.Black;
                ElementStyle.GridLineColor = Color.Black;
                ElementStyle.StyleId = 0;
                // 其它数据归0
                ElementVisible = ElementEnable = false;
                ElementPicType = 0;
                PicGetTag = 0;
            }
        }
        private void InitElFont()
        {
            // Defaults for entries that omit font settings; SetConFontPro rebuilds each control's
            // font from these fields.
            ElementFont.EFontSize = 8.26f;
            ElementFont.EFontName = "Microsoft Sans Serif";
            ElementFont.EFontColor = Color.Black;
            ElementFont.EFontStyle = FontStyle.Regular;
            ElementFont.EFrameColor = Color.Black;
        }
        private XmlNode GetSelXmlN(string name)
        {
            // Returns the first FileS element whose Name attribute equals name exactly, or null if
            // none matches. NodeList is filled only by LoadXmlPro, so a successful load must come
            // first.
            XmlNode SelNodeX = null;
            // NodeList is null until a load succeeds, so this loop then throws; the as cast below
            // skips comments and other non-element children.
            foreach (XmlNode SelNode in NodeList)
            {
                XmlElement SelElement = SelNode as XmlElement;
                if (SelElement != null)
                {
                    if (SelElement.GetAttribute("Name") == name)
                    {
                        SelNodeX = SelNode;
                        break;
                    }
                }
            }
            return SelNodeX;
        }
        #region 语言串属性
        public string CurrLangStr
        {
            // LoadXmlPro reads this value; a null or empty value keeps the Id 2 picture's own path
            // attribute.
            get { return FCurrLangStr; }
            set { FCurrLangStr = value; }
        }
        #endregion
    }
}
