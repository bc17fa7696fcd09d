/*
 * Keeps up to five images for a control's visual states (default, mouse enter, mouse down,
 * disabled, selected) and raises ImageChanged whenever any of them is assigned. Every setter
 * stores the new value first and then calls OnImageChanged, so a listener reading the properties
 * sees the new image. The event fires on each assignment, including null or the image already
 * held, since no setter compares old and new.
 */
namespace daltavik.Controls
{
    using System;
    using System.Drawing;

    public class ControlImage
    {
        private Image _default;
        private Image _mouseEnter;
        private Image _mouseDown;
        private Image _disabled;
        private Image _selected;

        public Image Default
        {
            get
            {
                return this._default;
            }
            set
            {
                this._default = value;
                this.OnImageChanged(new EventArgs());
            }
        }

        public Image MouseEnter
        {
            get
            {
                return this._mouseEnter;
            }
            set
            {
                this._mouseEnter = value;
                this.OnImageChanged(new EventArgs());
            }
        }

        public Image MouseDown
        {
            get
            {
                return this._mouseDown;
            }
            set
            {
                this._mouseDown = value;
                this.OnImageChanged(new EventArgs());
            }
        }

        public Image Disabled
        {
            get
            {
                return this._disabled;
            }
            set
            {
                this._disabled = value;
                this.OnImageChanged(new EventArgs());
            }
        }

        public Image Selected
        {
            get
            {
                return this._selected;
            }
            set
            {
                this._selected = value;
                this.OnImageChanged(new EventArgs());
            }
        }

        public event EventHandler ImageChanged;

        /// <summary>
        /// Raises ImageChanged with this instance as sender when there is at least one subscriber,
        /// and does nothing otherwise. A subclass override that skips the base call stops the event
        /// for all five properties.
        /// </summary>
        protected virtual void OnImageChanged(EventArgs e)
        {
            if (this.ImageChanged != null)
            {
                this.ImageChanged(this, e);
            }
        }
    }
}
