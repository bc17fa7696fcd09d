/*
 * Loads profile icons, groups and profile definitions from XML and image files, and shows them in
 * a ProfileBox hosted in a ProfileToolStrip dropdown. InitImage has to run first: it slices sprite
 * sheets into _groupImages and _itemImages. InitGroup and InitInfo keep only the groups and
 * profiles whose icon name is a key there, then copy what they kept into the display lists.
 * InitControl creates the box and dropdown and applies the skin folder, and the members that touch
 * the box need it to have run. SetProfileBoxItems rebuilds the box from the display lists, Show
 * opens the dropdown on one profile, and closing the dropdown raises SelectedItemChanged with the
 * chosen profile before the selection is cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;

namespace ProFile.Controls
{
    public class ProfileManager
    {
        /// <summary>
        /// Id of the group item that SetRecentItems looks up with ItemType.None and refills. It is
        /// a fixed constant, not a value read from the group XML.
        /// </summary>
        public const int RecentId = 1000;

        /// <summary>
        /// Both are created by InitControl. The public members that use them throw
        /// NullReferenceException if they are called earlier.
        /// </summary>
        private ProfileToolStrip _profileTool;
        private ProfileBox _profileBox;
        /// <summary>
        /// Slices of the ProfileMenuIcons sheet, keyed by slice Id. InitGroup keeps only groups
        /// whose icon is a key here, and AddGroupItems reads group thumbnails from it.
        /// </summary>
        private Dictionary<string, ImageInfo> _groupImages = new Dictionary<string, ImageInfo>();
        /// <summary>
        /// Slices of the ProfileIcons sheet, keyed by slice Id. InitInfo keeps only profiles whose
        /// IconName is a key here, so SetRecentItems and AddSubItems can index it directly.
        /// </summary>
        private Dictionary<string, ImageInfo> _itemImages = new Dictionary<string, ImageInfo>();
        /// <summary>
        /// Every group InitGroup accepted, sorted by sort. AllGroups returns this list itself, not
        /// a copy.
        /// </summary>
        private List<ProfileGroup> _profileGroup = new List<ProfileGroup>();
        /// <summary>
        /// Every profile InitInfo accepted. The lookups by id and by group search this list, not
        /// the display list.
        /// </summary>
        private List<ProfileInfo> _profileInfos = new List<ProfileInfo>();
        /// <summary>
        /// The display lists start as separate lists holding the same objects as the two lists
        /// above, and they are what SetProfileBoxItems shows. The setters let a caller swap in a
        /// filtered list before calling it.
        /// </summary>
        private List<ProfileGroup> _profileGroup_Display = new List<ProfileGroup>();
        private List<ProfileInfo> _profileInfos_Display = new List<ProfileInfo>();
        public List<ProfileGroup> ProfileGroup_Display
        {
            get { return _profileGroup_Display; }
            set { _profileGroup_Display = value; }
        }
        public List<ProfileInfo> ProfileInfos_Display
        {
            get { return _profileInfos_Display; }
            set { _profileInfos_Display = value; }
        }
        public Size ProfileBoxSize { get { return _profileBox.Size; } }

        /// <summary>
        /// Linear scan that returns the first profile with this id, or null when none matches. A
        /// profile that InitInfo dropped is never found.
        /// </summary>
        public ProfileInfo GetProfileInfo(int id)
        {
            foreach (ProfileInfo i in _profileInfos)
            {
                if (i.Id == id)
                {
                    return i;
                }
            }
            return null;
        }
        public List<ProfileInfo> GetProfileInfos(int groupId)
        {
            // Returns a new list, which is empty when no profile has this GroupID.
            return _profileInfos.FindAll(info => { return info.GroupID == groupId; });
        }
        public Image GetThumbnails(string iconName)
        {
            // Item icons are checked before group icons, so a name present in both sheets returns
            // the item slice. The method returns null when the name is in neither.
            if (_itemImages.ContainsKey(iconName))
            {
                return _itemImages[iconName].Image;
            }
            if (_groupImages.ContainsKey(iconName))
            {
                return _groupImages[iconName].Image;
            }
            return null;
        }

        /// <summary>
        /// Replaces the children of the recent group with one item per id, in the order the ids are
        /// given.
        /// </summary>
        public void SetRecentItems(int[] id)
        {
            ProfileBoxItem recentItem = _profileBox.GetItem(ItemType.None, RecentId);
            List<ProfileBoxItem> items = _profileBox.GetGroupItems(recentItem);
            // Clears the list that GetGroupItems returns for the recent group. A null list is
            // skipped.
            if (items != null) items.Clear();
            foreach (int i in id)
            {
                // Ids with no loaded profile are skipped, and a repeated id adds a second item.
                ProfileInfo info = _profileInfos.Find(delegate(ProfileInfo p) { return p.Id == i; });
                if (info != null)
                {
                    ProfileBoxItem item = new ProfileBoxItem();
                    item.Type = ItemType.SubItem;
                    item.ID = info.Id;
                    // The key is present, because InitInfo only keeps profiles whose IconName is
                    // in _itemImages.
                    item.ThumbnailsImage = _itemImages[info.IconName].Image;
                    // For example, DisplayName "Plain Text" and ExtName "txt" give "Plain
                    // Text(*.txt)". AddSubItems builds the same title.
                    item.Title = string.Format("{0}(*.{1})", info.DisplayName, info.ExtName);
                    item.Description = info.Description;
                    item.ShowDescription = true;
                    item.Tag = info;
                    item.GroupID = info.GroupID;
                    // The item is added under the recent group item, not under info.GroupID,
                    // although it still carries its own GroupID.
                    _profileBox.AddItem(item, recentItem);
                }
            }
        }
        public List<ProfileGroup> AllGroups
        {
            get { return _profileGroup; }
        }

        /// <summary>
        /// Reads a skin XML whose Skin/Graphic entries each name a sprite sheet relative to the
        /// XML's folder, and cuts each sheet into fixed-size slices. It returns false on any
        /// missing file, missing attribute, unknown name or exception. Slices added before the
        /// failure stay in the dictionaries.
        /// </summary>
        public bool InitImage(String fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            String fileDir = Path.GetDirectoryName(fileName);
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(fileName);
                XmlNodeList imageNodes = xDoc.SelectNodes("Skin/Graphic");
                // At least two Graphic entries are required. Their Item names are not checked
                // against each other, so two ProfileIcons sheets would both fill _itemImages.
                if (imageNodes == null || imageNodes.Count < 2)
                {
                    return false;
                }
                foreach (XmlNode imageNode in imageNodes)
                {
                    // A Graphic without a Name attribute throws NullReferenceException here, and
                    // the catch turns that into false.
                    String filePath = Path.Combine(fileDir, imageNode.Attributes["Name"].Value);
                    if (String.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                    {
                        return false;
                    }
                    // The sheet is disposed once the slices are cut, because CutImage draws each slice
                    // into a new bitmap, and also when a bad entry ends the load early.
                    using (Image image = Image.FromFile(filePath))
                    {
                        // The slice size and the target dictionary come from the first Item child
                        // only.
                        XmlNode itemNode = imageNode.SelectSingleNode("Item");
                        if (itemNode == null)
                        {
                            return false;
                        }
                        XmlAttribute attrWidth = itemNode.Attributes["Width"];
                        XmlAttribute attrHeight = itemNode.Attributes["Height"];
                        XmlAttribute attrName = itemNode.Attributes["Name"];
                        if (attrWidth == null || attrHeight == null || attrName == null)
                        {
                            return false;
                        }
                        Size itemSize = new Size(Convert.ToInt32(attrWidth.Value), Convert.ToInt32(attrHeight.Value));
                        Dictionary<String, ImageInfo> dictInfo = null;
                        // ProfileMenuIcons fills the group icons and ProfileIcons fills the
                        // profile icons. Any other name fails the whole load.
                        if (attrName.Value == "ProfileMenuIcons")
                        {
                            dictInfo = _groupImages;
                        }
                        else if (attrName.Value == "ProfileIcons")
                        {
                            dictInfo = _itemImages;
                        }
                        else
                        {
                            return false;
                        }

                        // This selects slices under every Item child, so slices of a later Item
                        // are still cut with the first Item's size and stored in the first Item's
                        // dictionary.
                        XmlNodeList sliceNodes = imageNode.SelectNodes("Item/Slice");
                        if (sliceNodes == null || sliceNodes.Count < 1)
                        {
                            return false;
                        }
                        foreach (XmlNode slice in sliceNodes)
                        {
                            XmlAttribute attrId = slice.Attributes["Id"];
                            XmlAttribute attrLeft = slice.Attributes["Left"];
                            XmlAttribute attrTop = slice.Attributes["Top"];
                            // A slice missing Id, Left or Top is skipped without failing the load.
                            if (attrId != null && attrLeft != null && attrTop != null)
                            {
                                ImageInfo info = new ImageInfo();
                                info.ID = attrId.Value;
                                Point point = new Point(Convert.ToInt32(attrLeft.Value), Convert.ToInt32(attrTop.Value));
                                // For example, Width=32, Height=32, Left=64 and Top=0 cut the
                                // 32x32 square whose top-left corner is at (64,0).
                                info.Image = ImageProcess.CutImage(image, point.X, point.Y, itemSize.Width, itemSize.Height);
                                // A duplicate Id throws ArgumentException and ends the load with
                                // false. Calling InitImage again with the same file fails in this
                                // way.
                                dictInfo.Add(info.ID, info);
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads Group/Item entries, each of which needs id, title, type, sort and icon or is
        /// skipped. InitImage must run first, since a group is kept only when its icon is a key of
        /// _groupImages.
        /// </summary>
        public bool InitGroup(string fileName)
        {
            if (!File.Exists(fileName)) return false;

            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(fileName);
                XmlNodeList xml_groups = xDoc.SelectNodes("Group/Item");
                if (xml_groups == null || xml_groups.Count < 1) return false;

                foreach (XmlNode xml_group in xml_groups)
                {
                    XmlAttribute attr_id = xml_group.Attributes["id"];
                    XmlAttribute attr_title = xml_group.Attributes["title"];
                    XmlAttribute attr_type = xml_group.Attributes["type"];
                    XmlAttribute attr_sort = xml_group.Attributes["sort"];
                    XmlAttribute attr_icon = xml_group.Attributes["icon"];
                    if (attr_id != null && attr_title != null && attr_type != null && attr_sort != null && attr_icon != null)
                    {
                        ProfileGroup group = new ProfileGroup();
                        // A non-numeric id, type or sort throws and the method returns false.
                        // Groups added before that stay in _profileGroup but are not copied to the
                        // display list.
                        group.id = Convert.ToInt32(attr_id.Value);
                        group.title = attr_title.Value;
                        group.type = Convert.ToInt32(attr_type.Value);
                        group.sort = Convert.ToInt32(attr_sort.Value);
                        group.icon = attr_icon.Value;

                        if (_groupImages.ContainsKey(group.icon)) _profileGroup.Add(group);
                    }
                }
                // Sorts by sort, ascending. With sort values 3 and 1, 3 - 1 = 2 is positive, so
                // the group with sort 1 comes first. List.Sort is not stable, so groups with equal
                // sort values may end up in any order.
                _profileGroup.Sort(delegate(ProfileGroup item1, ProfileGroup item2) { return item1.sort - item2.sort; });
                // Each call appends to both lists and nothing clears them first, so calling
                // InitGroup again repeats groups in both.
                foreach (ProfileGroup pfg in _profileGroup)
                {
                    ProfileGroup_Display.Add(pfg);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads one profile per XML file in the top level of the folder. A file that fails to load
        /// or parse is skipped, but a file without Profile/Main stops the whole load with false,
        /// and any profiles added before it are kept and shown.
        /// </summary>
        public bool InitInfo(string path)
        {
            if (!Directory.Exists(path)) return false;
            // Only the top folder is searched, and files are read in the order Directory.GetFiles
            // returns them.
            string[] files = Directory.GetFiles(path, "*.xml", SearchOption.TopDirectoryOnly);
            // One XmlDocument is reused, and each Load replaces its previous content.
            XmlDocument xDoc = new XmlDocument();
            bool loaded = true;
            foreach (string f in files)
            {
                try
                {
                    xDoc.Load(f);
                    ProfileInfo info = new ProfileInfo();
                    XmlNode node = xDoc.SelectSingleNode("Profile/Main");
                    if (node == null)
                    {
                        loaded = false;
                        break;
                    }
                    // Exceptions from GetProfileInfo or GetProfileConfigItems land in the empty
                    // catch below, so that file's profile is not added.
                    GetProfileInfo(node.ChildNodes, ref info);
                    XmlNodeList configNodes = xDoc.SelectNodes("Profile/Config/ConfigItem");
                    info.CusConfigList = GetProfileConfigItems(configNodes);
                    // InitImage must run first, because a profile whose icon is not a key of
                    // _itemImages is dropped without any error.
                    if (_itemImages.ContainsKey(info.IconName))
                    {
                        _profileInfos.Add(info);
                    }
                }
                catch
                {
                }
            }
            // The copy is made after the loop, so profiles read before a break are still shown.
            // Each call appends again.
            foreach (ProfileInfo pfi in _profileInfos)
            {
                ProfileInfos_Display.Add(pfi);
            }
            return loaded;
        }

        /// <summary>
        /// Fills pfi from the children of Profile/Main by element local name. Unknown elements are
        /// ignored, and a repeated element overwrites the earlier value. A non-numeric ID,
        /// IsSysProfile or GroupID throws back to InitInfo, which then skips the file.
        /// </summary>
        private void GetProfileInfo(XmlNodeList xmlNodes, ref ProfileInfo pfi)
        {
            foreach (XmlNode node in xmlNodes)
            {
                switch (node.LocalName)
                {
                    case "ID":
                        pfi.Id = Convert.ToInt32(node.InnerText);
                        break;
                    case "Name":
                        pfi.Name = node.InnerText;
                        break;
                    case "DisplayName":
                        pfi.DisplayName = node.InnerText;
                        break;
                    case "Desc":
                        pfi.Description = node.InnerText;
                        break;
                    case "Format":
                        pfi.Format = node.InnerText;
                        break;
                    case "ExtName":
                        pfi.ExtName = node.InnerText;
                        break;
                    case "IsSysProfile":
                        pfi.IsSysProfile = Convert.ToInt32(node.InnerText);
                        break;
                    case "Type":
                        pfi.Type = node.InnerText;
                        break;
                    case "IconName":
                        pfi.IconName = node.InnerText;
                        break;
                    case "GroupID":
                        pfi.GroupID = Convert.ToInt32(node.InnerText);
                        break;
                    case "Resolution":
                        {
                            // Expects "minWxminH,maxWxmaxH". For example, "320x240,1920x1080"
                            // gives MinResolution 320x240 and MaxResolution 1920x1080. Any other
                            // shape, including one with an uppercase X, leaves both unchanged.
                            string[] arr = node.InnerText.Split(new char[] { ',' });
                            if (arr.Length == 2)
                            {
                                string[] arrMin = arr[0].Split(new char[] { 'x' });
                                string[] arrMax = arr[1].Split(new char[] { 'x' });
                                if (arrMax.Length == 2 && arrMin.Length == 2)
                                {
                                    // A bad number is swallowed here. If only the maximum is bad,
                                    // MinResolution has already been set.
                                    try
                                    {
                                        pfi.MinResolution = new Size(Convert.ToInt32(arrMin[0]), Convert.ToInt32(arrMin[1]));
                                        pfi.MaxResolution = new Size(Convert.ToInt32(arrMax[0]), Convert.ToInt32(arrMax[1]));
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Builds one TagConfigItem for each ConfigItem that has all five attributes, and skips the
        /// others. Label and Description are taken only from children with lang="en_us". For each
        /// child name, the last matching child wins.
        /// </summary>
        private List<TagConfigItem> GetProfileConfigItems(XmlNodeList xmlNodes)
        {
            List<TagConfigItem> cusConfigItems = new List<TagConfigItem>();
            foreach (XmlNode xml_node in xmlNodes)
            {
                TagConfigItem item = new TagConfigItem();
                XmlAttribute attr_name = xml_node.Attributes["name"];
                XmlAttribute attr_group = xml_node.Attributes["group"];
                XmlAttribute attr_readyOnly = xml_node.Attributes["readyOnly"];
                XmlAttribute attr_displayType = xml_node.Attributes["displayType"];
                XmlAttribute attr_valueType = xml_node.Attributes["valueType"];
                if (attr_name != null && attr_group != null && attr_readyOnly != null && attr_displayType != null && attr_valueType != null)
                {
                    item.name = attr_name.Value;
                    item.group = attr_group.Value;
                    // A non-numeric readyOnly throws, and InitInfo treats that as a failed file.
                    item.readyOnly = Convert.ToInt32(attr_readyOnly.Value);
                    item.displayType = attr_displayType.Value;
                    item.valueType = attr_valueType.Value;
                    string strListItem = string.Empty;
                    string strItemValue = string.Empty;
                    foreach (XmlNode node in xml_node.ChildNodes)
                    {
                        // Every child must be an element. A comment or text child fails this cast,
                        // and the exception reaches InitInfo, which skips the profile.
                        XmlElement child = (XmlElement)node;
                        if (child.LocalName == "Label" && child.GetAttribute("lang") == "en_us")
                        {
                            item.labels = child.InnerText;
                        }
                        if (child.LocalName == "Description" && child.GetAttribute("lang") == "en_us")
                        {
                            item.desc = child.InnerText;
                        }
                        if (child.LocalName == "DefaultValue")
                        {
                            item.defaultValue = child.InnerText;
                        }
                        if (child.LocalName == "ListItem")
                        {
                            strListItem = child.InnerText;
                        }
                        if (child.LocalName == "ListValue")
                        {
                            strItemValue = child.InnerText;
                        }
                    }
                    // This runs even when no ListItem child exists, so every config item gets at
                    // least one list entry.
                    item.ListItems = GetItemListValue(strListItem, strItemValue);
                    cusConfigItems.Add(item);
                }
            }
            return cusConfigItems;
        }
        /// <summary>
        /// Pairs the comma-separated names with the values at the same positions. For example,
        /// "Low,High" and "1, 2" give Low=1 and High=2. If there are fewer values than names,
        /// itemValues[i] throws. Empty input gives one item with an empty name and an empty value.
        /// </summary>
        private List<TListItem> GetItemListValue(string listitem, string itemvalue)
        {
            List<TListItem> values = new List<TListItem>();
            string[] names = listitem.Split(new char[] { ',' });
            string[] itemValues = itemvalue.Split(new char[] { ',' });
            for (int i = 0; i < names.Length; i++)
            {
                TListItem item=new TListItem();
                // Names keep their spaces and only values are trimmed, so "Low, High" gives the
                // name " High" with a leading space.
                item.StrName = names[i];
                item.StrValue = itemValues[i].Trim();
                values.Add(item);
            }
            return values;
        }
        /// <summary>
        /// Applies a skin folder to _profileBox. PNG files set button and highlight images by exact
        /// file name, and color.txt and layout.txt set colors and sizes from key=value lines. A
        /// missing folder leaves every default in place, and unknown file names are ignored.
        /// </summary>
        private void LoadSkinsForProfile(string skinPath)
        {
            if (!Directory.Exists(skinPath))
            {
                return;
            }
            String[] skinFiles = Directory.GetFiles(skinPath);
            foreach (String skinFile in skinFiles)
            {
                // Only the extension is lowercased, so the PNG names compared below are
                // case-sensitive.
                if (".png".Equals(Path.GetExtension(skinFile).ToLower()))
                {
                    String itemName = Path.GetFileNameWithoutExtension(skinFile);
                    if (itemName == "CustBtn.MouNormal")
                    {
                        // Image.FromFile keeps the file open for as long as the image exists.
                        _profileBox.btn_custom.MouNormal = (Bitmap)System.Drawing.Image.FromFile(skinFile);
                    }
                    else if (itemName == "CustBtn.MouMouseOn")
                    {
                        _profileBox.btn_custom.MouMouseOn = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "CustBtn.MouMouseDown")
                    {
                        _profileBox.btn_custom.MouMouseDown = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "CustBtn.MouDisabled")
                    {
                        _profileBox.btn_custom.MouDisabled = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "DownBtn.MouNormal")
                    {
                        _profileBox.btn_down.MouNormal = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "DownBtn.MouMouseOn")
                    {
                        _profileBox.btn_down.MouMouseOn = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "DownBtn.MouMouseDown")
                    {
                        _profileBox.btn_down.MouMouseDown = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "DownBtn.MouDisabled")
                    {
                        _profileBox.btn_down.MouDisabled = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "UpBtn.MouNormal")
                    {
                        _profileBox.btn_up.MouNormal = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "UpBtn.MouMouseOn")
                    {
                        _profileBox.btn_up.MouMouseOn = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "UpBtn.MouMouseDown")
                    {
                        _profileBox.btn_up.MouMouseDown = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "UpBtn.MouDisabled")
                    {
                        _profileBox.btn_up.MouDisabled = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "SearchBtn.MouNormal")
                    {
                        _profileBox.btn_search.MouNormal = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "SearchBtn.MouMouseOn")
                    {
                        _profileBox.btn_search.MouMouseOn = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "SearchBtn.MouMouseDown")
                    {
                        _profileBox.btn_search.MouMouseDown = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "SearchBtn.Picture")
                    {
                        // No SearchBtn.MouDisabled name is matched. SearchBtn.Picture fills that
                        // slot instead.
                        _profileBox.btn_search.MouDisabled = (Bitmap)Image.FromFile(skinFile);
                    }
                    else if (itemName == "MouOn")
                    {
                        // One image instance is shared by the group and sub mouse-on slots.
                        _profileBox.Group_mouseOnImage = _profileBox.Sub_mouseOnImage = System.Drawing.Image.FromFile(skinFile);
                    }
                    else if (itemName == "PitchOn")
                    {
                        _profileBox.Sub_selectedImage = System.Drawing.Image.FromFile(skinFile);
                    }
                    else if (itemName == "ItemMenu.MouseOnImage")
                    {
                        _profileBox.Group_selectedImage = System.Drawing.Image.FromFile(skinFile);
                    }
                }
                else if (".txt".Equals(Path.GetExtension(skinFile).ToLower()))
                {
                    // The base name is lowercased, so Color.txt and LAYOUT.txt also match.
                    String fileName = Path.GetFileNameWithoutExtension(skinFile).ToLower();
                    if (fileName == "color")
                    {
                        using (StreamReader colorReader = new StreamReader(skinFile))
                        {
                            while (colorReader.Peek() > -1)
                            {
                                String line = colorReader.ReadLine();
                                // Each line is split at the first '='. "LineColor = #C0C0C0" gives
                                // the key "linecolor" and the value "#C0C0C0", which
                                // ColorTranslator.FromHtml reads. Lines without '=' and unknown
                                // keys are ignored.
                                int sepPos = line.IndexOf('=');
                                if (sepPos != -1)
                                {
                                    String key = line.Substring(0, sepPos).Trim().ToLower();
                                    String value = line.Substring(sepPos + 1).Trim();
                                    if (key == "formatpanbackcolor")
                                    {
                                        // There is no try here, so a value FromHtml cannot parse
                                        // throws out of this method and out of InitControl.
                                        _profileBox.pan_format.BackColor = ColorTranslator.FromHtml(value);
                                    }
                                    else if (key == "devicepanbackcolor")
                                    {
                                        _profileBox.pan_device.BackColor = ColorTranslator.FromHtml(value);
                                    }
                                    else if (key == "subpanbackcolor")
                                    {
                                        _profileBox.pan_sub.BackColor = ColorTranslator.FromHtml(value);
                                    }
                                    else if (key == "formatleftcolor")
                                    {
                                        _profileBox.FormatLeftColor = ColorTranslator.FromHtml(value);
                                    }
                                    else if (key == "deviceleftcolor")
                                    {
                                        _profileBox.DeviceLeftColor = ColorTranslator.FromHtml(value);
                                    }
                                    else if (key == "linecolor")
                                    {
                                        _profileBox.LineColor = ColorTranslator.FromHtml(value);
                                    }
                                }
                            }
                        }
                    }
                    else if (fileName == "layout")
                    {
                        using (StreamReader sr = new StreamReader(skinFile))
                        {
                            while (sr.Peek() > -1)
                            {
                                // Each line has its own try, so a non-numeric value skips only
                                // that line.
                                try
                                {
                                    String line = sr.ReadLine();
                                    int sepPos = line.IndexOf('=');
                                    if (sepPos == -1)
                                    {
                                        continue;
                                    }
                                    String key = line.Substring(0, sepPos).Trim().ToLower();
                                    String value = line.Substring(sepPos + 1).Trim();
                                    switch (key)
                                    {
                                        case "width":
                                            _profileBox.Width = Convert.ToInt32(value);
                                            break;
                                        case "minheight":
                                            _profileBox.MinHeight = Convert.ToInt32(value);
                                            break;
                                        case "maxheight":
                                            _profileBox.MaxHeight = Convert.ToInt32(value);
                                            break;
                                        case "textwidth":
                                            _profileBox.txt_input.Width = Convert.ToInt32(value);
                                            break;
                                        case "textheight":
                                            _profileBox.txt_input.Height = Convert.ToInt32(value);
                                            break;
                                        case "textmargintop":
                                            // Sets both Left and Top, so the order of lines
                                            // matters. "textmargintop=5" then "textmarginleft=8"
                                            // gives Left 8 and Top 5, while the reverse order
                                            // gives Left 5 and Top 5.
                                            _profileBox.txt_input.Left = _profileBox.txt_input.Top = Convert.ToInt32(value);
                                            break;
                                        case "textmarginleft":
                                            _profileBox.txt_input.Left = Convert.ToInt32(value);
                                            break;
                                        case "groupwidth":
                                            _profileBox.Group_pan_width = Convert.ToInt32(value);
                                            break;
                                        case "subwidth":
                                            _profileBox.Sub_pan_width = Convert.ToInt32(value);
                                            break;
                                        case "groupheight":
                                            _profileBox.Group_pan_minHeight = Convert.ToInt32(value);
                                            break;
                                        case "groupitemheight":
                                            _profileBox.Group_item_height = Convert.ToInt32(value);
                                            break;
                                        case "subitemheight":
                                            _profileBox.Sub_item_height = Convert.ToInt32(value);
                                            break;
                                        case "grouppanleft":
                                            _profileBox.Group_pan_left = Convert.ToInt32(value);
                                            break;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
        }

        #region ProfileControl

        /// <summary>
        /// Must run before SetProfileBoxItems, Show and SetRecentItems. Each call creates a new box
        /// and dropdown. The skin is read from "skins\default\profile resource" under the
        /// application folder, and a missing folder is ignored. Returns true whenever the method
        /// completes.
        /// </summary>
        public bool InitControl()
        {
            _profileBox = new ProfileBox();
            _profileBox.SelectedSubItemChanged += new EventHandler(_profileBox_SelectedSubItemChanged);
            _profileBox.ClickSubItem += new EventHandler(_profileBox_ClickSubItem);
            _profileBox.CustomButtonClick += new EventHandler(_profileBox_CustomButtonClick);
            _profileTool = new ProfileToolStrip(_profileBox);
            _profileTool.Closed += new ToolStripDropDownClosedEventHandler(_profileTool_Closed);           
            LoadSkinsForProfile(Path.Combine(Application.StartupPath, "skins", "default", "profile resource"));
            return true;
        }

        public void Show(Point location, int profileId)
        {
            // profileId must be a loaded profile. When none matches, info is null and reading
            // info.GroupID throws NullReferenceException. The group item is looked up with
            // ItemType.None, in the same way SetRecentItems finds the recent group.
            ProfileInfo info = _profileInfos.Find(m => { return m.Id == profileId; });
            ProfileBoxItem subItem = _profileBox.GetItem(ItemType.SubItem, profileId, _profileBox.GetItem(ItemType.None, info.GroupID));
            // The selection is set before the dropdown is shown.
            // _profileBox_SelectedSubItemChanged returns early while _profileTool is hidden, so it
            // does not close the dropdown here.
            _profileBox.SelectedSubItem = subItem;
            if (_profileBox.ActiveControl is TextBox)
            {
                _profileBox.ActiveControl = null;
            }
            _profileBox.ShowSelectedItem();
            _profileTool.Show(location);
            _profileBox.Focus();
        }
        /// <summary>
        /// Rebuilds the box from the display lists, so changes to ProfileGroup_Display or
        /// ProfileInfos_Display appear only after this is called. Layout is suspended while items
        /// are added, and ChangeLayouts runs after ResumeLayout.
        /// </summary>
        public void SetProfileBoxItems()
        {
            _profileBox.SuspendLayout();
            _profileBox.ClearItem();
            // Groups are added before sub items, and each sub item is added under its GroupID.
            this.AddGroupItems(ProfileGroup_Display.ToArray());
            this.AddSubItems(ProfileInfos_Display.ToArray());
            _profileBox.ResumeLayout();
            _profileBox.ChangeLayouts();
        }
        private void AddGroupItems(ProfileGroup[] groups)
        {
            ProfileBoxItem item;
            foreach (ProfileGroup group in groups)
            {
                item = new ProfileBoxItem();
                // Group type 2 becomes ItemType.Group, and every other value becomes
                // ItemType.GroupModeItem.
                item.Type = group.type == 2 ? ItemType.Group : ItemType.GroupModeItem;
                item.ID = group.id;
                // Groups loaded by InitGroup always have their icon in _groupImages. A group a
                // caller puts in ProfileGroup_Display must also have one, or the indexer throws
                // KeyNotFoundException.
                item.ThumbnailsImage = _groupImages[group.icon].Image;
                item.Title = group.title;
                item.ShowDescription = false;
                _profileBox.AddItem(item, null);
            }
        }
        private void AddSubItems(ProfileInfo[] infos)
        {
            ProfileBoxItem item;
            foreach (ProfileInfo info in infos)
            {
                item = new ProfileBoxItem();
                item.Type = ItemType.SubItem;
                item.ID = info.Id;
                // The same rule holds here: a profile a caller adds to ProfileInfos_Display needs
                // its IconName in _itemImages.
                item.ThumbnailsImage = _itemImages[info.IconName].Image;
                item.Title = string.Format("{0}(*.{1})", info.DisplayName, info.ExtName);
                item.Description = info.Description;
                item.ShowDescription = true;
                item.Tag = info;
                item.GroupID = info.GroupID;
                _profileBox.AddItem(item, info.GroupID);
            }
        }

        /// <summary>
        /// 点击定制按钮
        /// </summary>
        public event EventHandler CustomizeButtonClick;//_profileBox.CustomButtonClick 相关

        /// <summary>
        /// Forwards the box's custom button click with the box's sender and arguments unchanged.
        /// </summary>
        private void _profileBox_CustomButtonClick(object sender, EventArgs e)
        {
            if (CustomizeButtonClick != null)
            {
                CustomizeButtonClick(sender, e);
            }
        }
        /// <summary>
        /// 选择对象发生改变
        /// </summary>
        public event ProfileEventHandler SelectedItemChanged;

        /// <summary>
        /// Closes the dropdown when the selection changes while it is open. Changes made while it
        /// is hidden, as in Show and in _profileTool_Closed, are ignored.
        /// </summary>
        private void _profileBox_SelectedSubItemChanged(object sender, EventArgs e)
        {
            if (_profileTool.Visible == false)
            {
                return;
            }
            _profileTool.Close();
        }

        /// <summary>
        /// Clicking a sub item closes the dropdown whether or not the selection changed, and the
        /// resulting Closed event raises SelectedItemChanged.
        /// </summary>
        private void _profileBox_ClickSubItem(object sender, EventArgs e)
        {
            _profileTool.Close();
        }

        /// <summary>
        /// This is the only place SelectedItemChanged is raised, once per closing, with the
        /// selection present at that moment. Info stays null when no sub item is selected or its
        /// Tag is not a ProfileInfo. The group and sub-item selection are reset afterwards, so the
        /// next Show starts from the profile it is given.
        /// </summary>
        private void _profileTool_Closed(object sender, EventArgs e)
        {
            if (SelectedItemChanged != null)
            {
                ProfileEventArgs args = new ProfileEventArgs();
                if (_profileBox.SelectedSubItem != null)
                {
                    args.Info = _profileBox.SelectedSubItem.Tag as ProfileInfo;
                }
                SelectedItemChanged(_profileBox, args);
            }
            _profileBox.SelectedGroup = null;
            _profileBox.SelectedSubItem = null;
        }
        #endregion

    }
    /// <summary>
    /// Carries the profile chosen in the dropdown. Info stays null when nothing was selected.
    /// </summary>
    public class ProfileEventArgs : EventArgs
    {
        public ProfileInfo Info;
    }
}
