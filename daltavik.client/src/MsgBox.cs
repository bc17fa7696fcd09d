using System.Windows;
using System.Windows.Forms;

namespace daltavik.client
{
	/// <summary>
	/// Each call builds a new ShowMessage, so no answer carries over from an earlier dialog.
	/// </summary>
	public static class MsgBox
    {
        /// <summary>
        /// The button codes of ShowMessage.MessageButton, also given as plain numbers and as
        /// MsgButtonState: 2 asks OK or Cancel; 1 and 5 (a success) show OK, 3 shows Close.
        /// </summary>
        public enum Buttons
        {
            OK = 1,
            OKAndCancel = 2,
            Close = 3
        }

        public static bool Show(string MessageTitle, string MessageBody)
        {
            return Show(MessageTitle, MessageBody, (int)Buttons.OK);
        }

        public static bool Show(string MessageTitle, string MessageBody, Buttons buttons)
        {
            return Show(MessageTitle, MessageBody, (int)buttons);
        }

        /// <param name="MessageTitle"> DialogTitle </param>
        /// <param name="MessageBody"> MessageBody </param>
        public static bool Show(string MessageTitle, string MessageBody, int sType)
        {
            ShowMessage miMessageBox = new ShowMessage();

            miMessageBox.MessageTitle = MessageTitle;

            miMessageBox.MessageBody = MessageBody;

            miMessageBox.MessageButton = sType;
            
            // ShowDialog blocks until the dialog closes, so isYES is read only after the user has
            // chosen a button.
            miMessageBox.ShowDialog();

            return miMessageBox.isYES;
            
        }
    }

    public enum MsgButtonState
    {
        Ok = MsgBox.Buttons.OK,
        Ok_Cancel = MsgBox.Buttons.OKAndCancel
    }
}
