/*
 * Identifies image files by their leading bytes and reports basic properties such as sizes and
 * frame counts, taken either from a file header or from an in-memory Imager.ImageType. The
 * path-based GetImageProperties switches on a FileTypeEnum value such as the one GetFileType
 * returns, and it parses only APX_DX, APX_PH and BMP headers. Both file-based methods catch
 * exceptions and record their messages in the supplied list, returning UnKnown or a default
 * ImageProperties instead.
 */
using System.IO;
using System.Text;
using System;
using System.Collections.Generic;

namespace ImagerXA
{
    /// <summary>
    /// Read image informations
    /// </summary>
    static class PictProperties
    {
        /// <summary>
        /// Read the first 16 bytes of the file, and check the signature of the file
        /// return the file type
        /// </summary>
        /// <param name="Path">Path of the file</param>
        /// <returns>Detected file type</returns>
        public static Imager.FileTypeEnum GetFileType(string Path,ref List<string> cRetError)
        {
            // A missing file is reported before any stream is opened.
            if (!File.Exists(Path))
            { cRetError.Add(Path + " does not exists"); return Imager.FileTypeEnum.UnKnown; }

            FileStream fs;
            Boolean IsDXFile = true;
            Boolean IsPHFile = true;

            byte[] header;
            // Both 8-byte signatures are compared in one pass; each flag starts true and is
            // cleared by any mismatching byte.
            byte[] CheckDX = new byte[8] { 0x23, 0x51, 0x35, 0x44, 0x58, 0x33, 0x47, 0x31 };
            byte[] CheckPH = new byte[8] { 0x23, 0x51, 0x35, 0x50, 0x48, 0x33, 0x47, 0x31 };

            try
            {
                fs = new FileStream(Path, FileMode.Open, FileAccess.Read);
                header = new byte[16];
                // 16 bytes are requested but at most the first 9 are examined; for a shorter file
                // the unread bytes stay zero.
                fs.Read(header, 0, 16);

                for (int i = 0; i < 8; i++)
                {
                    if (header[i] != CheckDX[i]) IsDXFile = false;
                    if (header[i] != CheckPH[i]) IsPHFile = false;
                }

                if (IsDXFile || IsPHFile)
                {
                    fs.Close();
                    if (IsDXFile) return Imager.FileTypeEnum.APX_DX;
                    if (IsPHFile) return Imager.FileTypeEnum.APX_PH;
                }

                // An older 9-byte signature is recognised only so that it can be refused with an
                // explanatory message; the result is UnKnown.
                byte[] Checkv2 = new byte[9] { 0x23, 0x46, 0x30, 0x39, 0x51, 0x58, 0x32, 0x33, 0x30 };
                bool IsV2 = true;
                for (int i = 0; i < 9; i++)
                    if (header[i] != Checkv2[i]) { IsV2 = false; break; }

                if (IsV2)
                {
                    cRetError.Add("This picture make use of Talledor V2 coding format\nwhich is no longer supported by this version of Talledor SDK.\nconvert it to the new format with the converter\nprovided with this SDK.");
                    fs.Close();
                    return Imager.FileTypeEnum.UnKnown;
                }
                // The standard 8-byte PNG signature.
                byte[] CheckPng = new byte[8] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

                bool IsPng = true;
                for (int i = 0; i < 8; i++)
                    if (header[i] != CheckPng[i]) { IsPng = false; break; }

                if (IsPng)
                {
                    fs.Close();
                    return Imager.FileTypeEnum.PNG;
                }

                // BMP, JPEG and GIF are identified by their first two bytes only: 'BM', 0xFF 0xD8,
                // and the first two bytes of the GIF signature.
                if (header[0] == 0x42 && header[1] == 0x4D)
                {
                    fs.Close();
                    return Imager.FileTypeEnum.BMP;
                }
                if (header[0] == 0xFF && header[1] == 0xD8)
                {
                    fs.Close();
                    return Imager.FileTypeEnum.JPG;
                }
                if (header[0] == 0x47 && header[1] == 0x49)
                {
                    fs.Close();
                    return Imager.FileTypeEnum.GIF;
                }
                // TIFF files start with 'II' for little-endian data, or with 'MM' followed by 0x2A
                // for big-endian data.
                if ((header[0] == 0x49 && header[1] == 0x49) || (header[0] == 0x4D && header[1] == 0x4D && header[2] == 0x2A))
                {
                    fs.Close();
                    return Imager.FileTypeEnum.TIFF;
                }

                fs.Close();
                return Imager.FileTypeEnum.UnKnown;
            }
            catch(Exception cex)
            {
                cRetError.Add(cex.Message);
                return Imager.FileTypeEnum.UnKnown;
            }
        }

