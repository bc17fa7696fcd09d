/*
 * Builds a skinned push button from a UserControl with a stretched background picture and a
 * transparent auto-sized label over it. Image setters, ButtonState and the mouse and enable
 * handlers all funnel into SetStateImage, which picks a picture from Enabled and two flags and
 * lets Pick swap in the *Change variant. The label forwards its mouse events to the same handlers
 * so the flags stay right while the pointer is over the text.
 */
namespace daltavik.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Skinned button: its background is MouNormal, MouMouseOn, MouMouseDown or MouDisabled by
    /// mouse and enabled state (the *Change image of that state while ButtonState is "Change" and
    /// one is set), and the label buttonText shows Caption. Clicks on the label count as clicks on
    /// the button.
    /// </summary>
    public class ButtonControl : UserControl
    {
        public Label buttonText;
        private string buttonState;
        private bool isMouseEnter;
        private bool isMouseDown;
        private Bitmap mouNormal, mouMouseOn, mouMouseDown, mouDisabled;
        private Bitmap mouNormalChange, mouMouseOnChange, mouMouseDownChange, mouDisabledChange;

        public ButtonControl()
        {
            buttonText = new Label();
            buttonText.AutoSize = true;
            buttonText.BackColor = Color.Transparent;
            // Moving the pointer from the control onto the label gives the control MouseLeave;
            // forwarding the label's MouseEnter restores the hover picture, and the forwarded
            // arguments keep the label's coordinates.
            buttonText.Click += (s, e) => OnClick(e);
            buttonText.MouseEnter += (s, e) => OnMouseEnter(e);
            buttonText.MouseLeave += (s, e) => OnMouseLeave(e);
            buttonText.MouseDown += (s, e) => OnMouseDown(e);
            buttonText.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(buttonText);
            BackColor = Color.Transparent;
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        public string Caption
        {
            get { return buttonText.Text; }
            set
            {
                buttonText.Text = value;
                // The label is placed only here, from the sizes at the time of the call; for
                // example Height 30 and a label height of 13 give Top (30 - 13) >> 1 = 8.
                buttonText.Top = (Height - buttonText.Height) >> 1;
                buttonText.Left = (Width - buttonText.Width) >> 1;
            }
        }

        public bool LabHint { get; set; }

        public string ButtonState { get { return buttonState; } set { buttonState = value; SetStateImage(); } }

        public Bitmap MouNormal { get { return mouNormal; } set { mouNormal = value; SetStateImage(); } }
        public Bitmap MouMouseOn { get { return mouMouseOn; } set { mouMouseOn = value; SetStateImage(); } }
        public Bitmap MouMouseDown { get { return mouMouseDown; } set { mouMouseDown = value; SetStateImage(); } }
        public Bitmap MouDisabled { get { return mouDisabled; } set { mouDisabled = value; SetStateImage(); } }
        public Bitmap MouNormalChange { get { return mouNormalChange; } set { mouNormalChange = value; SetStateImage(); } }
        public Bitmap MouMouseOnChange { get { return mouMouseOnChange; } set { mouMouseOnChange = value; SetStateImage(); } }
        public Bitmap MouMouseDownChange { get { return mouMouseDownChange; } set { mouMouseDownChange = value; SetStateImage(); } }
        public Bitmap MouDisabledChange { get { return mouDisabledChange; } set { mouDisabledChange = value; SetStateImage(); } }

        /// <summary>
        /// Uses the *Change picture only when buttonState is exactly "Change" (case-sensitive) and
        /// that picture is set; a null state or a missing picture falls back to the plain one.
        /// </summary>
        private Bitmap Pick(Bitmap normal, Bitmap change)
        {
            return buttonState == "Change" && change != null ? change : normal;
        }

        private void SetStateImage()
        {
            // Disabled is checked first, so a disabled button never shows the pressed or hover
            // picture even with a flag still set; a null picture clears the background.
            if (!Enabled)
                BackgroundImage = Pick(mouDisabled, mouDisabledChange);
            else if (isMouseDown)
                BackgroundImage = Pick(mouMouseDown, mouMouseDownChange);
            else if (isMouseEnter)
                BackgroundImage = Pick(mouMouseOn, mouMouseOnChange);
            else
                BackgroundImage = Pick(mouNormal, mouNormalChange);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseEnter = true;
            SetStateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseEnter = false;
            // Leaving also drops the press, so pulling the pointer off while the button is held
            // shows the hover picture, not the pressed one, when it comes back.
            isMouseDown = false;
            SetStateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Assigned rather than only set, so a right or middle press clears the pressed look
            // even during a left press.
            isMouseDown = e.Button == MouseButtons.Left;
            SetStateImage();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isMouseDown = false;
            SetStateImage();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            SetStateImage();
            base.OnEnabledChanged(e);
        }
    }
}
