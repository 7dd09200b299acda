using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ValdeFen.Utilities
{
    /// <summary>
    /// Image helpers: resizing and the base64 form in which images (the report logo) are kept in XML
    /// </summary>
    public static class Graphic
    {
        /// <summary>
        /// A copy of the image with the given height and width, drawn with high quality interpolation when bHighQuality
        /// </summary>
        public static Image ResizeImage(Image objImage, int nHeight, int nWidth, bool bHighQuality)
        {
            // Bitmap takes width first, while this method takes height first.
            Bitmap objResult = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage(objResult))
            {
                g.InterpolationMode = bHighQuality ? InterpolationMode.HighQualityBicubic : InterpolationMode.Default;
                g.DrawImage(objImage, 0, 0, objResult.Width, objResult.Height);
            }
            return objResult;
        }

        public static string ImageToBase64(Image objImage, ImageFormat objFormat)
        {
            using (MemoryStream objStream = new MemoryStream())
            {
                objImage.Save(objStream, objFormat);
                return Convert.ToBase64String(objStream.ToArray());
            }
        }

        public static Image Base64ToImage(string szBase64)
        {
            // Image.FromStream needs its stream for the life of the image, so the MemoryStream is
            // left open here.
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(szBase64)));
        }

        /// <summary>
        /// Keyed by the lower-case extension without its dot. Callers share the cached images and
        /// must not dispose them.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, Image> m_cobjFileImages = new System.Collections.Generic.Dictionary<string, Image>();

        /// <summary>
        /// A 16x16 document symbol showing the file extension; one image per extension
        /// </summary>
        public static Image GetImageFromExtension(string szExtension)
        {
            // ".PDF" and "pdf" map to the same key. A null extension throws.
            szExtension = szExtension.TrimStart('.').ToLower();
            if (!m_cobjFileImages.ContainsKey(szExtension))
            {
                Bitmap objImage = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(objImage))
                using (Font objFont = new Font(FontFamily.GenericSansSerif, 5f))
                {
                    g.FillRectangle(Brushes.White, 2, 0, 12, 15);
                    g.DrawRectangle(Pens.Gray, 2, 0, 11, 15);
                    // Only the first three letters are drawn, but the cache key is the full
                    // extension.
                    g.DrawString(szExtension.Length > 3 ? szExtension.Substring(0, 3) : szExtension, objFont, Brushes.Navy, 1, 5);
                }
                m_cobjFileImages[szExtension] = objImage;
            }
            return m_cobjFileImages[szExtension];
        }

        /// <summary>
        /// The symbol of a file extension (see GetImageFromExtension)
        /// </summary>
        public static Image GetIconFromExtension(string szExtension)
        {
            return GetImageFromExtension(szExtension);
        }
    }
}
