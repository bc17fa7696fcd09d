/*
 * Mirrors C definitions used with the native SWF decoder as managed constants and a header struct
 * whose fields hold version, length, frame bounds, rate, count, background color and encryption
 * flag.
 */
using System;

namespace daltavik.Utility
{
    public static class XSwfPlayerDef
    {
        public class NativeConstants
        {
            public const Int32 VIEW_VIDEO_BUFFERS = 3; /* YUY2 ,BGR32 * 16 */
            public const Int32 MAX_VIDEO_BUFFERS = 16; /* YUY2 , BGR32 all 16 BUFFERS, total 32 buffers */
            /// <summary>
            /// Equals 1024 × 1024.
            /// </summary>
            public const Int32 MAX_AUDIO_BUFFER = 1048576;
            public const Int32 SWF_STREAM_BASE = 128;
            /// <summary>
            /// Stream markers follow the base: begin is 129, data 130, end 131.
            /// </summary>
            public const Int32 SWF_STREAM_BEGIN = (SWF_STREAM_BASE + 1);
            public const Int32 SWF_STREAM_DATA = (SWF_STREAM_BASE + 2);
            public const Int32 SWF_STREAM_END = (SWF_STREAM_BASE + 3);

            /// <summary>
            /// These three strings hold C/C++ macro text as plain literals, which the runtime does
            /// not apply.
            /// </summary>
            public const string EXPORT = "\"(type) extern \"C\" type\"";
            public const string GCONTEXT = "HDC";
            public const string SHARE_ALIGNED = "__declspec(align(16))";
        }

        /// <summary>
        /// Fields are all unsigned 32-bit in sequential order, so a native header copied into it
        /// must use the same layout; width and height come as min/max pairs.
        /// </summary>
        public struct swfinfo
        {
            public UInt32 Version; /* Swf的版本号 */
            public UInt32 FileLength; /* 文本长度，或解密后的文件长度 */
            public UInt32 FrameXmin, FrameXmax;          /* 宽度 */
            public UInt32 FrameYmin, FrameYmax;          /* 高底 */
            public UInt32 FrameRate;                    /* 帧速率 */
            public UInt32 FrameRateRemainder;            /* 帧速率余数的值 */
            public UInt32 FrameCount;                   /* 总帧数 */
            public UInt32 BkColor;                      /* 背景颜色 */
            public UInt32 Encrypted;                    /* 是否被加密*/
        }
    };
}
