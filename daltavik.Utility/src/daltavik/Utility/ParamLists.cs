/*
 * Keeps the application's shared settings in public static fields that any code can read or
 * overwrite at any time: output video and audio parameters, photo and screenshot sizes, watermark
 * and crop geometry, loaded SWF details, version and registration state, and registry key paths.
 * No field is guarded by a lock, and many string fields stay null until other code assigns them.
 * Field initializers run in declaration order when the class is first touched, which matters for
 * the registry paths built from CompanyName. Two helpers sit alongside: one formats a count of
 * seconds as hh:mm:ss and one returns a file's MD5 hash as hex text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Management;
using System.Security.Cryptography;
using System.IO;

namespace daltavik.Utility
{
    /// <summary>
    /// Every member is static, so a value written anywhere is what every later reader sees, and
    /// concurrent writers are not coordinated.
    /// </summary>
    public class ParamLists
    {
        #region 所需参数
        /// <summary>
        /// profile id ，公司无偿分配
        /// </summary>
        public static int ProfileID = 120;
		public static ProFile.Controls.ProfileManager Profile;
		public static string temporaryFilePath;
		public static string bitDepth;
		public static string ZoomMode;
        /// <summary>
        /// 照片图像大小
        /// </summary>
        public static int maxResolution_w_pic = 2048;
        /// <summary>
        /// Photo size bounds in pixels are 16 to 2048 wide and 16 to 1536 high; nothing in this
        /// class enforces them.
        /// </summary>
        public static int maxResolution_h_pic = 1536;
        public static int minResolution_w_pic = 16;
        public static int minResolution_h_pic = 16;
        public static string ImagePath;
        public static string ImageFormat;

        /// <summary>
        /// 最大视频分辨率
        /// </summary>
        public static int maxResolution_w = 1920;
        /// <summary>
        /// The video upper bound is 1920 in both directions, so a portrait 1080×1920 frame fits as
        /// well as a landscape 1920×1080 one.
        /// </summary>
        public static int maxResolution_h = 1920;
        /// <summary>
        /// 最小视频分辨率
        /// </summary>
        public static int minResolution_w = 128;
        /// <summary>
        /// The video lower bound of 128×96 is well above the 16×16 photo minimum.
        /// </summary>
        public static int minResolution_h = 96;

        #region 输出视频参数
       

        /// <summary>
        /// Resolution and frame rate are held as text, unlike the integer custom width and height
        /// below, so any numeric use needs parsing.
        /// </summary>
        public static string VideoResolution;
        /// <summary>
        /// The custom width and height stay 0 until assigned.
        /// </summary>
        public static int VideoResolution_custom_w;
        public static int VideoResolution_custom_h;
        public static string VideoFrameRate;

        #region VIDEO
        public static string VideoEncoder;
		public static int VideoEncoderIndex;//默认VIDEOENCODER的索引
        public static string VideoBitRate;

		/// <summary>
		/// 是否禁用视频0不禁用1禁用
		/// </summary>
		public static int videodisable = 0;
        #endregion
        #region AUDIO
        /// <summary>
        /// The audio settings are text as well; audio_source below is the only integer in this
        /// group and starts at 1.
        /// </summary>
        public static string AudioSampleRate;
        public static string AudioChannel;
        public static string AudioEncoder;
        public static string AudioBitRate;
		/// <summary>
		/// 音频来源
		/// </summary>
		public static int audio_source = 1;
        #endregion
        public static int device;
        public static string Format;
        public static string ExtName;
        #endregion
        /// <summary>
        /// Flash版权注册码
        /// </summary>
        public static bool IsFlash = false;
        /// <summary>
        /// 判断是否有flash 播放器
        /// </summary>
        public static bool HasFlash = false;
        /// <summary>
        /// Flash版权信息
        /// </summary>
        public static XSwfPlayerforWin.FLASHPLAYERPARAMS flashplayerParams = new XSwfPlayerforWin.FLASHPLAYERPARAMS();
        /// <summary>
        /// 视频音频来源文件
        /// </summary>
        public static string audio_source_file;
        /// <summary>
        /// 屏幕截图文件路径
        /// </summary>
        public static string ConvertPath;
        /// <summary>
        /// 图片路径
        /// </summary>
        public static string ConverterPathEX;
        /// <summary>
        /// 帧率FLASH
        /// </summary>
        public static string PicFrameRate;
        /// <summary>
        /// 屏幕截图格式
        /// </summary>
        public static string PicFormat;
        /// <summary>
        /// 屏幕截图分辨率
        /// </summary>
        public static int PicWidth;
        /// <summary>
        /// The screenshot width and height start at 0 until assigned.
        /// </summary>
        public static int PicHeight;
        /// <summary>
        /// 来源是图片标记
        /// </summary>
        public static bool isPicture;
        #region NEW =======================

       
        /// <summary>
        /// 背景图片
        /// </summary>
        public static string ImageWaterMarkPath;
        /// <summary>
        /// 判断是否设置透明度。
        /// </summary>
        public static bool IsSetTransparency;
        /// <summary>
        /// 判断是否替换为随机的颜色
        /// </summary>
        public static bool IsSetTransparentColor;
        /// <summary>
        /// 背景替代颜色
        /// </summary>
        public static Color ImageWaterMarkBack;
        /// <summary>
        /// 透明度。
        /// </summary>
        public static float ImageWaterMarkTrans;
   
        /// <summary>
        /// 剪裁区域x坐标。
        /// </summary>
        public static int CropAreaX;
        /// <summary>
        /// 剪裁区域Y坐标。
        /// </summary>
        public static int CropAreaY;
        /// <summary>
        /// 剪裁区域宽。
        /// </summary>
        public static int CropAreaWidth;
        /// <summary>
        /// 剪裁区域高。
        /// </summary>
        public static int CropAreaHeight;

        /// <summary>
        /// 占背景图的宽 高 比例
        /// </summary>
        public static int ImageWaterMarkX;
        public static int ImageWaterMarkY;
        public static int ImageWaterMarkWidth;
        public static int ImageWaterMarkHeight;
        

        #endregion
        #region flash信息
        #region FLASH_INFO
        public static string FlashFileName; 
        public static string FlashName;
        public static string FlashVersion;
        public static double FlashTotalLength;
        public static double FlashFrameRate;
        public static string FlashMovieSize;
        /// <summary>
        /// 保存flash的swf信息
        /// </summary>
        public static XSwfPlayerDef.swfinfo swfInfo;
        #endregion
        #endregion
        #region VERSION_INFO
        /// <summary>
        /// 下载文件存放路径
        /// </summary>
        public static string DownLoadFilePath;
        /// <summary>
        /// 产品类型
        /// </summary>
        public static string ProductType;
        /// <summary>
        /// 版本号
        /// </summary>
        public static string Version;
        /// <summary>
        /// 建造日期
        /// </summary>
        public static string CreateTime;
        /// <summary>
        /// 版本类型
        /// </summary>
        public static string VersionType;
        /// <summary>
        /// 是否注册
        /// </summary>
        public static int IsRegist;
        /// <summary>
        /// Values of IsRegist: Success is checkRegCode's REGISTER_STATUS_REGISTERED.
        /// </summary>
        public enum RegError
        {
            /// <summary>
            /// Success is 0, so an IsRegist that has never been assigned already reads as Success.
            /// </summary>
            Success = 0,
            notRegist = 1
        }
        #endregion
        #region 版权信息
        /// <summary>
        /// Profile的公司名称
        /// </summary>
		public static string VendorID = "17294";
        /// <summary>
        /// iOrg公司名
        /// </summary>
		public static string CompanyName = "brileDex";
        /// <summary>
        /// profile的中公司名称数据
        /// </summary>
		public static string LinkID = "is-sw-207-120_briledexcom";
        #endregion
        #region 注册处理
        /// <summary>
        /// 注册名
        /// </summary>
        public static string RegistName = "SWF to MP4 Converter";
        /// <summary>
        /// Profile产品ID
        /// </summary>
		public static string ProductID = "207";
        /// <summary>
        /// 程序的名字
        /// </summary>
		public static string ProdectName = "SWF to MP4 Converter";
        /// <summary>
        ///注册公司名字符加 MD5加密
        /// </summary>
        public static string RegistCompany = "EvreTix";
        /// <summary>
        /// 注册公司名字符加 MD5加密
        /// </summary>
        public static string RegistCompanyMD5 = "008700900092";
        /// <summary>
        /// 注册名的字符加MD5加密
        /// </summary>
        public static string RegistProductNameMD5 = "00860093011101160082011500890052007000850119011800720120012501010117008600910079";
        /// <summary>
        /// 是否是正式版的
        /// </summary>
        public static bool IsRegnow = true;

        #endregion
        #region 公共网站域名
        /// <summary>
        /// 产品主页
        /// </summary>
        public static string ProductURL = "http://www.briledex.example/swf-to-mp4-converter/";
        /// <summary>
        /// 支持页面
        /// </summary>
        public static string SupportURL = "http://www.briledex.example/support/";
        /// <summary>
        /// 产品使用帮助
        /// </summary>
        public static string ProductHelpURL = "http://www.briledex.example/tutorial/swf-to-mp4-converter.html";
        /// <summary>
        /// 产品发布页面
        /// </summary>
        public static string ReleaseURL = "http://www.briledex.example/release/swf-to-mp4-converter/";
        /// <summary>
        /// 公司主页
        /// </summary>
        public static string CompanyURL = "http://www.briledex.example/";
        /// <summary>
        /// 图标
        /// </summary>
        public static string IconPath = Path.Combine(Application.StartupPath, "swf.ico");
        /// <summary>
        /// 注册表路径
        /// </summary>
        public static string KeyPath = @"Software\" + CompanyName + @"\SWF Video Converter\reg";
        /// <summary>
        /// 注册值的名字
        /// </summary>
        public static string KeyName_Regname = "regname";
        /// <summary>
        /// 注册值的名字
        /// </summary>
        public static string KeyName_License = "License";
        /// <summary>
        /// 判断是否显示下一次的操作
        /// </summary>
        public static bool IsShowMessageNext = true;

        /// <summary>
        /// Starts true, like IsShowMessageNext above.
        /// </summary>
        public static bool IsShowConvertMessage = true;
        #endregion
        /// <summary>
        /// 是否是新的转换方式
        /// </summary>
        public static bool IsNewConvert=false;

        /// <summary>
        /// Built from CompanyName, which is initialized earlier in the file; if CompanyName were
        /// moved below this line, its value would still be null here and the path would lose the
        /// company segment.
        /// </summary>
        public static string settingPath = @"Software\" + CompanyName + @"\SWF Video Converter\set";

       

        /// <summary>
        /// Returns an icon handle taken from an executable, DLL or icon file at the given index; a
        /// zero handle means no icon was found, and the caller owns the handle and must free it
        /// with DestroyIcon.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);  
        #endregion
        #region 返回完整的视频播放时间
        /// <summary>
        /// 返回完整的视频播放时间
        /// </summary>
        /// <param name="theSecond">视频时间长度</param>
        /// <returns></returns>
        public static string returnFullTimes(int theSecond)
        {
            // Splits a count of seconds into hours, minutes and seconds. For example, 3725 gives 1
            // hour, then (3725 - 3600) / 60 = 2 minutes, then 5 seconds, which is returned as
            // "01:02:05".
            int theHour = 0; int theMinute = 0; int theSecond_f = 0;
            theHour = (int)Math.Floor((double)theSecond / 3600);
            // In both outer branches, the inner "minutes is 0" case produces the same remainder,
            // because subtracting zero minutes changes nothing.
            if (theHour > 0)
            {
                theMinute = (int)Math.Floor((double)(theSecond - theHour * 3600) / 60);
                if (theMinute > 0)
                {
                    theSecond_f = theSecond - theHour * 3600 - theMinute * 60;
                }
                else
                {
                    theSecond_f = theSecond - theHour * 3600;
                }
            }
            else
            {
                theMinute = (int)Math.Floor((double)theSecond / 60);
                if (theMinute > 0)
                {
                    theSecond_f = theSecond - theMinute * 60;
                }
                else
                {
                    theSecond_f = theSecond;
                }
            }
            // Only values below 10 get a leading zero, and hours are not capped at 24, so 90000
            // seconds gives "25:00:00" and 360000 gives "100:00:00".
            string hourstr = theHour < 10 ? "0" + theHour : theHour.ToString();
            string minutestr = theMinute < 10 ? "0" + theMinute : theMinute.ToString();
            string secondstr = theSecond_f < 10 ? "0" + theSecond_f : theSecond_f.ToString();
            return hourstr + ":" + minutestr + ":" + secondstr;
        }
        #endregion
        #region MD5
        /// <summary>
        /// Hashes the file's bytes with MD5 and returns the result as text.
        /// </summary>
        public static string GetMD5(string p)
        {
            // A missing file yields an empty string instead of an exception; every other I/O
            // failure still throws, because the try below has no catch.
            if (!File.Exists(p)) return string.Empty;
            string result = string.Empty;
            FileStream fs = null;
            try
            {
                // Opens with the default FileShare.Read, so a file that another process holds open
                // for writing causes a sharing violation here.
                fs = new FileStream(p, FileMode.Open, FileAccess.Read);
                MD5 md5 = MD5.Create();
                // Reads the stream from the start to the end in chunks, so large files are hashed
                // without being loaded whole into memory.
                byte[] abyte = md5.ComputeHash(fs);
                // Each byte is written as two uppercase hex digits joined by hyphens, so the
                // 16-byte hash becomes 47 characters; compare against that form, not lowercase hex
                // without separators.
                result = BitConverter.ToString(abyte);
            }
            finally
            {
                // Closing in finally releases the file handle even when hashing throws.
                if (fs != null) fs.Close();
            }
            // Empty only when the file was missing; otherwise this holds the hyphenated hash.
            return result;
        }
        #endregion
    }
}
