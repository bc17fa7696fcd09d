/*
 * Names the Win32 codes for left mouse button down and up and system commands.
 */
namespace daltavik.Utitlity.Win32Api
{
   
        /// <summary>
        /// Windows message codes.
        /// </summary>

        public enum WindowsMessage
        {
            WM_LBUTTONDOWN = 0x201, // 513
            WM_LBUTTONUP = 0x202, // 514

            WM_SYSCOMMAND = 0x112,
        }



}
