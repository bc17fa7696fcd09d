using System.Drawing;

namespace ProFile.Controls
{
    /// <summary>
    /// Cuts a sub-rectangle out of an image into a new bitmap.
    /// </summary>
    public class ImageProcess
    {
        /// <summary>
        /// 剪切图像。
        /// </summary>
        /// <param name="src">原图像。</param>
        /// <param name="x">开始剪切点x坐标。</param>
        /// <param name="y">开始剪切点y坐标</param>
        /// <param name="w">剪切图像宽度。</param>
        /// <param name="h">剪切图像高度。</param>
        /// <returns></returns>
        public static Image CutImage(Image src, int x, int y, int w, int h)
        {
            // The result keeps the source pixel format and is owned by the caller. The source can
            // be disposed afterwards. An indexed source, such as a GIF or an 8-bit PNG, is cut into
            // 32-bit ARGB, since Graphics.FromImage rejects indexed formats.
            Bitmap dst = new Bitmap(w, h, (src.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0 ? System.Drawing.Imaging.PixelFormat.Format32bppArgb : src.PixelFormat);
            Graphics g = Graphics.FromImage(dst);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.DrawImage(src, new Rectangle(0, 0, w, h), new Rectangle(x, y, w, h), GraphicsUnit.Pixel);
            g.Dispose();
            return dst;
        }
    }
}
