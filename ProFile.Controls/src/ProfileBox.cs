/*
 * Shows two stacked group panels on the left (format and device) and a scrolling panel on the
 * right with the sub items of the selected group. Sub items are not kept as children: they are
 * filed in _sub_items under their group item, and ChangeSubItems moves one list at a time into
 * pan_sub. Selection runs from an item's SelectedChanged through pbi_SelectedChanged into the
 * SelectedGroup and SelectedSubItem setters. Their change events come back to handlers that refill
 * pan_sub or select the owning group. Text typed in the search box starts a 600 ms timer that
 * ranks sub items by title and description matches and shows them in place of the group's list.
 * ChangeLayouts should run after items are added, since it sizes the panels from their item
 * counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProFile.Controls
{
    public partial class ProfileBox : UserControl
    {
        // Events
        public event EventHandler ClickSubItem;
        public event EventHandler SelectedGroupChanged;
        public event EventHandler SelectedSubItemChanged;
        public event EventHandler CustomButtonClick;

        // All ProfileBoxItems (subItems classified by groups).
        private Dictionary<ProfileBoxItem, List<ProfileBoxItem>> _sub_items = new Dictionary<ProfileBoxItem, List<ProfileBoxItem>>();
        private ProfileBoxItem _selectedGroup;
        private ProfileBoxItem _selectedSubItem;

        /// <summary>
        /// Set only by _timer_Tick when a search finds nothing, cleared by every ChangeSubItems
        /// call, and read by pan_sub_Paint.
        /// </summary>
        private bool _show_no_result;//When no resut matches the search,show message.
        private string _no_result_message = "No items match your search.";

        /// <summary>
        /// Shared by the three panel paint handlers and ProfileBox_Paint.
        /// </summary>
        private Pen _pen_line = Pens.Black;//The Color of edge of 2 panels.

        // Border Color
        public Color LineColor
        {
            get { return _pen_line.Color; }
            // Builds a new pen instead of changing the stock one; nothing is invalidated here, so
            // the new colour shows on the next repaint.
            set { _pen_line = new Pen(value); }
        }

        // Width of SubItem panel.
        public int Sub_pan_width
        {
            get { return pan_sub.Width; }
            set { pan_sub.Width = value; }
        }

        // Width of the 2 group panels.
        public int Group_pan_width
        {
            get { return pan_format.Width; }
            // Both group panels always get the same width, and the getter reads only pan_format;
            // ChangeLayouts places pan_sub at pan_device's right edge, so it should run after a
            // change.
            set { pan_format.Width = pan_device.Width = value; }
        }

        // The selected sub item.
        public ProfileBoxItem SelectedSubItem
        {
            get { return _selectedSubItem; }
            // The old item is deselected before the new one is marked, so only one sub item is
            // flagged through this property. _selectedSubItem is assigned before Selected is set,
            // so a re-entrant call from pbi_SelectedChanged with the same item fails the
            // inequality check and stops. Assigning null clears the selection and still raises the
            // event.
            set
            {
                if (_selectedSubItem != value)
                {
                    if (_selectedSubItem != null)
                    {
                        _selectedSubItem.Selected = false;
                    }

                    _selectedSubItem = value;

                    if (_selectedSubItem != null)
                    {
                        _selectedSubItem.Selected = true;
                    }

                    OnSelectedSubItemChanged(EventArgs.Empty);
                }
            }
        }

        // The selected group.
        public ProfileBoxItem SelectedGroup
        {
            get { return _selectedGroup; }
            // Same pattern as SelectedSubItem; the event drives ProfileBox_SelectedGroupChanged,
            // which puts this group's list into pan_sub, or empties it on null.
            set
            {
                if (_selectedGroup != value)
                {
                    if (_selectedGroup != null)
                    {
                        _selectedGroup.Selected = false;
                    }

                    _selectedGroup = value;

                    if (_selectedGroup != null)
                    {
                        _selectedGroup.Selected = true;
                    }

                    OnSelectedGroupChanged(EventArgs.Empty);
                }
            }
        }

        // The min height of this control.
        public int MinHeight { get; set; }

        // The max height of this control.
        public int MaxHeight { get; set; }

        // Image of the selectd state of group items.
        public Image Group_selectedImage { get; set; }

        // Image of the cursor-on state of group items.
        public Image Group_mouseOnImage { get; set; }

        // Image of the selectd state of sub items.
        public Image Sub_selectedImage { get; set; }

        // Image of the cursor-on state of sub items.
        public Image Sub_mouseOnImage { get; set; }

        // The min height of group panels.
        public int Group_pan_minHeight { get; set; }

        // Height of group items.
        public int Group_item_height { get; set; }

        // Height of sub items.
        public int Sub_item_height { get; set; }

        // Width of the left edge of group pans.
        public int Group_pan_left { get; set; }

        // Color of the left edge of FormatGroup.
        public Color FormatLeftColor { get; set; }

        // Color of the left edge of DeviceGroup.
        public Color DeviceLeftColor { get; set; }

        // Add a group, sub item, or other items to FormatGroup or DeviceGroup.
        public void AddItem(ProfileBoxItem pbi, int groupId)
        {
            // ItemType.None makes GetItem search both group panels, format first; if no group has
            // this ID, groupItem is null and the other overload drops a sub item.
            ProfileBoxItem groupItem = GetItem(ItemType.None, groupId);
            AddItem(pbi, groupItem);
        }

        // Add a group, sub item, or other items to FormatGroup or DeviceGroup.
        public void AddItem(ProfileBoxItem pbi, ProfileBoxItem groupItem = null)
        {
            // Handlers and font are attached before the type checks, so an item of any other type
            // is hooked up but placed nowhere.
            pbi.SelectedChanged += pbi_SelectedChanged;
            pbi.Click += pbi_Click;
            pbi.Font = Font;

            if (pbi.Type == ItemType.FormatGroup)
            {
                AddGroupItem(pbi, pan_format);
                return;
            }

            if (pbi.Type == ItemType.DeviceGroup)
            {
                AddGroupItem(pbi, pan_device);
                return;
            }

            if (pbi.Type == ItemType.SubItem )
            {
                // A sub item needs an owning group; with none it is dropped without error.
                if (groupItem == null)
                {
                    return;
                }

                // if it is a new group, init a new List<ProfileBoxItem> for it.
                if (!_sub_items.ContainsKey(groupItem))
                {
                    // A group gets its list on its first sub item, so a group without sub items
                    // has no key, and GetGroupItems returns null for it.
                    List<ProfileBoxItem> item = new List<ProfileBoxItem>();
                    _sub_items.Add(groupItem, item);
                }

                // Sub items take pan_sub's colour even while they are off the panel, because they
                // are only parented there when ChangeSubItems shows their list.
                pbi.BackColor = pan_sub.BackColor;
                pbi.SelectedImage = Sub_selectedImage;
                pbi.MouseOnImage = Sub_mouseOnImage;

                // Duplicates are not checked; adding the same item twice lists it twice.
                _sub_items[groupItem].Add(pbi);
                return;
            }
        }

        // Add a group item to FormatGroup or DeviceGroup.
        private void AddGroupItem(ProfileBoxItem item, Control parent)
        {
            // Only ProfileBoxItem children are counted, so the new item stacks directly below the
            // existing ones; with Group_item_height 20, the third item (count 2) lands at y = 41.
            int itemCount = 0;

            foreach (var v in parent.Controls)
            {
                if (v is ProfileBoxItem)
                {
                    itemCount += 1;
                }
            }

            item.BackColor = parent.BackColor;
            item.SelectedImage = Group_selectedImage;
            item.MouseOnImage = Group_mouseOnImage;

            // The +1 offsets keep the item clear of the top border and of the strip divider, which
            // the panel's Paint handler draws at y = 0 and x = Group_pan_left.
            item.Location = new Point(Group_pan_left + 1, itemCount * Group_item_height + 1);
            item.Size = new Size(parent.Width - Group_pan_left - 1, Group_item_height);

            parent.Controls.Add(item);
        }

        // Get a item by the type,id and group.
        public ProfileBoxItem GetItem(ItemType itemType, int id, ProfileBoxItem groupItem = null)
        {
            ProfileBoxItem item = null;

            // None searches both group panels, format first, so an ID present in both returns the
            // format item; null is returned when nothing matches.
            if (itemType == ItemType.FormatGroup || itemType == ItemType.None)
            {
                foreach (var v in pan_format.Controls)
                {
                    ProfileBoxItem tmp = v as ProfileBoxItem;
                    if (tmp != null && tmp.ID == id)
                    {
                        item = tmp;
                        break;
                    }
                }
            }

            if (itemType == ItemType.DeviceGroup || itemType == ItemType.None)
            {
                // Skipped once the format panel has produced a match.
                if (item == null)
                {
                    foreach (var v in pan_device.Controls)
                    {
                        ProfileBoxItem tmp = v as ProfileBoxItem;
                        if (tmp != null && tmp.ID == id)
                        {
                            item = tmp;
                            break;
                        }
                    }
                }
            }

            // Sub items are looked up in _sub_items rather than pan_sub, so hidden items are found
            // too. A null groupItem searches every group in dictionary order and returns the first
            // ID match; ItemType.None never reaches sub items.
            if (itemType == ItemType.SubItem)
            {
                foreach (var v in _sub_items.Keys)
                {
                    if (groupItem == null || groupItem == v)
                    {
                        foreach (var item2 in _sub_items[v])
                        {
                            if (item2.ID == id)
                            {
                                item = item2;
                                break;
                            }
                        }

                        // Stops scanning further groups once the inner loop has found the item.
                        if (item != null)
                        {
                            break;
                        }
                    }
                }
            }

            return item;
        }

        // Get all sub items by groupId.
        public List<ProfileBoxItem> GetGroupItems(int groupId)
        {
            // Matches groups by ID rather than reference and returns the stored list itself, so a
            // caller's edits change what the next ChangeSubItems for that group shows.
            foreach (var v in _sub_items.Keys)
            {
                if (v.ID == groupId)
                {
                    return _sub_items[v];
                }
            }

            return null;
        }

        // Get all sub items by a group.
        public List<ProfileBoxItem> GetGroupItems(ProfileBoxItem group)
        {
            // Compares IDs, not references, so a different instance with the same ID still finds
            // the list.
            foreach (var v in _sub_items.Keys)
            {
                if (v.ID == group.ID)
                {
                    return _sub_items[v];
                }
            }

            return null;
        }

        // Clear all items
        public void ClearItem()
        {
            // Clearing the panels removes every item from view. The setters then deselect the old
            // items and raise both change events; the group event runs ChangeSubItems(null) on the
            // already empty pan_sub.
            pan_sub.Controls.Clear();
            pan_format.Controls.Clear();
            pan_device.Controls.Clear();

            SelectedGroup = null;
            SelectedSubItem = null;

            // Each list is emptied before the dictionary drops it, so lists a caller obtained from
            // GetGroupItems also become empty.
            foreach (var v in _sub_items.Keys)
            {
                _sub_items[v].Clear();
            }

            _sub_items.Clear();
        }

        // Show the selected item.
        public void ShowSelectedItem()
        {
            // Top is in pan_sub client coordinates, which already include the scroll offset, so a
            // negative Top means the item is scrolled above view.
            if (SelectedSubItem == null)
            {
                return;
            }

            // The scroll position the selected item is in.
            int value = -1;

            // If the selected item is above the valibe area,set the scroll position to it's topmost.
            if (SelectedSubItem.Top < 0)
            {
                // Scrolls up so the item's top reaches the panel's top; e.g. scroll value 100 and
                // Top -40 give 60.
                value = pan_sub.VerticalScroll.Value + SelectedSubItem.Top;
            }
            // If the selected item is below the valibe area,set the scroll position to it's bottomost.
            else if (SelectedSubItem.Top + SelectedSubItem.Height > Height)
            {
                // Scrolls down just far enough for the item's bottom to reach the control's
                // height; e.g. scroll 0, Top 280, item Height 20, DisplayRectangle.Top 0 and
                // control Height 280 give 20.
                value = pan_sub.VerticalScroll.Value + SelectedSubItem.Top + SelectedSubItem.Height - DisplayRectangle.Top - Height;
            }
            else
            {
                return;
            }

            // Set limit to the position.
            if (value > pan_sub.VerticalScroll.Maximum)
            {
                value = pan_sub.VerticalScroll.Maximum;
            }
            else if (value < pan_sub.VerticalScroll.Minimum)
            {
                value = pan_sub.VerticalScroll.Minimum;
            }

            // AutoScrollPosition is set with a positive offset even though it reads back negative.
            pan_sub.AutoScrollPosition = new Point(0, value);
        }

        // Support scrolling.
        private void ProfileBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel scrolls pan_sub only when its scrollbar shows; one notch (Delta 120) moves
            // it 120 pixels, clamped to the scrollbar range.
            if (pan_sub.VerticalScroll.Visible)
            {
                int value = pan_sub.VerticalScroll.Value - e.Delta;

                if (value < pan_sub.VerticalScroll.Minimum)
                {
                    value = pan_sub.VerticalScroll.Minimum;

                }
                else if (value > pan_sub.VerticalScroll.Maximum)
                {
                    value = pan_sub.VerticalScroll.Maximum;
                }

                // Skips the assignment when clamping leaves the position unchanged.
                if (value != pan_sub.VerticalScroll.Value)
                {
                    pan_sub.AutoScrollPosition = new Point(0, value);
                }
            }
        }

        /// <summary>
        /// Searches at once and shows the results, without the group parking and no-result message
        /// of the timer path; blank input is ignored. The constructor disables this button.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            string input = txt_input.Text.Trim();

            if (string.IsNullOrEmpty(input))
            {
                return;
            }

            List<ProfileBoxItem> result = Search(input);
            ChangeSubItems(result);
        }

        // Clear the search text when the search box loses focus.
        private void txt_input_Leave(object sender, EventArgs e)
        {
            // Emptying the text raises TextChanged, which restores any group parked by a timed
            // search.
            txt_input.Text = "";
        }

        /// <summary>
        /// _search_now holds the last text the timer searched, so an unchanged query is not rerun;
        /// _old_selected_group_tmp holds the group to restore when the box is emptied.
        /// </summary>
        string _search_now = "";
        private ProfileBoxItem _old_selected_group_tmp;
        private void txt_input_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke restarts the timer, so a search waits until typing pauses.
            _timer.Stop();
            if (!string.IsNullOrEmpty(txt_input.Text.Trim()))
            {
                _timer.Start();
            }
            else
            {
                // Blank text resets the last query and reselects any parked group, which refills
                // pan_sub with its items and scrolls to the selected sub item.
                _search_now = "";

                if (_old_selected_group_tmp != null)
                {
                    SelectedGroup = _old_selected_group_tmp;
                    ShowSelectedItem();
                    _old_selected_group_tmp = null;
                }
            }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            string str = txt_input.Text.Trim();
            // A pause that leaves the trimmed text unchanged, e.g. after typing a trailing space,
            // does nothing.
            if (str == _search_now)
            {
                return;
            }

            _search_now = str;
            List<ProfileBoxItem> result = Search(_search_now);

            // A group is parked only if one is selected, so a second search while results are
            // showing keeps the first parked group. Setting null raises the change event, which
            // empties pan_sub before the results fill it.
            if (SelectedGroup != null)
            {
                _old_selected_group_tmp = SelectedGroup;
                SelectedGroup = null;
            }

            ChangeSubItems(result);

            // ChangeSubItems clears the flag, so it is set afterwards and pan_sub is repainted to
            // show the message.
            if (result == null || result.Count == 0)
            {
                _show_no_result = true;
                pan_sub.Invalidate();
            }
        }

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can touch controls; its
        /// interval and handler are set in the constructor.
        /// </summary>
        private Timer _timer = new Timer();

        // Get the search result.
        private List<ProfileBoxItem> Search(string text)
        {
            // Store all items (and it's state, matching type) satisfy the searching condition.
            List<SearchItem> items_all = new List<SearchItem>();

            // An array which stor all search words. Repeated spaces give no empty word, which
            // would match every title.
            string[] texts = text.ToLower().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // Get search results.
            GetSearchResult(texts, pan_format.Controls, ref items_all);
            // Only sub items of groups on the two group panels are searched.
            GetSearchResult(texts, pan_device.Controls, ref items_all);

            // Sort
            Comparison<SearchItem> compare = (item1, item2) =>
            {
                // Ranks by more matched words first, then title matches before description-only
                // ones, then the earliest matching word. E.g. for "hd cam", an item matching both
                // words ranks above one matching only "cam" in its title. Sort is not stable, so
                // full ties have no fixed order.
                if (item1.MatchValue == item2.MatchValue)
                {
                    if (item1.MatchType == item2.MatchType)
                    {
                        return item1.FirstIndex - item2.FirstIndex;
                    }

                    return item2.MatchType - item1.MatchType;
                }

                return item2.MatchValue - item1.MatchValue;
            };

            items_all.Sort(compare);

            // Get the search results.
            List<ProfileBoxItem> result = new List<ProfileBoxItem>();

            foreach (var v in items_all)
            {
                result.Add(v.Item);
            }

            return result;
        }

        // Search in search terms.
        private void GetSearchResult(string[] keys_search, Control.ControlCollection groups, ref List<SearchItem> items_all)
        {
            foreach (var control in groups)
            {
                ProfileBoxItem group = control as ProfileBoxItem;

                // A group is searched only if its list is non-empty and its first sub item carries
                // the group's ID; otherwise the whole list is skipped.
                if (group != null
                    && _sub_items.ContainsKey(group)
                    && _sub_items[group].Count > 0
                    && group.ID == _sub_items[group][0].GroupID)
                {
                    foreach (var item in _sub_items[group])
                    {
                        int int_matchValue = 0;//Total number
                        int int_firstIndex = -1;//Position of the first matching

                        // Match type: 1 for the title, 0 for the description.
                        int int_type = -1;

                        // Each word counts at most once per item: the title is checked first, and
                        // the description only when the title misses.
                        for (int i = 0; i < keys_search.Length; i++)
                        {
                            // Where is the result match.
                            bool matched = false;

                            if (item.Title.ToLower().Contains(keys_search[i]))
                            {
                                // int_type keeps the best type over all words. E.g. for "usb
                                // 720p", with usb only in the description and 720p in the title,
                                // the type ends as 1, MatchValue 2 and FirstIndex 0.
                                if (int_type < 1)
                                {
                                    int_type = 1;
                                }

                                matched = true;
                            }
                            else if (item.Description.ToLower().Contains(keys_search[i]))
                            {
                                if (int_type < 0)
                                {
                                    int_type = 0;
                                }

                                matched = true;
                            }

                            if (matched)
                            {
                                int_matchValue += 1;

                                if (int_firstIndex == -1)
                                {
                                    int_firstIndex = i;
                                }
                            }
                        }

                        // Items matching no word are left out of the results.
                        if (int_matchValue > 0)
                        {
                            SearchItem tmpitem = new SearchItem();
                            tmpitem.Item = item;
                            tmpitem.FirstIndex = int_firstIndex;
                            tmpitem.MatchValue = int_matchValue;
                            tmpitem.MatchType = int_type;
                            items_all.Add(tmpitem);
                        }
                    }
                }
            }
        }

        // Click event of items.
        private void pbi_Click(object sender, EventArgs e)
        {
            // Only clicks on an already selected sub item are forwarded as ClickSubItem, with the
            // click's EventArgs but with this control, not the item, as sender.
            ProfileBoxItem pbi = sender as ProfileBoxItem;
            if (pbi == null || !pbi.Selected)
            {
                return;
            }

            if (pbi.Type == ItemType.SubItem)
            {
                OnClickSubItem(e);
            }
        }

        // Handle the SelectChanged event of items.
        private void pbi_SelectedChanged(object sender, EventArgs e)
        {
            // Only changes to the selected state are acted on, since the setters deselect the
            // previous item themselves; any type other than SubItem, including None, is treated as
            // a group.
            ProfileBoxItem pbi = sender as ProfileBoxItem;
            if (pbi == null || !pbi.Selected)
            {
                return;
            }

            if (pbi.Type == ItemType.SubItem)
            {
                SelectedSubItem = pbi;
            }
            else//Others are group items.
            {
                SelectedGroup = pbi;
            }
        }

        private void ProfileBox_SelectedSubItemChanged(object sender, EventArgs e)
        {
            if (SelectedSubItem != null)
            {
                // Finds the owning group by the sub item's GroupID in both group panels and
                // selects it if needed, keeping the group column in step with a sub item chosen
                // from search results.
                ProfileBoxItem groupItem = GetItem(ItemType.None, SelectedSubItem.GroupID);

                if (!groupItem.Selected)
                {
                    groupItem.Selected = true;
                }
            }
        }

        private void ProfileBox_SelectedGroupChanged(object sender, EventArgs e)
        {
            // A group without sub items has no key, so pan_sub is emptied.
            if (SelectedGroup != null && _sub_items.ContainsKey(SelectedGroup))
            {
                ChangeSubItems(_sub_items[SelectedGroup]);
            }
            else
            {
                ChangeSubItems(null);
            }
        }

        // Change the items shown in SubItem panel with setting the position and size.
        public void ChangeSubItems(List<ProfileBoxItem> items)
        {
            // Items are re-parented into pan_sub. Clearing first removes the previous set, which
            // stays in _sub_items; a null or empty list leaves the panel blank.
            SuspendLayout();
            _show_no_result = false;
            pan_sub.Controls.Clear();

            // Column 0 is left for the divider that pan_sub_Paint draws, so items start at x = 1.
            int width = pan_sub.Width - 1;

            if (items != null && items.Count > 0)
            {
                // Approximate enough space for the Vertical Scrollbar if it needed.
                if (items.Count * Sub_item_height + 1 > pan_sub.Height)
                {
                    // 17 pixels are kept for the scrollbar when rows overflow; e.g. 10 items of
                    // height 30 in the 276-high panel give 301 > 276, so a 204-wide panel gives
                    // items 186 pixels.
                    width -= 17;
                }

                int i = 0;
                foreach (var v in items)
                {
                    v.Location = new Point(1, i * Sub_item_height);
                    v.Size = new Size(width, Sub_item_height);
                    pan_sub.Controls.Add(v);
                    i++;
                }
            }

            ResumeLayout();
        }

        private void ProfileBox_Load(object sender, EventArgs e)
        {
            // Brings the selected sub item into view when the control loads, in case one was
            // chosen beforehand.
            ShowSelectedItem();
        }

        // Trigger the ClickSubItem event.
        protected virtual void OnClickSubItem(EventArgs e)
        {
            if (ClickSubItem != null)
            {
                ClickSubItem.Invoke(this, e);
            }
        }

        // Trigger the SelectedGroupChanged event.
        protected virtual void OnSelectedGroupChanged(EventArgs e)
        {
            // Also reaches ProfileBox_SelectedGroupChanged, which the constructor subscribes.
            if (SelectedGroupChanged != null)
            {
                SelectedGroupChanged.Invoke(this, e);
            }
        }

        // Trigger the SelectedSubItemChanged event.
        protected virtual void OnSelectedSubItemChanged(EventArgs e)
        {
            if (SelectedSubItemChanged != null)
            {
                SelectedSubItemChanged.Invoke(this, e);
            }
        }

        /// <summary>
        /// Passes the Customize button click on with this control as sender.
        /// </summary>
        private void btn_custom_Click(object sender, EventArgs e)
        {
            if (CustomButtonClick != null)
            {
                CustomButtonClick.Invoke(this, e);
            }
        }

        // Setting the element's bounds.
        public void ChangeLayouts()
        {

            // Stacks, top to bottom, the search row, the format panel, the device panel and the
            // button row, then derives the control's height from that stack. Button sizes come
            // from their MouDisabled images, so those must be set before this runs.
            SuspendLayout();

            btn_search.Top = txt_input.Top;
            btn_search.Left = txt_input.Left + txt_input.Width;
            btn_search.Size = btn_search.MouDisabled.Size;

            // The gap above the text box is repeated below it; e.g. Top 3 and Height 21 put
            // pan_format at 27, and 3 items of height 20 make it 60 high.
            pan_format.Top = txt_input.Top + txt_input.Height + txt_input.Top;
            // Count takes every child, which here are the group items placed by AddGroupItem.
            pan_format.Height = pan_format.Controls.Count * Group_item_height;

            pan_device.Top = pan_format.Top + pan_format.Height;
            pan_device.Height = pan_device.Controls.Count * Group_item_height;

            btn_custom.Size = btn_custom.MouDisabled.Size;
            btn_up.Size = btn_up.MouDisabled.Size;
            btn_down.Size = btn_down.MouDisabled.Size;
            btn_custom.Size = btn_custom.MouDisabled.Size;

            btn_custom.Top = btn_up.Top = btn_down.Top = pan_device.Top + pan_device.Height + 1;
            btn_custom.Left = Group_pan_left;
            // Up and down sit right-aligned to the group column, with down outermost.
            btn_down.Left = pan_device.Width - btn_down.Width;
            btn_up.Left = btn_down.Left - btn_up.Width;

            // Set the Height of group panels according to the height of this control.
            Height = btn_custom.Top + btn_custom.Height + 2;

            // When the stack is shorter than MinHeight, the button row moves to the bottom and the
            // spare height goes to the device panel, or to the format panel when the device panel
            // is empty. E.g. device at 87 and MinHeight 280 with 15-high buttons: buttons at 263,
            // device height 175.
            if (Height < MinHeight)
            {

                Height = MinHeight;
                btn_custom.Top = btn_up.Top = btn_down.Top = Height - btn_custom.Height - 2;

                // Set the Height of the first group panel which has items.
                if (pan_device.Controls.Count != 0)
                {
                    pan_device.Height = btn_custom.Top - pan_device.Top - 1;
                }
                else
                {
                    pan_format.Height = btn_custom.Top - pan_format.Top - 1;
                }
            }

            // pan_sub always spans the full height, to the right of the group column.
            pan_sub.Top = 0;
            pan_sub.Height = Height;
            pan_format.Left = pan_device.Left = 0;
            pan_sub.Left = pan_device.Left + pan_device.Width;

            ResumeLayout();
        }

        // The DrawLine part.
        private void pan_sub_Paint(object sender, PaintEventArgs e)
        {
            // The line at x = 0 separates the sub panel from the group column; the no-result
            // message is drawn at a fixed position.
            e.Graphics.DrawLine(_pen_line, new Point(0, 0), new Point(0, pan_sub.Height));

            if (_show_no_result)
            {
                e.Graphics.DrawString(_no_result_message, Font, Brushes.Gray, new Point(65, 36));
            }
        }

        private void pan_format_Paint(object sender, PaintEventArgs e)
        {
            // Fills the coloured strip, draws the rotated label centred in it if the label fits
            // the panel height, then the top border and the strip divider.
            using (SolidBrush brush = new SolidBrush(FormatLeftColor))
            {
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, Group_pan_left, pan_format.Height));
            }
            int x = 0;
            int y = 0;
            Image img =GetFBmp("Format", ref x, ref y);
            // x is the text's width and y its height; after rotation the height centres the label
            // across the strip and the width along it. E.g. a 60×16 label in a 20-wide strip of a
            // 100-high panel goes to (2, 20).
            if (x <= pan_format.Height)
            {
                e.Graphics.DrawImage(img, new Point((Group_pan_left - y) >> 1, (pan_format.Height - x) >> 1));
            }
            img.Dispose();
            e.Graphics.DrawLine(_pen_line, new Point(0, 0), new Point(pan_format.Width, 0));
            e.Graphics.DrawLine(_pen_line, new Point(Group_pan_left, 0), new Point(Group_pan_left, pan_format.Height));
        }

        private void pan_device_Paint(object sender, PaintEventArgs e)
        {
            // Same drawing as pan_format_Paint, with the device colour and label.
            using (SolidBrush brush = new SolidBrush(DeviceLeftColor))
            {
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, Group_pan_left, pan_device.Height));
            }
            int x = 0;
            int y = 0;
          
         Image img =GetFBmp("Device", ref x, ref y);
         if (x <= pan_device.Height)
         {
             e.Graphics.DrawImage(img, new Point((Group_pan_left - y) >> 1, (pan_device.Height - x) >> 1));
         }
         img.Dispose();
            
            e.Graphics.DrawLine(_pen_line, new Point(0, 0), new Point(pan_device.Width, 0));
            e.Graphics.DrawLine(_pen_line, new Point(Group_pan_left, 0), new Point(Group_pan_left, pan_device.Height));
        }

        private void ProfileBox_Paint(object sender, PaintEventArgs e)
        {
            // Draws the separator just above the button row, as wide as the group column.
            e.Graphics.DrawLine(_pen_line, new Point(0, btn_custom.Top - 1), new Point(pan_device.Width, btn_custom.Top - 1));

        }

        /// <summary>
        /// Measures the text, then draws it rotated into a square bitmap whose side is the text
        /// width. FWidth and FHeight return the unrotated text size, and a new bitmap is built on
        /// each call, which the caller disposes.
        /// </summary>
        private Image GetFBmp(string text, ref int FWidth, ref int FHeight)
        {
            Graphics gg = this.CreateGraphics();
            Font font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            Brush fbrush = new SolidBrush(Color.White);
            SizeF FStringSize = gg.MeasureString(text, font);
            gg.Dispose();
            FWidth = (int)FStringSize.Width;
            FHeight = (int)FStringSize.Height;
            Bitmap bt = new Bitmap((int)FStringSize.Width, (int)FStringSize.Width);
            Graphics g = Graphics.FromImage(bt);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            //旋转该图像
            g.TranslateTransform((int)FStringSize.Width / 2, (int)FStringSize.Width / 2);
            // A 270 degree turn about the square's center makes the text read bottom to top. Text
            // drawn at (0,0) ends up in the left column, FHeight wide and FWidth tall.
            g.RotateTransform(270);
            // Moving the origin back makes the rotation pivot on the square's centre instead of
            // its corner.
            g.TranslateTransform(-(int)FStringSize.Width / 2, -(int)FStringSize.Width / 2);
            //绘制图像
            fbrush.Dispose();
            fbrush = new SolidBrush(System.Drawing.Color.Black);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // Draws black antialiased text; the rest of the new bitmap stays transparent.
            g.DrawString(text, font, fbrush, new PointF(0, 0));
            g.ResetTransform();
            g.Dispose();
            fbrush.Dispose();
            font.Dispose();
            //图像为转换后图像
            return bt;

        }

        public ProfileBox()
        {
            InitializeComponent();

            Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            // A search runs 600 ms after the last keystroke.
            _timer.Interval = 600;
            _timer.Tick += _timer_Tick;
            // Subscribed before any caller can attach, so the internal refresh runs ahead of
            // outside handlers for the same event.
            SelectedGroupChanged += ProfileBox_SelectedGroupChanged;
            SelectedSubItemChanged += ProfileBox_SelectedSubItemChanged;
            MouseWheel += ProfileBox_MouseWheel;
            btn_search.Enabled = false;
            // Search, up and down buttons start disabled; searching relies on the timer.
            btn_down.Enabled = btn_up.Enabled = false;
        }
    }

    // A temporary class to store item.
    class SearchItem
    {
        /// <summary>
        /// Ranking data for one sub item during Search: FirstIndex is the position of its first
        /// matching word, MatchValue the number of matched words, and MatchType 1 if any word hit
        /// the title, else 0.
        /// </summary>
        public ProfileBoxItem Item { get; set; }
        public int FirstIndex { get; set; }
        public int MatchValue { get; set; }
        public int MatchType { get; set; }
    }
}
