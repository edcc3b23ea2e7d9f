/*
 * Reads uncompressed 24- and 32-bit BMP files into an Imager.ImageType that holds 4 bytes per
 * pixel in a MemoryStream, and writes such an image back out as a 24-bit BMP, or as PNG or JPEG by
 * way of a temporary BMP. OpenBMP parses the header at fixed offsets. It uses PixelDataFits to
 * check that the rows fit inside the file, then copies the rows from the end of the file
 * backwards, which reverses the file's row order. GetBmpStream does the opposite: it builds a
 * 54-byte header and emits rows last to first, drops the fourth byte of each pixel and pads each
 * row to a multiple of 4 bytes. SaveBMP, SavePNG and SaveJPG all produce their output through
 * GetBmpStream.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;

namespace ImagerXA
{
    /// <summary>
    /// Use .NET framework native libraries to handle BMP files
    /// to OPen and Save the data as a Byte stream
    /// </summary>
    static public class NativeBmp
    {
        /// <summary>
        /// Problems are reported by appending to cRetError, not by throwing; any exception inside
        /// is caught and adds two entries. ImgLocl is replaced only after a 24- or 32-bit file has
        /// passed the size check, so on each path that reports an error before pixel copying
        /// starts, the caller's value is left as it was.
        /// </summary>
        static public void OpenBMP(ref Imager.ImageType ImgLocl, string i_FileName, ref List<string> cRetError)
        {
            int sizeX = 0;
            int sizeY = 0;
            long fileSize = 0;
            int scanSize;

            try
            {
                // A wrong extension only adds a message; the file is still opened and judged by
                // its signature.
                if (Path.GetExtension(i_FileName).ToLower() != ".bmp")
                    cRetError.Add("Unsupported picture file format");

                FileStream fs = new FileStream(i_FileName, FileMode.Open, FileAccess.Read);
                // 32 bytes cover the 14-byte file header and the info-header fields read below, up
                // to offset 30.
                byte[] bheader = new byte[32];
                fs.Read(bheader, 0, 32);

                // A BMP starts with the two bytes 'B' and 'M' (0x42, 0x4D), the same pair
                // GetBmpStream writes.
                if (bheader[0] != 0x42 || bheader[1] != 0x4D)
                {
                    cRetError.Add("Not a Bitmap file");
                    fs.Close();
                }
                else
                {
                    // fileSize anchors the row positions computed below, which count back from the
                    // end of the file.
                    fileSize = fs.Length;
                    Convert.ToInt32(bheader[10]);
                    Convert.ToInt32(bheader[11]);
                    Convert.ToInt32(bheader[12]);
                    Convert.ToInt32(bheader[13]);
                    Convert.ToInt32(bheader[14]);        //HSize;
                    Convert.ToInt32(bheader[15]);        //HSize;
                    Convert.ToInt32(bheader[16]);        //HSize;
                    Convert.ToInt32(bheader[17]);        //HSize;
                    // Width and height are 32-bit little-endian fields at offsets 18 and 22.
                    // Example: bytes 00 02 00 00 give 512.
                    sizeX = Convert.ToInt32(bheader[18]) + 0x100 * Convert.ToInt32(bheader[19]) + 0x10000 * Convert.ToInt32(bheader[20]) + 0x1000000 * Convert.ToInt32(bheader[21]);
                    sizeY = Convert.ToInt32(bheader[22]) + 0x100 * Convert.ToInt32(bheader[23]) + 0x10000 * Convert.ToInt32(bheader[24]) + 0x1000000 * Convert.ToInt32(bheader[25]);
                }

                // Bytes 26 and 30 hold the plane count and the compression field as GetBmpStream
                // writes them; the file is rejected only when the plane count is not 1 and the
                // compression byte is also nonzero.
                if (Convert.ToInt32(bheader[26]) != 0x1 && Convert.ToInt32(bheader[30]) != 0)
                {
                    cRetError.Add("Not a recognized Bitmap File");
                    fs.Close();
                }
                else
                {
                    // Byte 28 is the low byte of the bits-per-pixel field: 0x18 is 24, 0x20 is 32
                    // and 0x8 is 8.
                    if (Convert.ToInt32(bheader[28]) == 0x18)
                    {
                        // Each file row is padded to a multiple of 4 bytes; when sizeX is a
                        // multiple of 4, 3*sizeX already is, otherwise it is rounded up, e.g.
                        // sizeX 5 gives 3*5/4 = 3, then (3+1)*4 = 16 bytes for 15 bytes of pixels.
                        if (sizeX % 4 == 0)
                            scanSize = Convert.ToInt32(3 * (sizeX));
                        else
                            scanSize = Convert.ToInt32((3 * sizeX / 4 + 1) * 4);

                        // Rejects sizes whose rows would reach back before the start of the file.
                        if (!PixelDataFits(scanSize, sizeY, fileSize))
                        {
                            cRetError.Add("Not a recognized Bitmap File format");
                            fs.Close();
                            return;
                        }

                        ImgLocl = new Imager.ImageType();
                        ImgLocl.imHeight = sizeY;
                        ImgLocl.imWidth = sizeX;
                        // The image always uses 4 bytes per pixel, so the stride is width*4
                        // whatever the file's depth.
                        ImgLocl.imStride = sizeX * 4;
                        ImgLocl.imStream = new MemoryStream();


                        byte[] LineData = new byte[ImgLocl.imStride];
                        int StreamP = 0;
                        int j;

                        int k = 0;
                        // The do-while reads at least one row even when sizeY is 0, which is why
                        // PixelDataFits counts at least one row.
                        do
                        {
                            bheader = new byte[scanSize];
                            StreamP = 0;

                            // Row k is read from fileSize - scanSize*(k+1), so the last row in the
                            // file is stored first and the pixel data is taken to end at the
                            // file's final byte. Example: fileSize 1000, scanSize 16, k 0 gives
                            // position 984.
                            fs.Position = fileSize - scanSize * (k + 1);
                            fs.Read(bheader, 0, scanSize);

                            // The loop runs over the sizeX pixels only, so the row padding is
                            // skipped.
                            for (j = 0; j <= 3 * sizeX - 3; j = j + 3)
                            {
                                LineData[StreamP] = (bheader[j]);
                                LineData[StreamP + 1] = (bheader[j + 1]);
                                LineData[StreamP + 2] = (bheader[j + 2]);
                                // Bytes keep the file's B, G, R order, and a fully opaque 255 is
                                // added as the fourth byte.
                                LineData[StreamP + 3] = Convert.ToByte(255);
                                StreamP += 4;
                            }

                            k++;

                            ImgLocl.imStream.Write(LineData, 0, ImgLocl.imStride);
                        }
                        while (k < sizeY);
                        fs.Close();
                    } //24 Bits per pixels

                    else if (Convert.ToInt32(bheader[28]) == 0x20)
                    {
                        // 32-bit rows are already a multiple of 4 bytes long, so no padding is
                        // computed.
                        scanSize = sizeX * 4;
                        if (!PixelDataFits(scanSize, sizeY, fileSize))
                        {
                            cRetError.Add("Not a recognized Bitmap File format");
                            fs.Close();
                            return;
                        }
                        ImgLocl = new Imager.ImageType();
                        ImgLocl.imHeight = sizeY;
                        ImgLocl.imWidth = sizeX;
                        ImgLocl.imStride = sizeX * 4;
                        ImgLocl.imStream = new MemoryStream();

                        byte[] LineData = new byte[ImgLocl.imStride];
                        int StreamP = 0;
                        int j;

                        int k = 0;
                        do
                        {
                            bheader = new byte[scanSize];
                            StreamP = 0;

                            fs.Position = fileSize - scanSize * (k + 1);
                            fs.Read(bheader, 0, scanSize);

                            // All four bytes of each pixel, including the fourth, are copied
                            // unchanged.
                            for (j = 0; j <= scanSize - 4; j = j + 4)
                            {
                                LineData[StreamP] = (bheader[j]);
                                LineData[StreamP + 1] = (bheader[j + 1]);
                                LineData[StreamP + 2] = (bheader[j + 2]);
                                LineData[StreamP + 3] = (bheader[j + 3]);
                                StreamP += 4;
                            }

                            k++;

                            ImgLocl.imStream.Write(LineData, 0, ImgLocl.imStride);
                        }
                        while (k < sizeY);
                        fs.Close();
                    } //32 Bits per pixels


                    else if (Convert.ToInt32(bheader[28]) == 0x8)
                    {
                        cRetError.Add("8 bits per pixel Bitmap File not supported");
                        fs.Close();
                    }
                    else
                    {
                        cRetError.Add("Not a recognized Bitmap File format");
                        fs.Close();
                    }
                }
            }
            catch (Exception cex)
            {
                cRetError.Add("Cannot open the file");
                cRetError.Add(cex.Message);
            }
        }

        /// <summary>
        /// Checks that sizeY rows of scanSize bytes fit within fileSize, with the product taken in
        /// long so large values cannot wrap around in int. Negative values, such as a negative BMP
        /// height, return false. Example: scanSize 16 and sizeY 10 need 160 bytes.
        /// </summary>
        private static bool PixelDataFits(int scanSize, int sizeY, long fileSize)
        {
            if (scanSize < 0 || sizeY < 0)
                return false;
            return (long)scanSize * Math.Max(sizeY, 1) <= fileSize;
        }

        /// <summary>
        /// Builds a complete 24-bit BMP in memory from A, which must hold 4 bytes per pixel with
        /// Stride equal to 4*width as OpenBMP sets it. Header bytes not set here stay zero, and the
        /// returned stream's position is left at its end.
        /// </summary>
        static public MemoryStream GetBmpStream(ref Imager.ImageType A)
        {
            int SizeX = A.imWidth;
            int SizeY = A.imHeight;
            int Stride = A.imStride;
            int ScanSizeP = 0; //Length of lines of the BMP in the Bitmap format
            MemoryStream cBmpStream = new MemoryStream();

            byte[] BmpHeader = new byte[54];
            //Writting the header
            BmpHeader[0] = 0x42;  //B
            BmpHeader[1] = 0x4D;  //M
            // Rows are padded to a multiple of 4 bytes; e.g. SizeX 5 gives 15 bytes, rounded up to
            // 16.
            if ((3 * SizeX) % 4 == 0)
                ScanSizeP = 3 * SizeX;
            else
                ScanSizeP = ((3 * SizeX / 4 + 1) * 4);

            UInt32 m_Value = 0;
            uint Mask = 0x000000FF;
            // The file size is the padded pixel data plus the 54-byte header, stored little-endian
            // in bytes 2 to 5 by shifting and masking; e.g. SizeX 5 and SizeY 2 give 16*2+54 = 86.
            m_Value = Convert.ToUInt32(ScanSizeP * SizeY + 54);
            BmpHeader[2] = (Convert.ToByte(Mask & m_Value));
            BmpHeader[3] = (Convert.ToByte(Mask & (m_Value >> 8)));
            BmpHeader[4] = (Convert.ToByte(Mask & (m_Value >> 16)));
            BmpHeader[5] = (Convert.ToByte(Mask & (m_Value >> 24)));
            BmpHeader[10] = 0x36;  //OffSet of the data
            BmpHeader[14] = 0x28;  //Size of the informations block
            UInt32 m_SValue = Convert.ToUInt32(SizeX);
            BmpHeader[18] = (Convert.ToByte(Mask & m_SValue));
            BmpHeader[19] = (Convert.ToByte(Mask & (m_SValue >> 8)));
            BmpHeader[20] = (Convert.ToByte(Mask & (m_SValue >> 16)));
            BmpHeader[21] = (Convert.ToByte(Mask & (m_SValue >> 24)));
            UInt32 m_SValue1 = Convert.ToUInt32(SizeY);
            BmpHeader[22] = (Convert.ToByte(Mask & m_SValue1));
            BmpHeader[23] = (Convert.ToByte(Mask & (m_SValue1 >> 8)));
            BmpHeader[24] = (Convert.ToByte(Mask & (m_SValue1 >> 16)));
            BmpHeader[25] = (Convert.ToByte(Mask & (m_SValue1 >> 24)));
            BmpHeader[26] = 0x1;  //Number of Planes
            BmpHeader[28] = 0x18;  //Nb of Bits per Pixel
            BmpHeader[30] = 0x0; //No Compression

            cBmpStream.Write(BmpHeader, 0, 54);

            // Same padded row length as ScanSizeP, computed another way: SizeX 5 gives (15/4 +
            // 1)*4 = 16, and SizeX 4 gives 3*4 = 12.
            int ArrayScanX = (3 * SizeX / 4 + ((SizeX % 4) != 0 ? 1 : 0)) * 4;

            byte[] LineP = new byte[Stride];
            // LineB is allocated once and only its first 3*SizeX bytes are ever written, so its
            // padding bytes stay zero for every row.
            byte[] LineB = new byte[ArrayScanX];

            // Rows are written last to first, the bottom-up order that OpenBMP reverses when
            // reading.
            for (int j = SizeY - 1; j >= 0; j--)
            {
                A.imStream.Position = j * Stride;
                A.imStream.Read(LineP, 0, Stride);
                // Each 4-byte pixel becomes 3 bytes by dropping the fourth byte; i/4*3 is the
                // pixel's offset in the packed row.
                for (int i = 0; i < Stride; i += 4)
                {
                    LineB[i / 4 * 3] = LineP[i];
                    LineB[i / 4 * 3 + 1] = LineP[i + 1];
                    LineB[i / 4 * 3 + 2] = LineP[i + 2];
                }
                cBmpStream.Write(LineB, 0, ArrayScanX);
            }

            return cBmpStream;
        }

        /// <summary>
        /// Returns true whenever it returns at all: errors from creating or writing the file
        /// propagate as exceptions, and cRetError is not written to.
        /// </summary>
        static public bool SaveBMP(ref Imager.ImageType A, string i_OutFile, ref List<string> cRetError)
        {
            MemoryStream openStream = GetBmpStream(ref A);

            FileStream outStream = new FileStream(i_OutFile, FileMode.Create);
            // MemoryStream.WriteTo copies the whole buffer regardless of the stream's position, so
            // it does not matter that GetBmpStream leaves the position at the end.
            openStream.WriteTo(outStream);
            outStream.Close();

            return true;
        }

        /// <summary>
        /// Converts through a temporary BMP: the image is saved as .bmp, decoded with Android's
        /// BitmapFactory, compressed to PNG into i_OutFile, and then the temporary file is deleted.
        /// </summary>
        static public bool SavePNG(ref Imager.ImageType A, string i_OutFile, ref List<string> cRetError)
        {
            // Path.ChangeExtension replaces only the extension, e.g. photo.png becomes photo.bmp
            // in the same folder.
            string TmpFileName = Path.ChangeExtension(i_OutFile, ".bmp");  //file extension of the image
            SaveBMP(ref A, TmpFileName, ref cRetError);

            Android.Graphics.Bitmap bmp= Android.Graphics.BitmapFactory.DecodeFile(TmpFileName);      
            FileStream outStream = new FileStream(i_OutFile, FileMode.Create);
            bmp.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, outStream);
            outStream.Close();
            File.Delete(TmpFileName);
            return true;
        }
     
        /// <summary>
        /// Follows the same route as SavePNG, with JPEG output at the quality setting 100.
        /// </summary>
        static public bool SaveJPG(ref Imager.ImageType A, string i_OutFile, ref List<string> cRetError)
        {
            MemoryStream openStream= GetBmpStream(ref A);
            string TmpFileName = Path.ChangeExtension(i_OutFile, ".bmp");  //file extension of the image
            SaveBMP(ref A, TmpFileName, ref cRetError);

            Android.Graphics.Bitmap bmp = Android.Graphics.BitmapFactory.DecodeFile(TmpFileName);
            FileStream outStream = new FileStream(i_OutFile, FileMode.Create);
            bmp.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, outStream);
            outStream.Close();
            File.Delete(TmpFileName);
            return true;
        }
    }
}
