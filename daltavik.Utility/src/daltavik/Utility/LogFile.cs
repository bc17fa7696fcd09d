/*
 * Exposes three cdecl entry points of XSwfDec.dll for creating a native log file and for reading
 * or replacing its integer handle, with no managed logic around them.
 */
using System.Runtime.InteropServices;

namespace daltavik.Utility
{
    public static class LogFile
    {
        public class NativeMethods
        {
            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CreateLogFile();

            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetLogFileHandle();

            [DllImport("XSwfDec.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void SetLogHandle(int h);
        }
    };
}
