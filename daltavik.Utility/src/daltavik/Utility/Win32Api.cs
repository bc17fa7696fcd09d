/*
 * Declares P/Invoke bindings and marshalling layouts for the native XSwfDec.dll player library and
 * for user32 window messaging, plus helpers that move a byte payload between windows with
 * WM_COPYDATA. The player part groups raw int constants, extern functions and sequential structs
 * whose fixed-size inline string buffers give them a set size when marshalled to unmanaged memory.
 * SendCopyData copies the payload and a COPYDATASTRUCT into unmanaged memory, sends them
 * synchronously, then frees both. ReceiveCopyData runs on the receiving side while the message is
 * still being handled, and copies the bytes back into a managed array.
 */
using daltavik.Controls;
using ProFile.Controls;
using System;
using System.Windows.Forms;
using System.Web;
using System.Runtime.InteropServices;

using System.Management;

namespace daltavik.Utility
{
    #region XSwfDec
    public static class XSwfPlayerforWin
    {
        /// <summary>
        /// The externs take and return plain int, so these values are passed or compared as raw
        /// integers with no enum checking.
        /// </summary>
        public class NativeConstants
        {

            public const int FLASHPLAYER_STATUS_PLAYING = 11;

            public const int FLASHPLAYER_STATUS_PAUSE = 12;

            public const int VIEW_STYLE_ORIGINAL = 0;

            public const int VIEW_STYLE_EFFECT = 1;

            public const int VIEW_STYLE_CODEC = 2;
        }

        public class NativeMethods
        {

