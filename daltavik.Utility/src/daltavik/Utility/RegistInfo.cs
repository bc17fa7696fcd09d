/*
 * Declares bindings to two native libraries: checkRegCode takes a RegistrationInfo by reference
 * and returns an int, and getErrorInfo returns text for given registration inputs. The nested
 * constants name status codes, with zero for registered and 10001 through 10004 for the empty user
 * name, empty license, license error and cannot-register cases.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace daltavik.Utility
{
    public static class RegistInfo
    {
        public class NativeConstants
        {
            public const int TTS_CONVERTER_TTSREGLIB_H = 1;

            public const int REGISTER_STATUS_REGISTERED = 0;
            public const int REGISTER_STATUS_USERNAMEEMPTY = 10001;
            public const int REGISTER_STATUS_LICENSEEMPTY = 10002;
            public const int REGISTER_STATUS_LICENSEERROR = 10003;
            public const int REGISTER_STATUS_CANNOTREGISTER = 10004;
        }

        public class NativeMethods
        {
            [DllImport("reglib.dll", EntryPoint = "_checkRegCode@4")]
            public static extern int checkRegCode(ref RegistrationInfo registrationInfo);
            [DllImport("ttsMessageDll.dll", EntryPoint = "_getErrorInfo@12")]
            public static extern string getErrorInfo(int isRegister, string regMessage, int reg);
        }


        /// <summary>
        /// Each field is marshaled as an ANSI char pointer and laid out in declaration order, so
        /// the order must match the native struct.
        /// </summary>
        public struct RegistrationInfo
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string userName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string productName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string version;
            [MarshalAs(UnmanagedType.LPStr)]
            public string companyName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string md5LicenseCode;
        }

    }
}
