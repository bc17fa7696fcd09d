using System.Windows;
using System.Windows.Forms;

namespace daltavik.client
{
	/// <summary>
	/// Each call builds a new ShowMessage, so no answer carries over from an earlier dialog.
	/// </summary>
	public static class MsgBox
    {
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
}
