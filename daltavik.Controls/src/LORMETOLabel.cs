/*
 * Draws a label's text itself and sizes the control to the measured text plus padding when
 * AutoSize was requested, instead of letting the base Label size itself. Text, font and size
 * changes recompute the text origin through UpTextPoint, and text and font changes also call
 * UpSize while auto-sizing is on. OnPaint first runs either step that has not yet succeeded, then
 * draws the string at the stored origin.
 */
namespace daltavik.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class LORMETOLabel : Label
    {
        private Point _textPoint;
        /// <summary>
        /// Becomes true once UpTextPoint has measured non-empty text, and _isInitSize does the same
        /// for UpSize. OnPaint calls either method only while its flag is false.
        /// </summary>
        private bool _isInitTextPoint;
        private Brush _brush;
        private bool _isAutoSize;
        private bool _isSetAutoSize;
        private bool _isInitSize;

        public LORMETOLabel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this._brush = new SolidBrush(this.ForeColor);
            this._isAutoSize = this.AutoSize;
            this._isSetAutoSize = false;
            this._isInitSize = false;
            this.AutoSizeChanged += new EventHandler(this.LORMETOLabel_AutoSizeChanged);
        }

        /// <summary>
        /// Records the requested AutoSize in _isAutoSize, then switches the base AutoSize back off
        /// so that UpSize alone sets Width and Height. Resetting AutoSize can raise AutoSizeChanged
        /// again, and _isSetAutoSize makes that nested call skip; otherwise it would overwrite
        /// _isAutoSize with false.
        /// </summary>
        private void LORMETOLabel_AutoSizeChanged(object sender, EventArgs e)
        {
            if (!this._isSetAutoSize)
            {
                this._isAutoSize = this.AutoSize;
                this._isSetAutoSize = true;
                this.AutoSize = false;
                this._isSetAutoSize = false;
            }
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.UpTextPoint();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this._isAutoSize)
            {
                this.UpSize();
            }
            this.UpTextPoint();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (this._isAutoSize)
            {
                this.UpSize();
            }
            this.UpTextPoint();
        }

        private void UpSize()
        {
            if (!base.Disposing && !base.IsDisposed)
            {
                if (!this.IsHandleCreated)
                {
                    this.CreateHandle();
                }
                // With empty text the size is left alone and _isInitSize stays false, so OnPaint
                // retries later.
                if (!string.IsNullOrEmpty(this.Text))
                {
                    this._isInitSize = true;
                    Graphics graphics = base.CreateGraphics();
                    SizeF textSize = graphics.MeasureString(this.Text, this.Font);
                    graphics.Dispose();
                    // The measured size is rounded up, then padding is added on both sides. Text
                    // measuring 40.3 by 12.6 with padding 3 all round gives 41 + 6 = 47 wide and
                    // 13 + 6 = 19 high.
                    this.Width = ((int)Math.Ceiling(textSize.Width)) + base.Padding.Left + base.Padding.Right;
                    this.Height = ((int)Math.Ceiling(textSize.Height)) + base.Padding.Top + base.Padding.Bottom;
                }
            }
        }

        private void UpTextPoint()
        {
            if (!base.Disposing && !base.IsDisposed)
            {
                if (!this.IsHandleCreated)
                {
                    this.CreateHandle();
                }
                if ((this._brush != null) && !string.IsNullOrEmpty(this.Text))
                {
                    this._isInitTextPoint = true;
                    Graphics graphics = base.CreateGraphics();
                    SizeF textSize = graphics.MeasureString(this.Text, this.Font);
                    graphics.Dispose();
                    // x is a 1 px left inset when the control is more than 1 px wider than the
                    // rounded text width, otherwise 0, so the text is not centred horizontally. y
                    // centres vertically: height 20 and text height 12.6 (rounded to 13) give (20
                    // - 13) / 2 = 3, while text taller than the control gives a negative y.
                    int x = (this.Width - ((int)(textSize.Width + 0.5))) > 1 ? 1 : 0;
                    int y = (this.Height - ((int)(textSize.Height + 0.5))) / 2;
                    this._textPoint = new Point(x, y);
                }
            }
        }

        /// <summary>
        /// base.OnPaint is not called, so the string drawn below is the only text shown.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!this._isInitTextPoint)
            {
                this.UpTextPoint();
            }
            if (!this._isInitSize && this._isAutoSize)
            {
                this.UpSize();
            }
            if (((base.Font != null) && (this._brush != null)) && !string.IsNullOrEmpty(this.Text))
            {
                // The brush is rebuilt from ForeColor on every paint, so a colour change shows at
                // the next repaint. The one it replaces is disposed.
                this._brush.Dispose();
                this._brush = new SolidBrush(this.ForeColor);
                e.Graphics.DrawString(this.Text, this.Font, this._brush, this._textPoint);
            }
        }
    }
}
