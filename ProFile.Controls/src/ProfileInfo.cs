using System.Collections.Generic;
using System.Drawing;

namespace ProFile.Controls
{
    /// <summary>
    /// One output profile, read from profile\*.xml (Profile/Main) by ProfileManager.InitInfo. Type
    /// "0" is video with audio, "1" audio only, "2" video only.
    /// </summary>
    public class ProfileInfo
    {
        public int Id;
        public int IsSysProfile;
        public int GroupID;
        public int Device;
        public string Name;
        public string DisplayName;
        public string Description;
        public string Format;
        public string ExtName;
        public string Type;
        public string IconName;
        public Size MinResolution;
        public Size MaxResolution;
        public List<TagConfigItem> CusConfigList = new List<TagConfigItem>();
    }

    /// <summary>
    /// A group of Group.xml: type 2 is a format group, any other a device group.
    /// </summary>
    public class ProfileGroup
    {
        public int id;
        public int type;
        public int sort;
        public string title;
        public string icon;
    }

    /// <summary>
    /// One setting of a profile (a ConfigItem), with its choices; defaultValue is the index of the
    /// default choice.
    /// </summary>
    public class TagConfigItem
    {
        public string name;
        public string group;
        public int readyOnly;
        public string displayType;
        public string valueType;
        public string labels;
        public string desc;
        public string defaultValue;
        public List<TListItem> ListItems = new List<TListItem>();
    }

    /// <summary>
    /// A choice of a TagConfigItem: the name shown and the value passed on.
    /// </summary>
    public class TListItem
    {
        public string StrName { get; set; }
        public string StrValue { get; set; }
    }

    /// <summary>
    /// An icon cut from a sheet of skins\ProfileIcons.xml.
    /// </summary>
    public class ImageInfo
    {
        public string ID;
        public Image Image;
    }

    public delegate void ProfileEventHandler(object sender, ProfileEventArgs e);
}