        /// <summary>
        /// Reads the first 26 bytes of the file and decodes the size fields for the given FileType,
        /// which is not checked against the file's contents. PNG, JPG, GIF, TIFF and UnKnown all
        /// fall through to the default branch.
        /// </summary>
        public static Imager.ImageProperties GetImageProperties(string Path, Imager.FileTypeEnum FileType, ref List<string> cRetError)
        {
            try
            {
                Imager.ImageProperties cRetInfo = new Imager.ImageProperties();

                FileStream fs = new FileStream(Path, FileMode.Open, FileAccess.Read);
                byte[] header = new byte[26];
                fs.Read(header, 0, 26);

                try
                {
                    switch (FileType)
                    {
                        case Imager.FileTypeEnum.APX_DX:
                            // APX headers hold four 16-bit little-endian values after the 8-byte
                            // signature: hSize, vSize, NbFrames and NbMaskFrames. Example: bytes 8
                            // and 9 of 0x80 and 0x02 give 0x80 + 2*0x100 = 640.
                            cRetInfo.hSize = Convert.ToInt32(header[8]) + Convert.ToInt32(header[9]) * 0x100;
                            cRetInfo.vSize = Convert.ToInt32(header[10]) + Convert.ToInt32(header[11]) * 0x100;
                            cRetInfo.NbFrames = Convert.ToInt32(header[12]) + Convert.ToInt32(header[13]) * 0x100;
                            cRetInfo.NbMaskFrames = Convert.ToInt32(header[14]) + Convert.ToInt32(header[15]) * 0x100;
                            cRetInfo.Encoding = Imager.FileTypeEnum.APX_DX;
                            cRetInfo.TotalFileSize = fs.Length;
                            cRetInfo.HasCompanion = false;
                            fs.Close();
                            break;

                        case Imager.FileTypeEnum.APX_PH:
                            cRetInfo.hSize = Convert.ToInt32(header[8]) + Convert.ToInt32(header[9]) * 0x100;
                            cRetInfo.vSize = Convert.ToInt32(header[10]) + Convert.ToInt32(header[11]) * 0x100;
                            cRetInfo.NbFrames = Convert.ToInt32(header[12]) + Convert.ToInt32(header[13]) * 0x100;
                            cRetInfo.NbMaskFrames = Convert.ToInt32(header[14]) + Convert.ToInt32(header[15]) * 0x100;
                            cRetInfo.Encoding = Imager.FileTypeEnum.APX_PH;
                            cRetInfo.TotalFileSize = fs.Length;
                            cRetInfo.HasCompanion = false;
                            fs.Close();
                            break;

                        case Imager.FileTypeEnum.BMP:
                            // Width and height are 32-bit little-endian fields at offsets 18 and 22.
                            cRetInfo.hSize = Convert.ToInt32(header[18]) + Convert.ToInt32(header[19]) * 0x100 + 0x10000 * Convert.ToInt32(header[20]) + 0x1000000 * Convert.ToInt32(header[21]);
                            cRetInfo.vSize = Convert.ToInt32(header[22]) + Convert.ToInt32(header[23]) * 0x100 + 0x10000 * Convert.ToInt32(header[24]) + 0x1000000 * Convert.ToInt32(header[25]);
                            // A BMP always counts as one frame with no mask frames.
                            cRetInfo.NbFrames = 1;
                            cRetInfo.NbMaskFrames = 0;
                            cRetInfo.Encoding = Imager.FileTypeEnum.BMP;
                            cRetInfo.TotalFileSize = fs.Length;
                            cRetInfo.HasCompanion = false;
                            fs.Close();
                            break;

                        // The default result has Encoding UnKnown and every other field at its
                        // default value, alongside the error message.
                        default:
                            cRetError.Add("Cannot read this file");
                            cRetInfo.Encoding = Imager.FileTypeEnum.UnKnown;
                            fs.Close();
                            break;
                    }

                    // Closing the already closed FileStream a second time has no effect.
                    fs.Close();
                    return cRetInfo;
                }

                catch (Exception ex)
                {
                    // A fresh ImageProperties is returned, so any fields set before the failure
                    // are discarded.
                    cRetError.Add(ex.Message);
                    return new Imager.ImageProperties();
                }
            }
            catch(Exception cex)
            {
                cRetError.Add(cex.Message);
                return new Imager.ImageProperties();
            }
        }

        /// <summary>
        /// Describes an image already in memory: the sizes come from the ImageType, Encoding is
        /// IMT, and CRetError is not used.
        /// </summary>
        public static Imager.ImageProperties GetImageProperties(ref Imager.ImageType A,ref List<string> CRetError)
        {
            Imager.ImageProperties cRetInfo = new Imager.ImageProperties();


            cRetInfo.hSize = A.imWidth;
            cRetInfo.vSize = A.imHeight;
            cRetInfo.NbFrames = 1;
            cRetInfo.NbMaskFrames = 0;
            cRetInfo.Encoding = Imager.FileTypeEnum.IMT;
            // This is the length of the pixel stream, not of any file; an image built by OpenBMP
            // at 100×50 gives 100*50*4 = 20000.
            cRetInfo.TotalFileSize =A.imStream.Length;
            cRetInfo.HasCompanion = false;

            return cRetInfo;
        }
    }
}
