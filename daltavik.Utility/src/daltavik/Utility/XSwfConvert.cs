/*
 * Declares the decoder's native SwfConvert entry point and the options block it reads, laid out to
 * match native memory.
 */
using System;
using System.Runtime.InteropServices;

namespace daltavik.Utility
{
    /// <summary>
    /// The decoder's converter: SwfConvert prepares the conversion of the player's file to
    /// opts.outfile (0 = success); flashplayer_start_convert and flashplayer_resume then run it.
    /// </summary>
    public static class XSwfConvert
    {
        /// <summary>
        /// ref passes the options by address, so the native side reads them in place; the player
        /// parameters and the window arrive as raw handles.
        /// </summary>
        [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SwfConvert")]
        public static extern int SwfConvert(IntPtr flashplayerParams, ref SwfConvertOpts opts, IntPtr hwnd);

        /// <summary>
        /// Fields are marshalled in declaration order, so their order must match the native struct;
        /// each ByValTStr string is an inline UTF-16 buffer of SizeConst characters, and longer
        /// text is cut to fit with its terminator.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SwfConvertOpts
        {
            public int cbSize;
            public int device;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string format;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string outfile;
            public int video_disable;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string vcodec;
            public int width;
            public int height;
            public int aspect_width;
            public int aspect_height;
            public int frame_den;
            public int frame_num;
            public int video_bitrate;
            public int audio_disable;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string acodec;
            public int audio_bitrate;
            public int audio_channels;
            public int audio_sample_rate;
            public int audio_sample_bits;
        }
    }
}
