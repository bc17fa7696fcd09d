using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.client
{
    /// <summary>
    /// The program's message dialog: MessageTitle over MessageBody, and the buttons of
    /// MessageButton (see MsgBox.Buttons). After ShowDialog, isYES tells whether OK was pressed and
    /// MsgResult holds the text of the pressed button.
    /// </summary>
    public class ShowMessage : Form
    {
        private readonly Label body = new Label();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        public ShowMessage()
        {
            Name = "ShowMessage";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 150);
            body.SetBounds(16, 12, 328, 90);
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            Controls.Add(body);
            Controls.Add(buttons);
        }

        public string MessageTitle { get { return Text; } set { Text = value; } }

        public string MessageBody { get { return body.Text; } set { body.Text = value; } }

        public int MessageButton { get; set; }

        public bool isYES { get; private set; }

        public string MsgResult { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            if (MessageButton == (int)MsgBox.Buttons.OKAndCancel)
            {
                AddButton("Cancel");
            }
            AddButton(MessageButton == (int)MsgBox.Buttons.Close ? "Close" : "OK");
            base.OnLoad(e);
        }

        private void AddButton(string text)
        {
            Button button = new Button { Text = text, Name = text + "_Btn" };
            button.Click += (s, e) =>
            {
                isYES = text == "OK";
                MsgResult = text;
                Close();
            };
            buttons.Controls.Add(button);
            AcceptButton = button;
            if (CancelButton == null)
            {
                CancelButton = button;
            }
        }
    }

    /// <summary>
    /// A message with a picture for its kind and, when asked, a "don't show this again" box, whose
    /// state IsChecked gives the box before the message and holds afterwards.
    /// </summary>
    public static class ShowMsg
    {
        public enum PicType
        {
            error,
            information,
            warning,
            question
        }

        public static bool IsChecked;

        public static DialogResult Show(string title, string text, PicType picType, MessageBoxButtons buttons, bool showCheckBox)
        {
            Icon[] icons = { SystemIcons.Error, SystemIcons.Information, SystemIcons.Warning, SystemIcons.Question };
            using (ShowMessage message = new ShowMessage())
            {
                message.MessageTitle = title;
                message.MessageBody = text;
                message.MessageButton = (int)(buttons == MessageBoxButtons.OK ? MsgBox.Buttons.OK : MsgBox.Buttons.OKAndCancel);
                // The picture takes the body's left and the check box its bottom.
                message.Controls[0].Bounds = new Rectangle(56, 12, 288, 70);
                message.Controls.Add(new PictureBox { Image = icons[(int)picType].ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
                CheckBox check = new CheckBox { Text = "Don't show this message again", Checked = IsChecked, Visible = showCheckBox, Bounds = new Rectangle(16, 86, 300, 20) };
                message.Controls.Add(check);
                message.ShowDialog();
                IsChecked = check.Checked;
                return message.isYES ? DialogResult.OK : DialogResult.Cancel;
            }
        }
    }
}
