/*
 * Turns a PictureBox into a button a form can use as AcceptButton or CancelButton through
 * IButtonControl. Mouse and enable handlers update the three flags and call SetStateImage, which
 * swaps the PictureBox's Image, as each image setter does. OnPaint lets the PictureBox draw that
 * picture first and lays icon and text over it, and clicks from the mouse or PerformClick hand a
 * DialogResult other than None to the form.
 */
namespace daltavik.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Picture button: shows NormalImage, HoverImage, DownImage, UpImage (after a release over it)
    /// or DisabledImage by mouse and enabled state, then paints ButtonIcon (when ShowIcon) and Text
    /// over it. ButtonState ("Normal" or "Change"; null counts as "Normal") tells the owner which
    /// skin the images come from.
    /// </summary>
    public class ImageButton : PictureBox, IButtonControl
    {
        private Image normalImage;
        private Image upImage;
        private Image hoverImage;
        private Image downImage;
        private Image disabledImage;
        private Image buttonIcon;
        private bool isMouseEnter;
        private bool isMouseDown;
        /// <summary>
        /// Set by a release and cleared only by the next MouseEnter, so after a click UpImage stays
        /// while the pointer remains over the button; a later press still shows DownImage because
        /// the pressed check comes first.
        /// </summary>
        private bool isReleased;

        public ImageButton()
        {
            BackColor = Color.Transparent;
        }

        public string ButtonState { get; set; }

        public bool ShowIcon { get; set; }

        public DialogResult DialogResult { get; set; }

        public Image NormalImage { get { return normalImage; } set { normalImage = value; SetStateImage(); } }

        public Image UpImage { get { return upImage; } set { upImage = value; SetStateImage(); } }

        public Image HoverImage { get { return hoverImage; } set { hoverImage = value; SetStateImage(); } }

        public Image DownImage { get { return downImage; } set { downImage = value; SetStateImage(); } }

        public Image DisabledImage { get { return disabledImage; } set { disabledImage = value; SetStateImage(); } }

        /// <summary>
        /// The icon is painted in OnPaint rather than held in Image, so a change only needs a
        /// repaint.
        /// </summary>
        public Image ButtonIcon { get { return buttonIcon; } set { buttonIcon = value; Invalidate(); } }

        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        /// <summary>
        /// Disabled, then pressed, released-over, hover, normal. A null image shows nothing.
        /// </summary>
        private void SetStateImage()
        {
            if (!Enabled)
                Image = disabledImage;
            else if (isMouseDown)
                Image = downImage;
            else if (isMouseEnter)
                Image = isReleased ? upImage : hoverImage;
            else
                Image = normalImage;
        }

        public void NotifyDefault(bool value)
        {
        }

        /// <summary>
        /// A form calls this for Enter or Escape when the button is its AcceptButton or
        /// CancelButton; a disabled button ignores it.
        /// </summary>
        public void PerformClick()
        {
            if (Enabled)
                OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            // For a modal dialog, setting the form's DialogResult closes it with that result; None
            // leaves the form's result untouched.
            if (form != null && DialogResult != DialogResult.None)
                form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseEnter = true;
            isReleased = false;
            SetStateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseEnter = false;
            isMouseDown = false;
            SetStateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button marks a press, while a release of any button clears it and sets
            // isReleased.
            if (e.Button == MouseButtons.Left)
                isMouseDown = true;
            SetStateImage();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isMouseDown = false;
            isReleased = true;
            SetStateImage();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            SetStateImage();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// The icon sits at the left, vertically centred; the text is centred in the space after it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            int left = 0;
            if (ShowIcon && buttonIcon != null)
            {
                // The icon is scaled to the height with its aspect kept in integer maths: a 32x24
                // icon on a button 20 pixels high becomes 26x20 at (4, 0), and the text then
                // starts at x 30.
                int size = Math.Min(buttonIcon.Height, Height);
                int width = size * buttonIcon.Width / buttonIcon.Height;
                pe.Graphics.DrawImage(buttonIcon, 4, (Height - size) / 2, width, size);
                left = 4 + width;
            }
            if (!string.IsNullOrEmpty(Text))
            {
                Rectangle textRect = new Rectangle(left, 0, Width - left, Height);
                // Disabled buttons draw their text in the system gray instead of ForeColor.
                TextRenderer.DrawText(pe.Graphics, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
