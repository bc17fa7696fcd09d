/*
 * Shows a ShowMessage dialog with the given title, body and button code, and returns its MsgResult
 * string after ShowDialog returns.
 */
namespace daltavik.client
{
    public static class MessageBoxWithResult
    {
        /// <param name="MessageTitle"> DialogTitle </param>
        /// <param name="MessageBody"> MessageBody </param>
        public static string QuXiaoShow(string MessageTitle, string MessageBody, int sType)
        {
            ShowMessage miMessageBox = new ShowMessage();

            miMessageBox.MessageTitle = MessageTitle;

            miMessageBox.MessageBody = MessageBody;

            // sType takes the button codes described on MsgBox.Buttons.
            miMessageBox.MessageButton = sType;

            miMessageBox.ShowDialog();

            return miMessageBox.MsgResult;
        }

    }
}
