using System.Windows.Forms;
using SHDocVw;
namespace daltavik.Controls
{
    /// <summary>
    /// 自定义的webbrowser控件
    /// </summary>
    public class MyWebBrowser : WebBrowser
    {
        /// <summary>
        /// Holds the native control's IWebBrowser2 between AttachInterfaces and DetachInterfaces.
        /// Silent is set on attach so script error dialogs are not shown.
        /// </summary>
        private IWebBrowser2 Iwb2;//为什么加这个 因为  AttachInterfaces 获取该接口

        /// <summary>
        /// 接口绑定
        /// </summary>
        /// <param name="nativeActiveXObject"></param>
        protected override void AttachInterfaces(object nativeActiveXObject)
        {
            //将　System.Windows.Forms.WebBrowser　ibner引用到　SHDocVw.IWebBrowser2
            Iwb2 = (IWebBrowser2)nativeActiveXObject;
            //设置 do not fire  Script Error dialog boxes
            Iwb2.Silent = true;
            //默认
            base.AttachInterfaces(nativeActiveXObject);
        }
        /// <summary>
        /// 接口解除绑定
        /// </summary>
        protected override void DetachInterfaces()
        {
            // Dropped on detach so the native object is no longer referenced here.
            Iwb2 = null;
            //默认
            base.DetachInterfaces();
        }
        /// <summary>
        /// win32消息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // These messages go straight to DefWndProc, skipping WebBrowser's own handling. All
            // others pass through the base.
            switch (m.Msg)
            {
                case 0x21:
                case 0x201:
                case 0x204:
                case 0x207:
                    DefWndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

    }
}
