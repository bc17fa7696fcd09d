namespace WebcamMax
{
    /// <summary>
    /// The ProfileBox's buttons: daltavik.Controls.ButtonControl under the name its designer uses.
    /// The *B images and SetTip are only ever cleared by the designer.
    /// </summary>
    public class XuImageButton : daltavik.Controls.ButtonControl
    {
        public System.Drawing.Bitmap MouNormalB { get; set; }
        public System.Drawing.Bitmap MouMouseOnB { get; set; }
        public System.Drawing.Bitmap MouMouseDownB { get; set; }
        public System.Drawing.Bitmap MouDisabledB { get; set; }
        public string SetTip { get; set; }
    }
}
