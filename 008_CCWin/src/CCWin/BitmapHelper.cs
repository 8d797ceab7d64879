using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Permissions;

namespace CCWin
{
    public static class BitmapHelper
    {
        /// <summary>
        /// 取得图片的平均色
        /// </summary>
        /// <param name="bitmap">需要取平均色的图片</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static unsafe Color GetImageAverageColor(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap");
            }

            int width = bitmap.Width;
            int height = bitmap.Height;
            Rectangle rect = new Rectangle(0, 0, width, height);

            try
            {
                // Locking as Format32bppArgb lays out each pixel as bytes B, G, R, A, whatever the
                // source format.
                BitmapData srcData = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte* pSrcCurrent = (byte*)(void*)srcData.Scan0;
                // Padding bytes at the end of each row are skipped after every row.
                int srcOffset = srcData.Stride - srcData.Width * 4;
                // Sums are long so they cannot overflow: 255 over ten million pixels is 2.55
                // billion, beyond int.
                long count = (long)width * height;
                long A = 0;
                long R = 0;
                long G = 0;
                long B = 0;

                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        B += *(pSrcCurrent++);
                        G += *(pSrcCurrent++);
                        R += *(pSrcCurrent++);
                        A += *(pSrcCurrent++);
                    }
                    pSrcCurrent += srcOffset;
                }
                bitmap.UnlockBits(srcData);

                A /= count;
                R /= count;
                G /= count;
                B /= count;

                // The averaged alpha is not used. The result is always opaque.
                return Color.FromArgb(255, (int)R, (int)G, (int)B);
            }
            catch
            {
                // Any failure, such as a zero-size bitmap, returns mid grey.
                return Color.FromArgb(127, 127, 127);
            }
        }
    }
}
