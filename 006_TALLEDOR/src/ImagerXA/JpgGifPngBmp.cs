/*
 * Decodes an image file with Android's BitmapFactory and fills an Imager.ImageType with its width,
 * height, a stride of 4 bytes per pixel and a MemoryStream of raw pixel bytes. Errors are not
 * thrown but added to the caller's list, which Imager then turns into an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.Graphics;

namespace ImagerXA
{
    /// <summary>
    /// JPEG files handling
    /// </summary>
    static class JpgGifPngBmp
    {
        /// <summary>
        /// Reads a picture file and return its content in ImageType
        /// </summary>
        /// <param name="ImgLocl"></param>
        /// <param name="Path"></param>
        /// <param name="cRetError"></param>
        public static void OpenSTD
        (ref Imager.ImageType ImgLocl, string Path, ref List<string> cRetError)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(Path).ToLower();
                // An unrecognised extension only records an error; decoding still goes ahead.
                if (extension != ".jpg"
                    && extension != ".jpeg"
                    && extension != ".gif"
                    && extension != ".png"
                    && extension != ".bmp"
                    && extension != ".tif")
                {
                   cRetError.Add("Unsupported picture file format");
                }

                Bitmap imageSource = null;
                imageSource = BitmapFactory.DecodeFile(Path);
                ImgLocl.imWidth = imageSource.Width;
                ImgLocl.imHeight = imageSource.Height;
                // Stride in bytes
                ImgLocl.imStride = imageSource.Width * 4;

                // GetPixels writes one packed ARGB int per pixel, row after row, with a row stride
                // equal to the width.
                int[] pixels_O = new int[imageSource.Height * imageSource.Width];
                imageSource.GetPixels(pixels_O, 0, imageSource.Width, 0, 0, imageSource.Width, imageSource.Height);
                byte[] pixels = new byte[pixels_O.Length * 4];
                for (int i = 0; i < pixels_O.Length; i++)
                {
                   // BitConverter uses the machine's byte order; on little-endian, 0xFF102030
                   // becomes bytes 30 20 10 FF.
                   Array.Copy(BitConverter.GetBytes(pixels_O[i]), 0, pixels, i * 4, 4);
                }
                ImgLocl.imStream = new MemoryStream(pixels);
                imageSource.Dispose();
                imageSource = null;
            }
            catch (Exception ex)
            {
                // Any failure during decoding or copying is recorded with the full exception text.
                cRetError.Add("Cannot open the file : " + ex.ToString());
            }
        }
    }
}
