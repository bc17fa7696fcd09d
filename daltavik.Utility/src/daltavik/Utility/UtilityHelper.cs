/*
 * Declares managed copies of native data layouts and the helpers that move them between managed
 * and unmanaged memory. Text fields are fixed inline buffers, per-language names are fixed arrays
 * of addresses, and lists travel as an address plus an Int32 count. MarshalPtrToStructArray turns
 * such a list into a List<T> by stepping Marshal.SizeOf(T) bytes per element. StructToBytes and
 * BytesToStruct round-trip any of these structs through a temporary unmanaged block, so the byte
 * image follows the declared layout exactly. Constants such as LANGCOUNT fix array lengths, and
 * through them every struct size.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
namespace daltavik.Utility
{
    public static class UtilityHelper
    {
        #region 结构定义

        //公共结构
        [StructLayout(LayoutKind.Sequential,Pack = 1,CharSet=CharSet.None)]
        public struct ListItem
        {
            /// <summary>
            /// Pack = 1 removes all padding, so the size is the plain sum of the fields: LANGCOUNT
            /// (10) address slots, 512 text bytes and one address. That gives 10*8+512+8 = 600
            /// bytes in a 64-bit process and 10*4+512+4 = 556 in a 32-bit one.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] m_strName;

            /// <summary>
            /// With CharSet.None the string marshals as Ansi and is stored inline in a 512-byte
            /// buffer; longer text is cut so that a terminating null still fits.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=512)]
            public string m_strValue;

            public IntPtr configItem;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.None)]
        public struct tagProfile
        {
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=512)]
            public string fileName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string name;

            /// <summary>
            /// langCount is an ordinary field; whatever it holds, each per-language array still
            /// marshals as exactly LANGCOUNT slots.
            /// </summary>
            public Int32 langCount;
            /// <summary>
            /// When read back through PtrToStructure, each of these arrays has LANGCOUNT elements
            /// that hold raw addresses only, so the text behind them must be read separately from
            /// each address.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] langName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] displayName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] desc;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string format;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string extName;
            public Int32 isSysProfile;
            public Int32 type;
            public Int32 device;

            public Int32 groupId;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] groupName;
            /// <summary>
            /// configItems and configItemsNum form an address-and-count pair of the kind
            /// MarshalPtrToStructArray takes. That method steps by the element struct's marshaled
            /// size, so the native array must use the same packing.
            /// </summary>
            public IntPtr configItems;
            public Int32 configItemsNum;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.None)]
        public struct tagConfigItem
        {

            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=512)]
            public string name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string group;
            public Int32 readyOnly;
            public Int32 displayType;
            public Int32 valueType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] label;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] desc;

            public IntPtr listItems;
            public Int32 listItemNum;
            public Int32 defaultListIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string defaultValue;
            public IntPtr profile;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.None)]
        public struct GroupProfile
        {
            /// <summary>
            /// With Pack = 1 this struct is 12 bytes in a 64-bit process (an 8-byte address plus a
            /// 4-byte count) and 8 bytes in a 32-bit one.
            /// </summary>
            public IntPtr profile;
            public Int32 profileNum;
        }

        //文件处理结构体
        public struct PlayerOption
        {
            /// <summary>
            /// This struct and the ones below have no StructLayout attribute, so they take the C#
            /// struct default: sequential layout with natural alignment padding and Ansi strings.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string playerSkinPath;
            public Int32 isSkinAutoHide;
            public Int32 isMouseAutoHide;
            public Int32 hideDelay;
            public Int32 backgroundR;
            public Int32 backgroundG;
            public Int32 backgroundB;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string preLoaderSkinPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string effectSkinPath;
        }

        public struct ADOption
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string name;
            public Int32 enable;
            public Int32 fileType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string imagePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string textContent;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string videoPath;
            public Int32 textSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string typeName;
            public Int32 textR;
            public Int32 textG;
            public Int32 textB;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string caption;
            public Int32 position;
            public Int32 duration;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string clickURL;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string clickTarget;
            /// <summary>
            /// Coordinates and sizes are held as text in 10-byte inline buffers, so each value
            /// keeps at most nine characters before the terminating null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string imageX;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string imageY;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string imageWidth;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string imageHeight;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontX;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontY;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontWidth;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontHeight;
        }

        public struct InsertADOption
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string name;
            public Int32 enable;
            public Int32 fileType;
            public Int32 positionType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string imagePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string textContent;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]  
            public string videoPath;
            public Int32 backgroundR;
            public Int32 backgroundG;
            public Int32 backgroundB;
            public Int32 textSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string typeName;
            public Int32 textR;
            public Int32 textG;
            public Int32 textB;
            public Int32 duration;
            public Int32 startTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontX;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontY;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontHeight;
        }

        public struct Customize
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string profileName;
            public Int32 isGenerateFLV;
            public Int32 isGenerateSWF;
            public Int32 swfType;
            public Int32 isGenerateHTML;
            public Int32 isGenerateThumbnail;
            /// <summary>
            /// Five Int32 fields follow the 256-byte name and end at offset 276. In a 64-bit
            /// process playerOption is aligned to 280, which leaves 4 padding bytes; in a 32-bit
            /// process it starts at 276.
            /// </summary>
            public IntPtr playerOption;
            public IntPtr adOption;
            public Int32 adOptionNum;
            public IntPtr insertADOption;
            public Int32 insertADOptionNum;
        }

        //素材处理结构体
        public struct WatermarkItem
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string name;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=32)]
            public string fileType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ADPath;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=1024)]
            public string caption;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string position;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string duration;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string clickURL;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=32)]
            public string clickTarget;
            public Int32 isSound;
            public Int32 fadein;
            public Int32 fadeout;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string origin;
            public Int32 offsetleft;
            public Int32 offsettop;
            public Int32 width;
            public Int32 height;
            public Int32 transparency;
            public Int32 swfwidth;
            public Int32 swfheight;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string options;
            public Int32 textSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string typeName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string fontstyle;
            public Int32 fontColor;
        }

        public struct ProductItem
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string title;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
            public string content;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string buttonName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string linkURL;
        }

        public struct ProductList
        {
            /// <summary>
            /// Without Pack = 1, this address-and-count pair is padded to 16 bytes in a 64-bit
            /// process, unlike GroupProfile's 12.
            /// </summary>
            public IntPtr productItem;
            public Int32 productItemNum;
        }

        public struct AdvertItem
        {
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=128)]
            public string name;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string fileType;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ADPath;
            public Int32 positionType;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=1024)]
            public string caption;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string position;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string duration;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=1024)]
            public string clickURL;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=32)]
            public string clickTarget;
            public Int32 isSound;
            public Int32 fadein;
            public Int32 fadeout;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=1024)]
            public string options;
        }

        public struct PlayItem
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string caption;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string path;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string image;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string clickurl;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string clicktarget;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string endurl;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string styleoftarget;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string endtarget;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string options;
            /// <summary>
            /// The nine 1024-byte text buffers total 9216 bytes, so advertItem starts at 9216. In a
            /// 64-bit process advertItemNum ends at 9228, 4 padding bytes put watermarkItem at
            /// 9232, and the struct size is 9248.
            /// </summary>
            public IntPtr advertItem;
            public Int32 advertItemNum;
            public IntPtr watermarkItem;
            public Int32 watermarkItemNum;
        }

        public struct TTSProject
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string playSkin;
            public Int32 playerBG;
            public Int32 isXmlOut;
            /* 
             * misc 参数 
             * cast：ext;video size|video bitrate|audio bitrate;channel
             * 扩展名
             * 视频分辨率
             * 视频码率
             * 音频码率
             * 音频通道
             */
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string misc;
            /// <summary>
            /// These two fields are raw addresses rather than inline strings, so marshaling the
            /// struct copies only the address values and never the text they point to.
            /// </summary>
            public IntPtr publishDomain;
            public IntPtr publishPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string optionProfileName;
            public IntPtr tmpOption;
            /// <summary>
            /// addonsList is embedded by value rather than through an address. Its 120 inline
            /// address slots and count are therefore part of TTSProject itself, which adds 960
            /// bytes of slots plus the count in a 64-bit process.
            /// </summary>
            public AddonsList addonsList;
            public IntPtr playItem;
            public Int32 playItemNum;
        }

        public struct OptionValueItem
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string values;
        }

        public struct OptionValueList
        {
            public IntPtr optionValueItem;
            public Int32 optionValueNum;

            public Int32 isSystem;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string profileName;
        }

        public struct OptionItem
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string name;
            public Int32 readyOnly;
            public Int32 displayType;

            public IntPtr description;

            public IntPtr childItem;
            public Int32 childItemNum;

        }
        public struct ChildOptionItem
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string name;
            public Int32 readyOnly;
            public Int32 displayType;
            public Int32 valueType;

            /// <summary>
            /// values, defaultValue and description are bare addresses; the data behind them is not
            /// marshaled with the struct and has to be read from each address separately.
            /// </summary>
            public IntPtr values;
            public IntPtr defaultValue;
            public IntPtr description;
        }

        public struct OptionList
        {
            public IntPtr optionItem;
            public Int32 optionItemNum;
        }

        public struct GroupOption
        {
            public IntPtr optionValueList;
            public Int32 number;
        }

        public const string praseXmlH = "";
        public struct MediaList
        {
            public IntPtr watermarkItem;
            public Int32 watermarkItemNum;
            public IntPtr playItem;
            public Int32 playItemNum;
        }

        public struct AddonsList
        {
            /// <summary>
            /// SizeConst here is a literal 120 rather than a named constant, so none of the
            /// constants in this class controls this length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=120,ArraySubType=UnmanagedType.SysUInt)]
            public IntPtr[] addOnsItem;
            public Int32 addOnsItemNum;
        }
        #endregion
        /// <summary>
        /// Reads count structs laid end to end starting at p. Each pass copies one element with
        /// PtrToStructure, then moves p forward by Marshal.SizeOf(T), which is the marshaled size,
        /// not the managed one. For GroupProfile in a 64-bit process that is 12 bytes, so elements
        /// are read at p, p+12 and p+24. A count of zero or less returns an empty list without
        /// reading p.
        /// </summary>
        public static List<T> MarshalPtrToStructArray<T>(IntPtr p, int count)
        {
            List<T> structList = new List<T>();
            Int32 i = 0;
            while (i < count)
            {
                // Each element is a separate managed copy, so later changes to the native memory
                // do not reach it. Inline strings and arrays are copied in full, while IntPtr
                // fields keep their raw addresses.
                T toStruct = (T)Marshal.PtrToStructure(p, typeof(T));
                structList.Add(toStruct);
                i++;
                // Going through ToInt64 does the address arithmetic in 64 bits in both 32- and
                // 64-bit processes before the new IntPtr is built.
                p = new IntPtr(p.ToInt64() + Marshal.SizeOf(typeof(T)));
            }
            return structList;
        }

        #region 结构体和二进制转换
        //结构体转换为二进制
        public static Byte[] StructToBytes(object structObj)
        {
            // Marshal.SizeOf on the boxed struct gives its marshaled size, so the array matches
            // the layout declared by the attributes, padding included. For example, Customize's 4
            // padding bytes in a 64-bit process take up room in the result.
            Int32 size = Marshal.SizeOf(structObj);
            Byte[] bytes = new Byte[size];
            IntPtr structPtr = Marshal.AllocHGlobal(size);//指针
            //创建非托管代码变量

            try
            {
                // fDeleteOld is false because the block was just allocated and holds no earlier
                // structure to release. For IntPtr fields, the bytes copied are the address
                // values, not the data behind them.
                Marshal.StructureToPtr(structObj, structPtr, false);//将结构体的内容复制到地址
                Marshal.Copy(structPtr, bytes, 0, size);//将非托管的变量值复制到托管变量
            }
            finally
            {
                // The temporary block is freed once the bytes are copied, or when the struct
                // cannot be converted. The returned array depends on no native memory.
                Marshal.FreeHGlobal(structPtr);
            }
            return bytes;

        }


        //结构体内的成员是基元类型，无参构造函数的类型为结构体，指定结构体类型，返回结构体obj，若字节数不足返回null
        public static object BytesToStruct(Byte[] bytes, Type type)
        {
            // The size comes from the type's marshaled layout. A shorter array returns null before
            // anything is allocated, and a longer one is read only up to size bytes. For example,
            // GroupProfile in a 64-bit process needs 12 bytes, so an 11-byte array gives null and
            // a 16-byte array uses its first 12.
            Int32 size = Marshal.SizeOf(type);//结构体的大小
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr structPtr = Marshal.AllocHGlobal(size);//创建非托管代码变量
            Marshal.Copy(bytes, 0, structPtr, size);
            // PtrToStructure builds a new boxed instance from the block's contents, so the block
            // can be freed straight afterwards; the caller casts the returned object to the
            // requested type.
            object obj = Marshal.PtrToStructure(structPtr, type);//对象所在内存地址
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }
        #endregion

        #region 媒体属性配置文件
        /// <summary>
        /// These are const values, so they are copied into calling assemblies when those are
        /// compiled; changing one requires recompiling its callers.
        /// </summary>
        public const int TTS_INI = 1;
        public const int TTS_CHAR = 2;
        public const int TTS_DOUBLE = 3;
        public const int TTS_LIST = 20;
        public const int TTS_INPUT = 21;
        public const int TTS_CHECKBOX = 22;
        /// <summary>
        /// The number of slots in the per-language pointer arrays above.
        /// </summary>
        public const int LANGCOUNT = 10;
        /// <summary>
        /// LISTCOUNT is not used as a SizeConst in the structs here; their fixed array lengths come
        /// from LANGCOUNT and the literal 120.
        /// </summary>
        public const int LISTCOUNT = 20;

        #endregion


        #region 文件处理
        public const int OUTLEN = 1024;
        public const int TYPE_VIDEO = 0;
        public const int TYPE_AUDIO = 1;
        public const int TYPE_VIDEO_ONLY = 2;

        #endregion
    }
}
