// Stand-in for the Flash player's ActiveX control (AxShockwaveFlashObjects), a renderer that is not
// rebuilt here: a plain control that keeps the movie it was given and shows its address, and
// whether Play was called, on its background colour.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        private string movie;

        public int BackgroundColor { get { return BackColor.ToArgb(); } set { BackColor = Color.FromArgb(value); } }

        public AxHost.State OcxState { get; set; }

        public bool IsPlaying { get; private set; }

        public string Movie { get { return movie; } set { movie = value; IsPlaying = false; Invalidate(); } }

        public void Play()
        {
            IsPlaying = true;
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, (IsPlaying ? "Playing " : "") + movie, Font, ClientRectangle, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
