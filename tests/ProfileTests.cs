/*
 * Loads profile groups, icons and profile XML into ProfileManager and checks how it fills,
 * searches and drives its ProfileBox drop-down. Shipped data comes from beside the test binary;
 * other tests write small groups and profiles into a fresh temp folder to hit the rules for
 * dropping entries. The shipped load runs InitControl, InitImage, InitGroup, InitInfo and then
 * SetProfileBoxItems, and private fields and handlers are reached through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProFile.Controls;
using Xunit;
using static Tests.TestUtil;

namespace Tests
{
    public class ProfileTests
    {
        /// <summary>Loads the profile data shipped beside the exe, the way SWFConverter_Load does.</summary>
        internal static ProfileManager LoadShipped()
        {
            ProfileManager pm = new ProfileManager();
            pm.InitControl();
            // Images load before groups: with no icons loaded InitGroup yields no usable groups,
            // as the sorting test checks.
            Assert.True(pm.InitImage(Application.StartupPath + "\\skins\\ProfileIcons.xml"));
            Assert.True(pm.InitGroup(Application.StartupPath + "\\Group.xml"));
            Assert.True(pm.InitInfo(Application.StartupPath + "\\profile"));
            pm.SetProfileBoxItems();
            return pm;
        }

        internal static T Field<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a renamed field shows up here as a
            // NullReferenceException, and a wrong T as an InvalidCastException.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static ProfileBox Box(ProfileManager pm)
        {
            return Field<ProfileBox>(pm, "_profileBox");
        }

        [Fact]
        public void EveryShippedProfileAppearsInItsGroupOfTheDropDown()
        {
            ProfileManager pm = LoadShipped();
            ProfileBox box = Box(pm);
            // The shipped groups are 1, 2, 3 and 10 in this order; 1 is a format group and 10 a
            // device group, so 10 looked up as a format group is not found.
            Assert.Equal(new[] { 1, 2, 3, 10 }, pm.AllGroups.Select(g => g.id));
            Assert.NotNull(box.GetItem(ItemType.FormatGroup, 1));
            Assert.NotNull(box.GetItem(ItemType.DeviceGroup, 10));
            Assert.Null(box.GetItem(ItemType.FormatGroup, 10));
            int profiles = 0;
            foreach (ProfileGroup g in pm.AllGroups)
                foreach (ProfileInfo p in pm.GetProfileInfos(g.id))
                {
                    // ItemType.None finds the parent group of either kind; each sub item's title
                    // is DisplayName(*.ExtName) and its Tag is the ProfileInfo itself.
                    ProfileBoxItem item = box.GetItem(ItemType.SubItem, p.Id, box.GetItem(ItemType.None, g.id));
                    Assert.Equal(p.DisplayName + "(*." + p.ExtName + ")", item.Title);
                    Assert.Same(p, item.Tag);
                    profiles++;
                }
            // Matching the count of files in the profile folder means no shipped profile may be
            // dropped while loading.
            Assert.Equal(Directory.GetFiles(Path.Combine(Application.StartupPath, "profile")).Length, profiles);
            Assert.NotNull(pm.GetProfileInfo(120));
            Assert.NotNull(pm.GetThumbnails(pm.GetProfileInfo(120).IconName));
            // The skin's button images are loaded and size the buttons.
            Assert.Equal(Field<WebcamMax.XuImageButton>(box, "btn_custom").MouDisabled.Size, Field<WebcamMax.XuImageButton>(box, "btn_custom").Size);
        }

        [Fact]
        public void ConfigItemsPairTheirNamesWithTheValuesAtTheSamePosition()
        {
            ProfileManager pm = LoadShipped();
            TagConfigItem b = pm.GetProfileInfo(120).CusConfigList.Find(c => c.name == "b");
            // Item values must be unique, and defaultValue is an index into ListItems, not a
            // value: here it resolves to "1024 kbps" with value "1024000".
            Assert.Equal(b.ListItems.Count, b.ListItems.Select(i => i.StrValue).Distinct().Count());
            TListItem def = b.ListItems[Convert.ToInt32(b.defaultValue)];
            Assert.Equal("1024 kbps", def.StrName);
            Assert.Equal("1024000", def.StrValue);
            Assert.Equal(new Size(32, 32), pm.GetProfileInfo(120).MinResolution);
        }

        private static string TestData(string groupXml, params string[] profiles)
        {
            // Each call gets a folder named from a new GUID, with the skin files at its root,
            // Group.xml wrapped in Group, and profiles as profile/0.xml, 1.xml and so on.
            string dir = Path.Combine(Path.GetTempPath(), "profiles-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "profile"));
            foreach (string f in Directory.GetFiles(Path.Combine(Application.StartupPath, "skins")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            File.WriteAllText(Path.Combine(dir, "Group.xml"), "<Group>" + groupXml + "</Group>");
            for (int i = 0; i < profiles.Length; i++)
                File.WriteAllText(Path.Combine(dir, "profile", i + ".xml"), profiles[i]);
            return dir;
        }

        private static string Profile(int id, string icon, int group, string listItem = "a,b", string listValue = "1,2")
        {
            // Builds a minimal profile with one list config item; listItem and listValue are comma
            // lists whose counts can be made to differ.
            return "<Profile><Main><ID>" + id + "</ID><DisplayName>P" + id + "</DisplayName><Desc>desc " + id + "</Desc><ExtName>x</ExtName><IconName>" + icon
                + "</IconName><GroupID>" + group + "</GroupID></Main><Config><ConfigItem name='r' group='v' readyOnly='0' displayType='c' valueType='s'>"
                + "<DefaultValue>0</DefaultValue><ListItem>" + listItem + "</ListItem><ListValue>" + listValue + "</ListValue></ConfigItem></Config></Profile>";
        }

        [Fact]
        public void LoadingSortsGroupsAndDropsWhatCannotBeShown()
        {
            // Group 6 sorts before 5; group 7 names a missing icon and 8 has no sort, so both are
            // dropped. Profile 2 names a missing icon, the third file is broken XML, and profile 3
            // has three names for two values, so only profile 1 survives and InitInfo still
            // returns true.
            string dir = TestData(
                "<Item id='5' title='Late' type='2' sort='9' icon='GroupVideo'/><Item id='6' title='Early' type='1' sort='1' icon='GroupAudio'/>"
                + "<Item id='7' title='No icon' type='1' sort='2' icon='Missing'/><Item id='8' title='No sort' type='1' icon='GroupAudio'/>",
                Profile(1, "MP4", 5), Profile(2, "Missing", 5), "<Profile><Main>", Profile(3, "MP3", 6, "a,b,c", "1,2"));
            // A palette sheet (a GIF) is cut as well as a full-colour one.
            using (Bitmap sheet = Solid(Color.Black, 128, 32))
                sheet.Save(Path.Combine(dir, "ProfileIcons.png"), System.Drawing.Imaging.ImageFormat.Gif);
            ProfileManager pm = new ProfileManager();
            // The && lets InitGroup before InitImage either return false or leave the group list
            // empty.
            Assert.False(pm.InitGroup(Path.Combine(dir, "Group.xml")) && pm.AllGroups.Count > 0);
            Assert.True(pm.InitImage(Path.Combine(dir, "ProfileIcons.xml")));
            // The MP3 thumbnail is cut from the black sheet written above, so a black pixel shows
            // the GIF-encoded sheet was cut.
            Assert.Equal(Color.Black.ToArgb(), ((Bitmap)pm.GetThumbnails("MP3")).GetPixel(5, 5).ToArgb());
            Assert.True(pm.InitGroup(Path.Combine(dir, "Group.xml")));
            Assert.Equal(new[] { 6, 5 }, pm.AllGroups.Select(g => g.id));
            Assert.True(pm.InitInfo(Path.Combine(dir, "profile")));
            Assert.Equal(new[] { 1 }, pm.ProfileInfos_Display.Select(p => p.Id));

            File.WriteAllText(Path.Combine(dir, "profile", "9.xml"), "<Profile><Other/></Profile>");
            // A profile with no Main element makes a fresh InitInfo on the folder fail outright,
            // unlike the broken file above, and a missing icon list makes InitImage fail.
            Assert.False(new ProfileManager().InitInfo(Path.Combine(dir, "profile")));
            Assert.False(pm.InitImage(Path.Combine(dir, "none.xml")));
        }

        [Fact]
        public void SearchListsItemsMatchingTitleBeforeDescription()
        {
            ProfileManager pm = LoadShipped();
            ProfileBox box = Box(pm);
            // Two spaces between the words are one gap.
            Field<TextBox>(box, "txt_input").Text = "phone  mp4";
            // The private click handler is invoked directly with a null sender; the results are
            // the ProfileBoxItems left in pan_sub, in display order.
            box.GetType().GetMethod("btn_search_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { null, EventArgs.Empty });
            List<int> found = Field<Panel>(box, "pan_sub").Controls.Cast<ProfileBoxItem>().Select(i => i.ID).ToList();
            // 150 is expected before 120 because title matches are listed before description
            // matches.
            Assert.Equal(new[] { 150, 120 }, found);
            Field<TextBox>(box, "txt_input").Text = "audio";
            box.GetType().GetMethod("btn_search_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { null, EventArgs.Empty });
            Assert.Equal(new[] { 130 }, Field<Panel>(box, "pan_sub").Controls.Cast<ProfileBoxItem>().Select(i => i.ID));
        }

        [Fact]
        public void ChoosingAnItemClosesTheDropDownWithItsProfile()
        {
            ProfileManager pm = LoadShipped();
            ProfileBox box = Box(pm);
            List<ProfileInfo> chosen = new List<ProfileInfo>();
            pm.SelectedItemChanged += (s, e) => chosen.Add(e.Info);
            // Show opens the drop-down with profile 120 chosen, selecting its sub item and marking
            // its format group 1.
            pm.Show(new Point(10, 10), 120);
            Assert.Same(box.GetItem(ItemType.SubItem, 120), box.SelectedSubItem);
            Assert.True(box.GetItem(ItemType.FormatGroup, 1).Selected);
            // Clicking format group 2 refills pan_sub with that group's profiles, here only 130.
            Raise(box.GetItem(ItemType.FormatGroup, 2), "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { 130 }, Field<Panel>(box, "pan_sub").Controls.Cast<ProfileBoxItem>().Select(i => i.ID));
            // Clicking a sub item raises SelectedItemChanged exactly once with its profile and
            // clears SelectedSubItem.
            Raise(box.GetItem(ItemType.SubItem, 130), "OnClick", EventArgs.Empty);
            Assert.Single(chosen);
            Assert.Equal(130, chosen[0].Id);
            Assert.Null(box.SelectedSubItem);
        }

        [Fact]
        public void RecentItemsReplaceTheRecentGroupsRows()
        {
            string dir = TestData("<Item id='1000' title='Recent' type='2' sort='0' icon='GroupVideo'/><Item id='6' title='A' type='1' sort='1' icon='GroupAudio'/>",
                Profile(1, "MP4", 6), Profile(2, "MP3", 6));
            ProfileManager pm = new ProfileManager();
            pm.InitControl();
            pm.InitImage(Path.Combine(dir, "ProfileIcons.xml"));
            pm.InitGroup(Path.Combine(dir, "Group.xml"));
            pm.InitInfo(Path.Combine(dir, "profile"));
            pm.SetProfileBoxItems();
            // Unknown ids such as 99 are skipped, and the second call replaces the first's rows
            // rather than adding to them, keeping the given order 2 then 1.
            pm.SetRecentItems(new[] { 2, 99, 1 });
            pm.SetRecentItems(new[] { 2, 1 });
            ProfileBox box = Box(pm);
            Assert.Equal(new[] { 2, 1 }, box.GetGroupItems(ProfileManager.RecentId).Select(i => i.ID));
        }
    }
}
