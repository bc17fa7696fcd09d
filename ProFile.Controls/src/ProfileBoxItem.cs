using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProFile.Controls
{
    /// <summary>
    /// The kind of a row of the box. ProfileManager makes format groups as Group and device groups
    /// as GroupModeItem; ProfileBox places them as FormatGroup and DeviceGroup: the same values.
    /// </summary>
    public enum ItemType
    {
        None,
        SubItem,
        FormatGroup,
        DeviceGroup,
        Group = FormatGroup,
        GroupModeItem = DeviceGroup
    }

    /// <summary>
    /// A row of the ProfileBox: thumbnail, title and, when ShowDescription, the description under
    /// it, over SelectedImage while selected or MouseOnImage while the mouse is on it. A click
    /// selects it; every change of Selected raises SelectedChanged.
    /// </summary>
    public class ProfileBoxItem : Control
    {
        private bool selected;
        private bool isMouseOn;

        public ProfileBoxItem()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public event EventHandler SelectedChanged;

        public int ID { get; set; }
        public int GroupID { get; set; }
        public ItemType Type { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool ShowDescription { get; set; }
        public Image ThumbnailsImage { get; set; }
        public Image SelectedImage { get; set; }
        public Image MouseOnImage { get; set; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value)
                    return;
                selected = value;
                Invalidate();
                if (SelectedChanged != null)
                    SelectedChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Selected = true;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseOn = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseOn = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image back = selected ? SelectedImage : isMouseOn ? MouseOnImage : null;
            if (back != null)
                e.Graphics.DrawImage(back, ClientRectangle);
            int left = 4;
            if (ThumbnailsImage != null)
            {
                e.Graphics.DrawImage(ThumbnailsImage, left, (Height - ThumbnailsImage.Height) / 2, ThumbnailsImage.Width, ThumbnailsImage.Height);
                left += ThumbnailsImage.Width + 4;
            }
            Rectangle text = new Rectangle(left, 0, Width - left, Height);
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (ShowDescription && !string.IsNullOrEmpty(Description))
            {
                TextRenderer.DrawText(e.Graphics, Title, Font, new Rectangle(left, 0, text.Width, Height / 2), ForeColor, flags | TextFormatFlags.Bottom);
                TextRenderer.DrawText(e.Graphics, Description, Font, new Rectangle(left, Height / 2, text.Width, Height / 2), Color.Gray, flags | TextFormatFlags.Top);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, Title, Font, text, ForeColor, flags | TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }
    }
}