            /// <summary>
            /// Params is a raw pointer, so the caller must marshal a parameter block such as
            /// FLASHPLAYERPARAMS into unmanaged memory before calling and release that memory
            /// afterwards.
            /// </summary>
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_new")]
            public static extern int flashplayer_new(IntPtr Params);
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_pause")]
            public static extern void flashplayer_pause();
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_resume")]
            public static extern void flashplayer_resume();
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_release")]
            public static extern void flashplayer_release();
            /// <summary>
            /// Every argument is passed by ref, so the native side writes its results into the
            /// caller's variables; buffer receives a pointer rather than taking a managed array.
            /// </summary>
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_get_current_bitmap")]
            public static extern void flashplayer_get_current_bitmap(
                ref IntPtr buffer,
                ref int width,
                ref int height,
                ref int stride,
                ref int format);
            /// <summary>
            /// The native side fills inf through the reference; file is a raw pointer, so the
            /// caller marshals the path string itself.
            /// </summary>
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "get_swf_info")]
            public static extern int get_swf_info(IntPtr file,
            ref XSwfPlayerDef.swfinfo inf);
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_get_status")]
            public static extern int flashplayer_get_status();
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_set_fullview")]
            public static extern void flashplayer_set_fullview(int isFull);
            /// <summary>
            /// This overload and the parameterless one bind to the same exported entry point; C#
            /// picks between them only by argument list.
            /// </summary>
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_get_status")]
            public static extern int flashplayer_get_status(ref IntPtr ppStatus);
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_goto_frame")]
            public static extern int flashplayer_goto_frame(int nFrame);
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_resize")]
            public static extern void flashplayer_resize();
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_start_convert")]
            public static extern void flashplayer_start_convert();
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "flashplayer_get_convert_time")]
            public static extern int flashplayer_get_convert_time();


            [DllImport("user32.dll")]
            public static extern bool ReleaseCapture();

            [DllImport("user32.dll")]
            public static extern bool SendMessage(IntPtr hwnd, daltavik.Utitlity.Win32Api.WindowsMessage wMsg, int wParam, int lParam);
        }

        /// <summary>
        /// With CharSet.Unicode, each ByValTStr field becomes an inline buffer of 260 two-byte
        /// characters (520 bytes), and longer strings are cut to fit with a terminator.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FLASHPLAYERPARAMS
        {
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string file;

            /// <summary>
            /// The nested struct is stored inline by value, so its layout becomes part of this
            /// struct's layout and size.
            /// </summary>
            public XSwfPlayerDef.swfinfo objInfo;

            public int flash_bk_color;
            public int crop_x;
            public int crop_y;
            public int crop_width;
            public int crop_height;
            public IntPtr hwndParent;

            public int is_unregistered;

            public int logo_deal;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string logo_file;
            public Int32 logo_x;
            public Int32 logo_y;
            public Int32 logo_width;
            public Int32 logo_height;
            public UInt32 logo_transparency_color;
            public Int32 logo_alpha;
        }

        /// <summary>
        /// Pack = 1 removes padding, and bPlaying is marshalled as a four-byte Win32 BOOL, so the
        /// unmanaged size is four four-byte fields, or 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct FlashStatus
        {
            public int lReadyState;
            public int lFrameNum;
            public int lTotalFrames;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bPlaying;
        }


        public struct HWND__
        {
            public int unused;
        }
    }
    #endregion

    #region PDFReader
    public class WindowsSendMessage
    {
        public const int WM_COPYDATA = 0x004A;  //WinUser.h Message code.
        public const int WM_SIZE = 0x05;
        public const int WM_SHOWWINDOW = 0x18;
        /// <summary>
        /// 0x0608 (1544) lies inside the 0x400 to 0x7FFF private range that the comment names.
        /// </summary>
        public const int WM_USER = 0x0608;//为自定义消息提供支持，用于应用程序的私有窗口和控制类，从0X400(WM_USER)到0X7FFF 

        /// <summary>
        /// This struct has no StructLayout attribute, so it marshals sequentially with the default
        /// Ansi character set, and each string is a 1024-byte inline buffer.
        /// </summary>
        public struct TAGWINDOWSMESSAGE
        {
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string FormName;//窗口标题
            public IntPtr FormHandle;//窗口句柄
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ControlType;//控件类型
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ControlName;//控件标题或者名字
        }

        /// <summary>
        /// The field order follows the Win32 COPYDATASTRUCT, and the IntPtr fields make the size
        /// follow the process: 12 bytes in a 32-bit process, and 24 in a 64-bit one after padding.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;      // 不是 HWND 。通常用于指定一个应用定义的值。  
            public Int32 cbData;       // lpData 所指向数据的字节数  
            public IntPtr lpData;     // 为传递数据的结构指针  
        }

        //如果发送的数据必须被发送到另一个处理进程块的一个窗口过程，那么SendMessage函数才能用于不同的进程空间中。
        //Windows以几种不同的方式处理发送的消息，这决定于消息发送到哪里，（sent to a window in the same thread, a window in a different thread, or an application that is not using Windows hooks.）  
        [DllImport("user32.dll", SetLastError = true)]
        public static extern Int32 SendMessage(
            IntPtr hWnd,        // handle to destination window
            int msg, // message
            IntPtr wParam,
            // first message parameter
            IntPtr lParam
            // second message parameter
        );


        /// <summary>
        /// Either argument may be null to match any class or title; IntPtr.Zero comes back when no
        /// window matches.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, Int32 wMsg, Int32 wParam, Int32 lParam);


        /// <summary>  
        /// 发送自定义数据  
        /// </summary>  
        /// <param name="hWnd">目标window句柄</param>  
        /// <param name="dwData">用户区的数据</param>  
        /// <param name="lpdata">要发送的字节数据</param>  
        /// <returns></returns>  
        public static int SendCopyData(IntPtr hWnd, int dwData, byte[] lpdata)
        {
            // For a 10-byte payload, cbData is 10, one 10-byte block holds the data, and a second
            // block holds the struct that points to it.
            COPYDATASTRUCT cds = new COPYDATASTRUCT();
            cds.dwData = (IntPtr)dwData;
            cds.cbData = lpdata.Length;
            // The payload is copied to unmanaged memory because lpData must be a raw pointer that
            // the system can read when it copies the data for the receiver.
            cds.lpData = Marshal.AllocHGlobal(lpdata.Length);
            Marshal.Copy(lpdata, 0, cds.lpData, lpdata.Length);
            IntPtr ptrCopyData = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, ptrCopyData, true);


            int ret = 0;
            try
            {
                // ret is the value the receiving window procedure put in its result;
                // ReceiveCopyData sets 0.
                ret = SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ptrCopyData);
            }
            finally
            {
                // Both blocks can be freed at once because SendMessage returns only after the
                // receiver has handled the message, and the finally block frees them even if the
                // call throws.
                Marshal.FreeHGlobal(cds.lpData);
                Marshal.DestroyStructure(ptrCopyData, typeof(COPYDATASTRUCT));
                Marshal.FreeHGlobal(ptrCopyData);
            }
            return ret;
        }

        /// <summary>
        /// 目标窗口接收COPYDATA消息，数据-“当WM_COPYDATA消息被发送时，此参数（dwData）被用来传送数据的附加数据信息”。
        /// </summary>
        /// <param name="m">metadata</param>
        /// <param name="dwData">消息附带的用户区数据</param>
        /// <param name="lpdata">收到的字节数据</param>
        public static void ReceiveCopyData(ref Message m, out int dwData, out byte[] lpdata)
        {

            // The system has copied the sender's struct and payload into this process, and they
            // stay valid only while this message is being handled, so the bytes are copied out
            // before returning.
            COPYDATASTRUCT copyData = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
            // Values set through SendCopyData start as an int, so they fit in ToInt32 on either
            // bitness.
            dwData = copyData.dwData.ToInt32();
            // An empty payload gives cbData 0 and an empty array, not null.
            lpdata = new byte[copyData.cbData];
            Marshal.Copy(copyData.lpData, lpdata, 0, copyData.cbData);
            //返回一个值，指示你收到这一信息 
            m.Result = (IntPtr)0;             // Just signal that the message has been handled (ret 0)  
        }
    }
    #endregion
}
