/*
 * A CheckBox that draws one of eight bitmaps on top of the base rendering, chosen from Checked,
 * Enabled, hover and press. The mouse overrides keep IsEnter and IsDown current. OnPaint combines
 * those flags with Checked and Enabled and takes its image from YesBtn when checked or NoBtn when
 * unchecked. The YesBtn* and NoBtn* properties read and write those two structs' fields directly,
 * and none of the mouse overrides calls Invalidate itself.
 */
namespace daltavik.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class NewCheckButton : CheckBox
    {
        private IContainer components;
        /// <summary>
        /// IsDown is true from a mouse press until its release, and IsEnter while the pointer is
        /// over the control. OnPaint reads only their current values.
        /// </summary>
        private bool IsDown;
        private bool IsEnter;
        /// <summary>
        /// BtnBmp is a struct held in a field, so the property setters below change this field's
        /// copy in place. Through a property instead of a field, such member assignments would not
        /// compile.
        /// </summary>
        private BtnBmp YesBtn;
        private BtnBmp NoBtn; 

        public NewCheckButton()
        {
            this.InitializeComponent();
            // Only this constructor sets the flat style; the container constructor keeps the
            // default.
            this.FlatStyle = FlatStyle.Flat;
        }

        public NewCheckButton(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the component container only; bitmaps given through the properties are not
        /// disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.IsEnter = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.IsEnter = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            this.IsDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            this.IsDown = false;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The base CheckBox paints first, so the bitmap ends up on top of it.
            base.OnPaint(pevent);
            Graphics graphics = pevent.Graphics;
            // The image is left-aligned and vertically centred on NoBtn.Normal's height, 1 px
            // lower: a 20 px control with a 14 px image gives y = (20 - 14) / 2 + 1 = 4. Without
            // that image y is 5. Checked images use the same point.
            Point point = (this.NoBtn.Normal != null) ? new Point(0, ((this.Height - this.NoBtn.Normal.Height) / 2) + 1) : new Point(0, 5);
            Bitmap bitmap = null;
            // A disabled control ignores hover and press, and the press image shows only while the
            // pointer is also over the control.
            if (!base.Checked)
            {
                if (base.Enabled)
                {
                    if (this.IsEnter)
                    {
                        if (this.IsDown)
                        {
                            bitmap = this.NoBtn.MouseDown;
                        }
                        else
                        {
                            bitmap = this.NoBtn.MouseOn;
                        }
                    }
                    else
                    {
                        bitmap = this.NoBtn.Normal;
                    }
                }
                else
                {
                    bitmap = this.NoBtn.Disabled;
                }
            }
            else if (base.Enabled)
            {
                if (this.IsEnter)
                {
                    if (this.IsDown)
                    {
                        bitmap = this.YesBtn.MouseDown;
                    }
                    else
                    {
                        bitmap = this.YesBtn.MouseOn;
                    }
                }
                else
                {
                    bitmap = this.YesBtn.Normal;
                }
            }
            else
            {
                bitmap = this.YesBtn.Disabled;
            }
            // A state with no bitmap assigned draws nothing, leaving only the base rendering.
            if (bitmap != null)
            {
                graphics.DrawImage(bitmap, point);
            }
        }

        /// <summary>
        /// Setting any of these images does not repaint; the new image shows at the next paint.
        /// </summary>
        public Bitmap YesBtnNormal
        {
            get
            {
                return this.YesBtn.Normal;
            }
            set
            {
                this.YesBtn.Normal = value;
            }
        }

        public Bitmap YesBtnMouseOn
        {
            get
            {
                return this.YesBtn.MouseOn;
            }
            set
            {
                this.YesBtn.MouseOn = value;
            }
        }

        public Bitmap YesBtnMouseDown
        {
            get
            {
                return this.YesBtn.MouseDown;
            }
            set
            {
                this.YesBtn.MouseDown = value;
            }
        }

        public Bitmap YesBtnDisabled
        {
            get
            {
                return this.YesBtn.Disabled;
            }
            set
            {
                this.YesBtn.Disabled = value;
            }
        }

        public Bitmap NoBtnNormal
        {
            get
            {
                return this.NoBtn.Normal;
            }
            set
            {
                this.NoBtn.Normal = value;
            }
        }

        public Bitmap NoBtnMouseOn
        {
            get
            {
                return this.NoBtn.MouseOn;
            }
            set
            {
                this.NoBtn.MouseOn = value;
            }
        }

        public Bitmap NoBtnMouseDown
        {
            get
            {
                return this.NoBtn.MouseDown;
            }
            set
            {
                this.NoBtn.MouseDown = value;
            }
        }

        public Bitmap NoBtnDisabled
        {
            get
            {
                return this.NoBtn.Disabled;
            }
            set
            {
                this.NoBtn.Disabled = value;
            }
        }

        public struct BtnBmp
        {
            public Bitmap Normal;
            public Bitmap MouseDown;
            public Bitmap MouseOn;
            public Bitmap Disabled;
        }
    }
}
