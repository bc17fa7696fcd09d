/*
 * Pops up a single control like a menu: the control is hosted without padding or margins, and the
 * dropdown takes the control's size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ProFile.Controls
{
    // ToolStrip-like dropdown.
    class ProfileToolStrip:ToolStripDropDown
    {
        private ToolStripControlHost _controlHost;

        public ProfileToolStrip(Control con)
        {
            Padding = Padding.Empty;
            Margin = Padding.Empty;

            _controlHost = new ToolStripControlHost(con, "popupControlHost");
            // With AutoSize off, the host keeps the control's own size.
            _controlHost.AutoSize = false;
            _controlHost.Padding = Padding.Empty;
            _controlHost.Margin = Padding.Empty;

            this.Size = new Size(con.Size.Width + this.Padding.Horizontal, con.Size.Height + this.Padding.Vertical);
            base.Items.Add(_controlHost);
        }
    }
}
