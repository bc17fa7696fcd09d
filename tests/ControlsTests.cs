/*
 * Drives the custom controls through their mouse, paint and property paths and checks the image,
 * value or event each one then shows. Each test builds a control in memory, fires its handlers by
 * name through Raise, and reads back state or pixels from Paint, so no window or real pointer is
 * needed. Solid bitmaps of distinct colours tell the state images apart, and Assert.Same checks
 * that the exact assigned instance is shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using daltavik.Controls;
using Xunit;
using static Tests.TestUtil;
using ProgressBar = daltavik.Controls.ProgressBar;

namespace Tests
{
    public class ControlsTests
    {
        [Fact]
        public void ImageButtonShowsTheImageOfItsStateAndClickSetsTheDialogResult()
        {
            Bitmap normal = Solid(Color.Red), hover = Solid(Color.Green), down = Solid(Color.Blue),
                up = Solid(Color.Yellow), disabled = Solid(Color.Gray);
            // The images are set before any event, so the first assert checks that NormalImage
            // shows as soon as it is assigned.
            ImageButton btn = new ImageButton { NormalImage = normal, HoverImage = hover, DownImage = down, UpImage = up, DisabledImage = disabled };
            Assert.Same(normal, btn.Image);
            Raise(btn, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(hover, btn.Image);
            Raise(btn, "OnMouseDown", Mouse(1, 1));
            Assert.Same(down, btn.Image);
            // Releasing shows UpImage, not HoverImage, though the pointer has not left; only
            // leaving returns to NormalImage.
            Raise(btn, "OnMouseUp", Mouse(1, 1));
            Assert.Same(up, btn.Image);
            Raise(btn, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(normal, btn.Image);
            btn.Enabled = false;
            Assert.Same(disabled, btn.Image);

            // The form is never shown: PerformClick alone must raise Click and pass the button's
            // DialogResult to the form that holds it.
            Form form = new Form();
            ImageButton ok = new ImageButton { DialogResult = DialogResult.OK };
            form.Controls.Add(ok);
            bool clicked = false;
            ok.Click += (s, e) => clicked = true;
            ok.PerformClick();
            Assert.True(clicked);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void ImageButtonPaintsItsIconOnlyWhenShowIconIsSet()
        {
            ImageButton btn = new ImageButton { Size = new Size(60, 20), ButtonIcon = Solid(Color.Blue, 16, 16) };
            // The pixel at (8,10) is white while ShowIcon is off and blue once it is on, so it
            // lies on the icon when the icon is drawn.
            Assert.Equal(Color.White.ToArgb(), Paint(btn).GetPixel(8, 10).ToArgb());
            btn.ShowIcon = true;
            Assert.Equal(Color.Blue.ToArgb(), Paint(btn).GetPixel(8, 10).ToArgb());
        }

        [Fact]
        public void ButtonControlShowsTheStateImageAndTheChangeImageInChangeState()
        {
            Bitmap normal = Solid(Color.Red), on = Solid(Color.Green), down = Solid(Color.Blue),
                disabled = Solid(Color.Gray), normalChange = Solid(Color.Pink);
            // Caption is copied to the inner buttonText label, and the Mou images drive
            // BackgroundImage, not Image.
            ButtonControl btn = new ButtonControl { MouNormal = normal, MouMouseOn = on, MouMouseDown = down, MouDisabled = disabled, Caption = "Go" };
            Assert.Equal("Go", btn.buttonText.Text);
            Assert.Same(normal, btn.BackgroundImage);
            Raise(btn, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(on, btn.BackgroundImage);
            Raise(btn, "OnMouseDown", Mouse(1, 1));
            Assert.Same(down, btn.BackgroundImage);
            Raise(btn, "OnMouseUp", Mouse(1, 1));
            Raise(btn, "OnMouseLeave", EventArgs.Empty);
            // With ButtonState "Change" the button uses MouNormalChange in place of MouNormal;
            // setting "Normal" again lets the disabled check see the ordinary set.
            btn.MouNormalChange = normalChange;
            btn.ButtonState = "Change";
            Assert.Same(normalChange, btn.BackgroundImage);
            btn.ButtonState = "Normal";
            btn.Enabled = false;
            Assert.Same(disabled, btn.BackgroundImage);

            int clicks = 0;
            btn.Click += (s, e) => clicks++;
            // A click on the child label is forwarded, so the button's own Click fires exactly
            // once.
            Raise(btn.buttonText, "OnClick", EventArgs.Empty);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void PlayProgressBarClampsAndCommitsTheDraggedValueOnRelease()
        {
            PlayProgressBar bar = new PlayProgressBar { Width = 100 };
            bar.MaxValue = 1000;
            // Value is clamped to 0..MaxValue, and a MaxValue of 0 is raised to 1.
            bar.Value = 5000;
            Assert.Equal(1000, bar.Value);
            bar.Value = -3;
            Assert.Equal(0, bar.Value);
            bar.MaxValue = 0;
            Assert.Equal(1, bar.MaxValue);

            bar.MaxValue = 1000;
            long dragged = -1;
            bar.DragValueChanged += (s, e) => dragged = e.NewValue;
            // Pressing leaves Value at 0; only the release commits. The expected 300 is x 30 of
            // the 100-pixel width scaled to MaxValue 1000, and DragValueChanged carries the same
            // number.
            Raise(bar, "OnMouseDown", Mouse(30, 5));
            Assert.Equal(0, bar.Value);
            Raise(bar, "OnMouseUp", Mouse(30, 5));
            Assert.Equal(300, dragged);
            Assert.Equal(300, bar.Value);

            // A resize after load refits the track between the insets.
            bar.Width = 200;
            Assert.Equal(200 - 2 * bar.ElementOffset_X, bar.ProgressWidth);
        }

        [Fact]
        public void ProgressBarMapsSecondsToTheThumbAndSeeksOnlyAfterAUserDrag()
        {
            // Seconds map to pixels by 131/VideoSecond in integer maths, so 50 s gives a left edge
            // of 50 * 131 / 100 = 65; setting CurrentSecond and painting must not seek.
            ProgressBar bar = new ProgressBar { Width = 141, VideoSecond = 100 };
            int seeks = 0, seekTo = -1;
            bar.ScrollLocationChange += v => { seeks++; seekTo = v; };
            bar.CurrentSecond = 50;
            Paint(bar);
            Assert.Equal(50 * 131 / 100, bar.BtnRect.Left);
            Assert.Equal(0, seeks);

            // Grabbing the thumb 2 px in and moving right by 131 / 4 = 32 px puts its left edge
            // near 97, and 97 * 100 / 131 is about 74; the range 73..76 allows for rounding.
            Raise(bar, "OnMouseDown", Mouse(bar.BtnRect.Left + 2, 5));
            Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, bar.BtnRect.Left + 2 + 131 / 4, 5, 0));
            // The release seeks once to the dragged CurrentSecond, not to the release x of 0, and
            // a second release with no drag seeks nothing.
            Raise(bar, "OnMouseUp", Mouse(0, 5));
            Assert.Equal(1, seeks);
            Assert.Equal(bar.CurrentSecond, seekTo);
            Assert.InRange(seekTo, 73, 76);
            Raise(bar, "OnMouseUp", Mouse(0, 5));
            Assert.Equal(1, seeks);

            // A click beside the thumb centres the thumb on it and seeks there.
            Raise(bar, "OnMouseDown", Mouse(100, 5));
            Raise(bar, "OnMouseUp", Mouse(100, 5));
            // The seek is taken from the thumb's new left edge, not the click x: 100 * 95 / 131 =
            // 72 in integer maths.
            Assert.Equal(95, bar.BtnRect.Left);
            Assert.Equal(2, seeks);
            Assert.Equal(100 * 95 / 131, seekTo);
        }

        [Fact]
        public void CheckAndRadioButtonsPaintTheImageOfTheirCheckedAndMouseState()
        {
            // The image properties and Checked are not ButtonBase members, so they are set through
            // dynamic and bound at run time for each class.
            foreach (ButtonBase box in new ButtonBase[] { new NewCheckButton(), new NewRadioButton() })
            {
                dynamic d = box;
                d.NoBtnNormal = Solid(Color.Red, 8, 8);
                d.NoBtnMouseOn = Solid(Color.Green, 8, 8);
                d.YesBtnNormal = Solid(Color.Blue, 8, 8);
                box.Size = new Size(60, 20);
                // The colour at (2,10) shows which of the unchecked, hovered or checked images was
                // painted.
                Assert.Equal(Color.Red.ToArgb(), Paint(box).GetPixel(2, 10).ToArgb());
                Raise(box, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.Green.ToArgb(), Paint(box).GetPixel(2, 10).ToArgb());
                Raise(box, "OnMouseLeave", EventArgs.Empty);
                d.Checked = true;
                Assert.Equal(Color.Blue.ToArgb(), Paint(box).GetPixel(2, 10).ToArgb());
            }

            // The radio button's own label shows beside its image.
            NewRadioButton radio = new NewRadioButton { Size = new Size(80, 20), Text = "Radio", BackColor = Color.White, ForeColor = Color.Black };
            Bitmap painted = Paint(radio);
            // Enumerable.Range(21, 59) covers x 21 to 79, right of the image; any dark pixel there
            // on a white back means the black label was drawn.
            Assert.Contains(Enumerable.Range(21, 59), x => Enumerable.Range(0, 20).Any(y => painted.GetPixel(x, y).GetBrightness() < 0.5));
        }

        [Fact]
        public void NewImageButtonPrefersDisabledThenSelectedThenPressedImages()
        {
            Bitmap normal = Solid(Color.Red), down = Solid(Color.Blue), selected = Solid(Color.Green), disabled = Solid(Color.Gray);
            newImageButton btn = new newImageButton { DefaultImage = normal, MouseDownImage = down, SelectedImage = selected, DisabledImage = disabled };
            int changes = 0;
            btn.SelectedChanged += (s, e) => changes++;
            Assert.Same(normal, btn.BackgroundImage);
            // Without UseSelected a press does not select.
            Raise(btn, "OnMouseDown", Mouse(1, 1));
            Assert.Same(down, btn.BackgroundImage);
            Raise(btn, "OnMouseUp", Mouse(1, 1));
            Assert.Same(normal, btn.BackgroundImage);
            btn.UseSelected = true;
            Raise(btn, "OnMouseDown", Mouse(1, 1));
            // With UseSelected a press selects the button and raises SelectedChanged once, and the
            // selected image outranks the pressed one.
            Assert.Same(selected, btn.BackgroundImage);
            Assert.Equal(1, changes);
            btn.Selected = false;
            // Clearing Selected raises SelectedChanged again; no mouse-up has been raised, so the
            // button is still pressed and the down image returns.
            Assert.Equal(2, changes);
            Assert.Same(down, btn.BackgroundImage);
            btn.Enabled = false;
            Assert.Same(disabled, btn.BackgroundImage);
            // Text set in the designer is written into the form's code.
            Assert.Equal(System.ComponentModel.DesignerSerializationVisibility.Visible,
                System.ComponentModel.TypeDescriptor.GetProperties(typeof(newImageButton))["Text"].SerializationVisibility);
        }

        [Fact]
        public void ControlImageRaisesImageChangedOnEverySet()
        {
            // ImageChanged fires on every assignment, including the same bitmap twice and null, so
            // six sets give six events.
            ControlImage images = new ControlImage();
            int changes = 0;
            images.ImageChanged += (s, e) => changes++;
            Bitmap b = Solid(Color.Red);
            images.Default = b;
            images.Default = b;
            images.MouseEnter = b;
            images.MouseDown = null;
            images.Disabled = b;
            images.Selected = b;
            Assert.Equal(6, changes);
        }
    }
}
