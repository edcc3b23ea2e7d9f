/*
 * Reads and writes a tiled, paletted image container. OpenAPX loads a file, decodes each stored
 * frame with APXDecode and inlays it at its shift into a local image and an optional mask, then
 * parses any trailing XML. GetAPXContainer cuts an image into 240×248 tiles and grows rectangles
 * of at most 15 colours inside each tile. It run-length codes their rows with ColinPalin, Codst,
 * Codrd and CodeRep, then packs the nibble stream with StatisticCompression. Decoding reverses
 * these layers: StatisticDecomp and V restore the nibbles, and APXDecode rebuilds the runs into
 * B,G,R,A lines, so both sides must agree on the 8-byte frame header and the nibble codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ImagerXA
{
    /// <summary>
    /// All members are static, so the class keeps no per-call state apart from the public CodTbl
    /// table.
    /// </summary>
    static class Apx
    {
        /// <summary>
        /// Results come back through the ref parameters. Any exception is caught and its message
        /// appended to cRetError, so callers must inspect that list instead of expecting an
        /// exception. On an empty container only ImgLocl is reset; ImgMask, Cpn and FileContent
        /// keep whatever the caller passed in.
        /// </summary>
        public static void OpenAPX(ref Imager.ImageType ImgLocl, ref Imager.ImageType ImgMask, ref XmlDocument Cpn, string Path, ref Imager.FileContent FileContent, ref List<string> cRetError)
        {
            try
            {
                int i = 0;
                int nFrameLocl = 0;
                int nFrameMask = 0;
                int PosMask;
                int Wloc = 0;
                int Hloc = 0;
                bool isCpn = false;

                // The whole file is copied into memory first, so the frame readers can seek freely
                // after the file stream has been closed.
                MemoryStream Ms = new MemoryStream();

                FileStream fs = new FileStream(Path, FileMode.Open);
                fs.CopyTo(Ms);
                fs.Close();
                fs.Dispose();
                Ms.Position = 0;

                byte[] b = new byte[16];
                Ms.Read(b, 0, 16);

                // The 16-byte header holds four 16-bit little-endian values at offsets 8 to 15:
                // width, height, local frame count and mask frame count. For example, bytes 12 and
                // 13 holding 5 and 1 give 5 + 1 × 256 = 261 local frames. Bytes 0 to 7 are read
                // past but not used here.
                nFrameLocl = Convert.ToInt32(b[12]) + Convert.ToInt32(b[13]) * 256;
                nFrameMask = Convert.ToInt32(b[14]) + Convert.ToInt32(b[15]) * 256;
                Wloc = Convert.ToInt32(b[8]) + Convert.ToInt32(b[9]) * 256;
                Hloc = Convert.ToInt32(b[10]) + Convert.ToInt32(b[11]) * 256;

                // PROCESS

                if (nFrameLocl == 0)
                {
                    // A container with no local frames is reported as an error and the method
                    // returns before any decoding; mask frames and trailing data are then ignored.
                    cRetError.Add("Empty APC Container");
                    ImgLocl = new Imager.ImageType();
                    return;
                }

                // Process Locl
                ImgLocl = ImageArray.CreateImageType(Wloc, Hloc);
                // The canvas sized from the header is filled frame by frame, and each frame
                // arrives as its own stream from Container.GetFrame.
                MemoryStream ImgStream = new MemoryStream();

                Imager.ImageType ImTmp = new Imager.ImageType();
                int Hsh = 0;
                int Vsh = 0;

                // Frames are numbered from 1. APXDecode writes each frame's placement into Hsh and
                // Vsh, and Inlay uses them as the frame's top-left corner on the canvas. A frame
                // that fails APXDecode's header check comes back empty and leaves the previous
                // shifts unchanged.
                for (i = 1; i <= nFrameLocl; i++)
                {
                    ImgStream = Container.GetFrame(ref Ms, i, ref cRetError);
                    ImTmp = Apx.APXDecode(ref ImgStream, ref cRetError, ref Hsh, ref Vsh);
                    ImageArray.Inlay(ref ImgLocl, ref ImTmp, ref cRetError, Hsh, Vsh);
                }

                // Process Mask

                if (nFrameMask == 0)
                {
                    ImgMask = new Imager.ImageType();

                    // Bytes left in Ms after the last frame mean a trailing XML block follows.
                    // This test uses Ms.Position as the frame reads left it.
                    if (Convert.ToInt32(Ms.Position) < Ms.Length)
                    {
                        isCpn = true;            // Cpn detected
                    }
                }
                else
                {
                    // PosMask records where reading stood after the local frames; it is passed to
                    // GetMaskFrame together with each mask frame number.
                    PosMask = Convert.ToInt32(Ms.Position);
                    ImgMask = ImageArray.CreateImageType(Wloc, Hloc);

                    // The shifts restart at zero for the mask canvas, which has the same size as
                    // the local image.
                    Hsh = 0;
                    Vsh = 0;

                    for (i = 1; i <= nFrameMask; i++)
                    {
                        ImgStream = Container.GetMaskFrame(ref Ms, i, PosMask, ref cRetError);
                        ImTmp = Apx.APXDecode(ref ImgStream, ref cRetError, ref Hsh, ref Vsh);
                        ImageArray.Inlay(ref ImgMask, ref ImTmp, ref cRetError, Hsh, Vsh);
                    }
                    ImgStream = null;
                    ImTmp.imStream = null;

                    // After the mask frames, the same leftover-bytes test decides whether XML
                    // follows.
                    PosMask = Convert.ToInt32(Ms.Position);

                    if (PosMask < Ms.Length)
                    {
                        isCpn = true;            // Cpn detected
                    }
                }

                if (isCpn)
                {
                    string StrXmlData = "";
                    // Everything from the current position to the end is read at once. Once the
                    // first '<' is seen, the flag stays set, so every later byte is kept
                    // regardless of its value. Each kept byte becomes the char with the same
                    // numeric code, one byte at a time.
                    byte[] BXmlData = new byte[(Convert.ToInt32(Ms.Length) - Convert.ToInt32(Ms.Position))];
                    Ms.Read(BXmlData, 0, BXmlData.Length);
                    bool FlagXml = false;
                    for (i = 0; i < BXmlData.Length; i++)
                    {
                        if (Convert.ToInt32(BXmlData[i]) == 60)    // Looking for XML data beginning "<"
                        {
                            FlagXml = true;
                        }
                        if (FlagXml)
                        {
                            StrXmlData = StrXmlData + Convert.ToChar(BXmlData[i]).ToString();
                        }
                    }

                    Cpn = new XmlDocument();
                    // Setting XmlResolver to null stops LoadXml from resolving external entities
                    // or DTD references.
                    Cpn.XmlResolver = null;
                    Cpn.LoadXml(StrXmlData);

                }

                // Two facts pick the result: whether XML was found and whether mask frames exist.
                // Both gives ActiveImageMaskCpn, XML only gives ActiveImageCpn, mask only gives
                // ActiveImageMask, and neither gives StaticImage.
                if (isCpn && nFrameMask > 0)
                {
                    FileContent = Imager.FileContent.ActiveImageMaskCpn;
                }
                else if (isCpn && nFrameMask == 0)
                {
                    FileContent = Imager.FileContent.ActiveImageCpn;
                }
                else if (!isCpn && nFrameMask > 0)
                {
                    FileContent = Imager.FileContent.ActiveImageMask;
                }
                else
                {
                    FileContent = Imager.FileContent.StaticImage;
                }

            }
            catch (Exception ex)
            {
                // Failures anywhere, including a malformed XML tail, end here. ImgLocl and ImgMask
                // may then be partly filled.
                cRetError.Add(ex.Message);
            }
        }
        /// <summary>
        /// Decodes one frame, which consists of an 8-byte header, a palette of 4-byte entries, then
        /// the compressed code stream. It expands the stream into nibbles and rebuilds per-line
        /// lists of colour indices (Ncoe) and run lengths (Nrep). It then paints each line as
        /// B,G,R,A pixels into a new Lx by Ly image. Hshift and VShift receive the frame's position
        /// in the whole image. Errors are added to cRetError and an empty ImageType is returned.
        /// </summary>
        public static Imager.ImageType APXDecode(ref MemoryStream Frame, ref List<string> cRetError, ref int Hshift, ref int VShift)
        {
            Imager.ImageType ImPNG = new Imager.ImageType();
            int i = 0;
            int nbColors = 0;
            int Lx = 0;
            int Ly = 0;
            int Dec;
            int NCoe;
            MemoryStream N = new MemoryStream();
            MemoryStream Ncoe = null;
            MemoryStream Nrep = null;
            MemoryStream U = null;
            MemoryStream V = null;
            byte[] ByWork = null;
            byte[] TempVal = null;
            int[,] ArrayVals = null;
            int[,] Tab = null;

            // Only the first 8 bytes are filled; they form the frame header that GetAPXContainer
            // writes.
            byte[] ByData = new byte[9];

            try
            {
                Frame.Position = 0;
                Frame.Read(ByData, 0, 8);

                // Byte 0 is 100 plus the code width KC, so valid values run from 100 to 109, and
                // integer division by 10 must give exactly 10. For example, 102 / 10 = 10 passes,
                // while 98 / 10 = 9 fails.
                if ((Convert.ToInt32(ByData[0]) / 10) != 10)
                {
                    cRetError.Add("Invalid APX  file");

                    // On this path Hshift and VShift are not assigned and the caller receives an
                    // empty image.
                    ArrayVals = null;
                    Tab = null;
                    TempVal = null;
                    ByWork = null;

                    N.Dispose();
                    N = null;
                    Ncoe?.Dispose();
                    N = null;
                    Nrep?.Dispose();
                    Nrep = null;
                    return new Imager.ImageType();
                }

                // Bytes 4 and 5 are the frame's x and y inside its tile; bytes 6 and 7 are the
                // tile's column and row. Tiles are 240 wide and 248 high, as GetAPXContainer cuts
                // them. For example, x 16, y 40, column 2, row 1 gives Hshift 16 + 2 × 240 = 496
                // and VShift 40 + 1 × 248 = 288.
                Hshift = Convert.ToInt32(ByData[4]) + Convert.ToInt32(ByData[6]) * 240;
                VShift = Convert.ToInt32(ByData[5]) + Convert.ToInt32(ByData[7]) * 248;
                // Dec is the code width the encoder chose: 2 to 4 for table codes, or 8 for plain
                // nibble bytes. Byte 1 is the offset of the code stream, which is 8 header bytes
                // plus 4 per palette entry; so 68 means (68 − 8) / 4 = 15 colours. Bytes 2 and 3
                // are the frame width and height, so neither can exceed 255.
                Dec = Convert.ToInt32(ByData[0]) - 100;
                NCoe = Convert.ToInt32(ByData[1]);
                nbColors = (Convert.ToInt32(ByData[1]) - 8) / 4;
                Lx = Convert.ToInt32(ByData[2]);
                Ly = Convert.ToInt32(ByData[3]);

                byte[] Palet = new byte[nbColors * 4];
                Frame.Position = 8;
                Frame.Read(Palet, 0, nbColors * 4);

                // ArrayVals[c, 0..3] holds palette entry c as stored: R, G, B, A, which is the
                // order GetAPXContainer writes ColArr.
                ArrayVals = new int[nbColors, 4];
                for (i = 0; i < nbColors; i++)
                {
                    ArrayVals[i, 0] = Convert.ToInt32(Palet[i * 4]);
                    ArrayVals[i, 1] = Convert.ToInt32(Palet[i * 4 + 1]);
                    ArrayVals[i, 2] = Convert.ToInt32(Palet[i * 4 + 2]);
                    ArrayVals[i, 3] = Convert.ToInt32(Palet[i * 4 + 3]);
                }

                // N receives one nibble value (0 to 15) per byte, in stream order. All the parsing
                // below walks N with ReadByte and depends on this layout.
                N = Apx.StatisticDecomp(ref Frame, Dec, NCoe);

                // Reconstruct paletted image from compact arrays

                int Bx = 0;
                // Bx is the nibble just read, and nData and nRep are the high and low halves of a
                // long count. FCode is the running total of run lengths on the current line, and
                // NbLines counts the lines rebuilt so far.
                int nData = 0;
                int nRep = 0;
                int nbDups = 0;
                int OStride = 0;
                int FCode = 0;
                int NbLines = 0;

                OStride = 0;
                // Tab[0, n] is the length of Ncoe after line n, so line n's entries lie between
                // Tab[0, n − 1] and Tab[0, n]. Tab[1, n] is 1 when line n repeats the line before
                // it and 0 when it has its own runs. Column 0 is the starting point with length 0,
                // which is why Tab needs Ly + 1 columns.
                Tab = new int[2, Ly + 1];
                Tab[0, 0] = 0;
                Tab[1, 0] = 0;
                FCode = 0;
                Ncoe = new MemoryStream();
                Nrep = new MemoryStream();
                U = new MemoryStream();
                V = new MemoryStream();

                N.Position = 0;
                // The first line always starts with a colour nibble followed by a run nibble. A
                // zero run nibble means the run is 15 or more and sits in the next two nibbles.
                // For example, nibbles 3, 0, 1, 4 mean colour 3 repeated 1 × 16 + 4 = 20 times.
                Ncoe.WriteByte(Convert.ToByte(N.ReadByte()));

                Bx = N.ReadByte();

                if (Bx != 0)
                {
                    Nrep.WriteByte(Convert.ToByte(Bx));
                    FCode += Bx;
                }
                else
                {
                    nData = N.ReadByte();
                    nRep = N.ReadByte();
                    Nrep.WriteByte(Convert.ToByte(nData * 16 + nRep));
                    FCode = FCode + nData * 16 + nRep;
                }

                // Codes keep being read until their runs cover the frame width Lx. U and V collect
                // the rest of the line, and only then are they appended to Ncoe and Nrep.
                if (FCode < Lx)       // Is there another code on the line
                {
                    U.SetLength(0);
                    V.SetLength(0);

                    do
                    {
                        U.WriteByte(Convert.ToByte(N.ReadByte()));            // Read a code
                        Bx = N.ReadByte();
                        if (Bx != 0)
                        {
                            V.WriteByte(Convert.ToByte(Bx));      // Only one rep
                            FCode += Bx;
                        }
                        else
                        {
                            nData = N.ReadByte();
                            nRep = N.ReadByte();
                            V.WriteByte(Convert.ToByte(nData * 16 + nRep));
                            FCode = FCode + nData * 16 + nRep;
                        }
                    }
                    while (FCode < Lx); // All the line is up to date
                    U.WriteTo(Ncoe);
                    V.WriteTo(Nrep);
                }

                // Processing of repair Nrep

                FCode = 0;
                NbLines = 1;
                Tab[0, 1] = Convert.ToInt32(Ncoe.Length);
                Tab[1, 1] = 0;

                // A frame one line high is finished after the first line.
                if (Ly != 1)
                {
                    do
                    {
                        Bx = N.ReadByte();
                        if (Bx != 15)
                        {
                            U.SetLength(0);
                            V.SetLength(0);

                            do
                            {
                                // Add a byte on Ncoe
                                if (FCode == 0)
                                {
                                    U.WriteByte(Convert.ToByte(Bx));
                                }
                                else
                                {
                                    U.WriteByte(Convert.ToByte(N.ReadByte()));
                                }

                                Bx = N.ReadByte();

                                if (Bx != 0)
                                {
                                    V.WriteByte(Convert.ToByte(Bx));     // Write one rep
                                    FCode += Bx;
                                }
                                else
                                {
                                    nData = N.ReadByte();
                                    nRep = N.ReadByte();
                                    V.WriteByte(Convert.ToByte(nData * 16 + nRep));
                                    FCode = FCode + nData * 16 + nRep;
                                }
                            }
                            while (FCode < Lx);

                            U.WriteTo(Ncoe);   // Update Ncoe & Nrep
                            V.WriteTo(Nrep);

                            FCode = 0;
                            NbLines++;
                            // Each newly coded line records its end in Ncoe and is marked 0,
                            // meaning it must be painted from its own runs.
                            Tab[0, NbLines] = Convert.ToInt32(Ncoe.Length);
                            Tab[1, NbLines] = 0;

                        }
                        else if (Bx == 15)
                        {
                            // The nibble after 15 selects the action. Values 1 to 14 repeat the
                            // previous line that many times, 0 takes the repeat count from the
                            // next two nibbles, and 15 keeps the previous line's colours with new
                            // run lengths. These three cases mirror the short and long forms of
                            // CodeRep and the output of Codrd.
                            nRep = N.ReadByte();

                            // Find the last decoded line
                            OStride = Tab[0, NbLines - 1];
                            // IPoint is the number of runs in the last line. That line's colours
                            // and run lengths are copied out so they can be appended again.
                            int IPoint = Tab[0, NbLines] - Tab[0, NbLines - 1];

                            ByWork = new byte[IPoint];
                            TempVal = new byte[IPoint];

                            Ncoe.Position = OStride;
                            Nrep.Position = OStride;

                            Ncoe.Read(ByWork, 0, IPoint);
                            Nrep.Read(TempVal, 0, IPoint);

                            if (nRep != 15)
                            {
                                if (nRep != 0)
                                {
                                    // Duplicate last decoded line
                                    for (i = 0; i < nRep; i++)
                                    {
                                        // Each repeat appends a full copy of the entries and marks
                                        // the line with Tab[1] = 1, so the painting step reuses
                                        // the previous pixel line instead of rebuilding it. For
                                        // example, nibbles 15, 3 add three lines identical to the
                                        // last one.
                                        Ncoe.Write(ByWork, 0, IPoint);
                                        Nrep.Write(TempVal, 0, IPoint);
                                        NbLines++;
                                        Tab[0, NbLines] = Convert.ToInt32(Ncoe.Length);
                                        Tab[1, NbLines] = 1;
                                    }
                                }
                                else
                                {
                                    // Duplicate last decoded line
                                    nData = N.ReadByte();
                                    nRep = N.ReadByte();
                                    nbDups = nData * 16 + nRep;

                                    for (i = 0; i < nbDups; i++)
                                    {
                                        Ncoe.Write(ByWork, 0, IPoint);
                                        Nrep.Write(TempVal, 0, IPoint);
                                        NbLines++;
                                        Tab[0, NbLines] = Convert.ToInt32(Ncoe.Length);
                                        Tab[1, NbLines] = 1;
                                    }
                                }
                            }
                            else
                            {
                                // This is a new set of run lengths for the same colour list. V is
                                // refilled with runs that must again add up to Lx, and the
                                // previous colours in ByWork are appended to Ncoe unchanged.
                                V.SetLength(0);
                                FCode = 0;

                                do
                                {
                                    nbDups = N.ReadByte();
                                    if (nbDups != 0)
                                    {
                                        V.WriteByte(Convert.ToByte(nbDups));
                                        FCode += nbDups;
                                    }
                                    else
                                    {
                                        nData = N.ReadByte();
                                        nRep = N.ReadByte();
                                        V.WriteByte(Convert.ToByte(nData * 16 + nRep));
                                        FCode = FCode + nData * 16 + nRep;
                                    }

                                    // Codrd pads its output with one extra nibble when its nibble
                                    // count is odd. Every code group starts on a byte boundary,
                                    // which is an even nibble position in N. So finishing this
                                    // line at an odd position means a pad nibble follows, and it
                                    // is skipped.
                                    if (FCode == Lx && Convert.ToInt32(N.Position) % 2 == 1)
                                    {
                                        N.Position = N.Position + 1;
                                    }
                                }
                                while (FCode < Lx);

                                V.WriteTo(Nrep);

                                Ncoe.Write(ByWork, 0, IPoint);
                                FCode = 0;
                                NbLines++;
                                Tab[0, NbLines] = Convert.ToInt32(Ncoe.Length);
                                Tab[1, NbLines] = 0;
                            }
                        }
                    }
                    while (NbLines < Ly);
                }

                // Reconstruct paletted idx image byStride
                ImPNG = ImageArray.CreateImageType(Lx, Ly);
                // Each line is expanded from its run list into B,G,R,A bytes and appended to
                // ImPNG.imStream, so lines must be handled strictly from top to bottom.
                MemoryStream MsLn = null;
                int value;
                int j;
                int k;

                int nbLn = Tab.GetUpperBound(1);
                for (i = 1; i <= nbLn; i++)
                {
                    FCode = Tab[0, i] - Tab[0, i - 1];
                    NbLines = Tab[1, i];

                    // FCode is reused here as the number of runs on line i, and NbLines as that
                    // line's repeat mark from Tab[1, i].
                    if (NbLines == 0)           // Différent phase duplicate
                    {
                        MsLn = new MemoryStream();
                        ByWork = new byte[FCode];
                        TempVal = new byte[FCode];

                        Ncoe.Position = Tab[0, i - 1];
                        Nrep.Position = Tab[0, i - 1];

                        Ncoe.Read(ByWork, 0, FCode);
                        Nrep.Read(TempVal, 0, FCode);

                        for (k = 0; k < FCode; k++)
                        {
                            value = ByWork[k];

                            try
                            {
                                // Each colour index is written TempVal[k] times, and palette rows
                                // 2, 1, 0, 3 produce B, G, R, A byte order. An index outside the
                                // palette throws inside this inner try; the message is recorded
                                // and painting continues with the next run.
                                for (j = 0; j < TempVal[k]; j++)
                                {
                                    MsLn.WriteByte(Convert.ToByte(ArrayVals[value, 2]));    // B
                                    MsLn.WriteByte(Convert.ToByte(ArrayVals[value, 1]));    // G
                                    MsLn.WriteByte(Convert.ToByte(ArrayVals[value, 0]));    // R
                                    MsLn.WriteByte(Convert.ToByte(ArrayVals[value, 3]));    // A
                                }
                            }
                            catch (Exception ex)
                            {
                                cRetError.Add(ex.Message);
                            }
                        }

                        // WriteTo appends the rebuilt line at the end of the image stream,
                        // directly after the previous line.
                        MsLn.WriteTo(ImPNG.imStream);
                    }
                    else if (NbLines == 1) // Phase duplicate
                    {
                        // A repeated line writes MsLn again, which still holds the pixels of the
                        // last rebuilt line. The first line always carries Tab[1, 1] = 0, so MsLn
                        // exists before any repeat uses it.
                        MsLn.WriteTo(ImPNG.imStream);
                    }
                }

                return ImPNG;
            }
            catch (Exception ex)
            {
                // Any exception, such as running past the end of N or the palette, returns an
                // empty image and records the message.
                cRetError.Add(ex.Message);

                ArrayVals = null;
                Tab = null;
                TempVal = null;
                ByWork = null;

                N.Dispose();
                N = null;
                Ncoe?.Dispose();
                N = null;
                Nrep?.Dispose();
                Nrep = null;
                return new Imager.ImageType();
            }
        }
        /// <summary>
        /// Selects the uncompressed code 8 without touching N. StatisticDecomp then reads the data
        /// as plain bytes and splits each one into two nibbles.
        /// </summary>
        private static void StatisticCompressionD(ref int KC, ref MemoryStream N, int NbColors)
        {
            KC = 8;
        }
        /// <summary>
        /// Chooses a code width for the bytes in N and, when that saves space, rewrites N as a
        /// table of the most frequent byte values followed by a bit stream. Each byte becomes
        /// either a 0 flag bit plus a KC-bit table index, or a 1 flag bit plus its own 8 bits. KC
        /// returns 2, 3 or 4 for table codes, or 8 when N is left unchanged.
        /// </summary>
        private static void StatisticCompression(ref int KC, ref MemoryStream N, int NbColors)
        {
            byte[] ByWork = N.ToArray();
            int x = Convert.ToInt32(N.Length - 1);
            int i = 0;
            int k = 0;
            int L = Convert.ToInt32(N.Length);
            int[,] MainArr = new int[2, 256];

            int iMax = 0;
            int jMax = 0;
            int[,] SubMax = new int[2, 16];
            int[] Dimension = new int[5];
            MemoryStream Ms = new MemoryStream();
            int VSum = 0;
            byte[] Byt1 = null;
            byte[] Byt2 = null;

            int Index = 0;

            byte[] ByCodeWord = null;
            ByCodeWord = new byte[1];
            byte[] ByCodeHead = new byte[8];

            // Sorting of color data

            for (i = 0; i < L; i++)
            {
                // MainArr[0, v] counts how often byte value v occurs, and MainArr[1, v] remembers
                // v itself.
                Index = Convert.ToInt32(ByWork[i]);
                MainArr[0, Index] = MainArr[0, Index] + 1;
                MainArr[1, Index] = Index;
            }

            // Sixteen passes each pick the value with the highest count and zero that count,
            // leaving SubMax ordered from most to least frequent. Ties go to the lower byte value
            // because the comparison is strict. If fewer than 16 values occur, the remaining
            // SubMax slots keep count 0 and value 0.
            for (i = 0; i <= 15; i++)
            {
                iMax = 0;

                for (k = 0; k <= 255; k++)
                {
                    if (iMax < MainArr[0, k])
                    {
                        iMax = MainArr[0, k];
                        jMax = MainArr[1, k];
                    }
                }

                if (iMax != 0)
                {
                    SubMax[0, i] = iMax;
                    SubMax[1, i] = jMax;
                    MainArr[0, jMax] = 0;
                }
            }

            // Determine the smallest length code
            int[] PowTwo = { 1, 2, 4, 8, 16 };
            // For K = 2, 3 and 4 the size in bits is estimated as follows: 9 bits for each byte
            // outside the top 2^K values, K + 1 bits for each byte inside them, plus 8 bits per
            // table entry. For example, with L = 100 and the top four values covering 80 bytes, K
            // = 2 costs 20 × 9 + 80 × 3 + 4 × 8 = 452 bits.
            for (i = 2; i <= 4; i++)
            {
                iMax = 0;
                for (k = 0; k < PowTwo[i]; k++)
                {
                    iMax = iMax + SubMax[0, k];
                }
                Dimension[i] = (L - iMax) * 9 + iMax * (i + 1) + PowTwo[i] * 8;
            }
            VSum = L * 8;
            iMax = int.MaxValue;
            for (i = 2; i <= 4; i++)
            {
                if (iMax > Dimension[i])
                {
                    iMax = Dimension[i];
                    jMax = i;
                }
            }

            // Table coding is used only when the smallest estimate is below the raw size L × 8. In
            // the example, 452 < 800, so KC = 2. When two widths tie, the smaller K is kept.
            if (iMax < VSum)
            {
                KC = jMax;
            }
            else
            {
                KC = 8;
            }
            MainArr = null;

            // Compress and write color palette
            if (KC != 8)
            {
                // N is replaced by a fresh stream, while the original bytes remain in ByWork for
                // the coding loop.
                N = new MemoryStream();

                for (i = 0; i <= x; i++)
                {
                    // Index starts as the byte with bit 8 set, which Bin turns into a 9-bit
                    // literal with a leading 1. If the byte is among the first 2^KC table values,
                    // its table position replaces it, and Bin writes KC + 1 bits with a leading 0.
                    // The expression 2 << (KC − 1) equals 2^KC.
                    Index = Convert.ToInt32(ByWork[i]) | 256;
                    for (k = 0; k < (2 << (KC - 1)); k++)
                    {
                        if (ByWork[i] == Convert.ToByte(SubMax[1, k]))
                        {
                            Index = k;
                            break;
                        }
                    }

                    // Ms collects one byte per bit, so its length is the bit count of the coded
                    // data.
                    Bin(ref ByCodeWord, Index, KC);
                    Ms.Write(ByCodeWord, 0, ByCodeWord.Length);
                }

                // When the bit count is not a multiple of 8, the stream is padded with a 1
                // followed by zeros up to the byte boundary. Because at most 7 bits are added, V's
                // look-ahead sees a literal flag that needs 8 more bits than remain, and decoding
                // stops there. For example, 21 bits leave Modulo 5, so the three bits 1, 0, 0 are
                // added.
                int Modulo = Convert.ToInt32(Ms.Length) % 8;

                if (Modulo != 0)
                {
                    Byt1 = new byte[7 - Modulo + 1];
                    Byt1[0] = 1;
                    Ms.Write(Byt1, 0, 8 - Modulo);
                }

                // The new N starts with the 2^KC table values, which StatisticDecomp reads first.
                // The packed bits follow, eight at a time through RevBin, most significant bit
                // first.
                Byt2 = new byte[(2 << (KC - 1))];
                for (i = 0; i < (2 << (KC - 1)); i++)
                {
                    Byt2[i] = Convert.ToByte(SubMax[1, i]);
                }

                N.Write(Byt2, 0, (2 << (KC - 1)));

                for (i = 0; i < Convert.ToInt32(Ms.Length); i += 8)
                {
                    Ms.Position = i;
                    Ms.Read(ByCodeHead, 0, 8);
                    N.WriteByte(Apx.RevBin(ByCodeHead));
                }

                Ms.Dispose();
                Ms = null;
                ByWork = null;
                ByCodeWord = null;
                Byt1 = null;
                Byt2 = null;
                return;
            }

            Ms.Dispose();
            Ms = null;
            ByWork = null;
            ByCodeWord = null;
            Byt1 = null;
            Byt2 = null;
        }
        /// <summary>
        /// Reverses StatisticCompression for the data in A from OffSet to the end. It returns one
        /// nibble per output byte by splitting each decoded byte into its high and low four bits.
        /// For K = 8 the bytes are taken as they are; otherwise the 2^K table is read first and the
        /// rest is expanded bit by bit for V to decode.
        /// </summary>
        private static MemoryStream StatisticDecomp(ref MemoryStream A, int K, int OffSet)
        {
            MemoryStream ResStream = new MemoryStream();
            MemoryStream ScanStream = null;
            int i = 0;
            int Position = 0;
            bool FLag = false;
            Pointer Pnt = new Pointer();

            byte[] ByWork = null;

            int Len = 0;

            if (K == 8)
            {
                // For example, byte 0x3A yields the nibbles 3 and 10.
                A.Position = OffSet;
                Len = Convert.ToInt32(A.Length) - OffSet;
                ByWork = new byte[Len];
                A.Read(ByWork, 0, Len);

                for (i = 0; i < Len; i++)
                {
                    ResStream.WriteByte(Convert.ToByte(ByWork[i] >> 4));
                    ResStream.WriteByte(Convert.ToByte(ByWork[i] & 15));
                }
                return ResStream;
            }

            // The table sits right after the palette, and the bit data fills the rest of the
            // frame.
            byte[] ByArr = new byte[(2 << (K - 1))];
            A.Position = OffSet;
            A.Read(ByArr, 0, (2 << (K - 1)));

            Len = Convert.ToInt32(A.Length) - OffSet - (2 << (K - 1));
            ByWork = new byte[Len];

            A.Read(ByWork, 0, Len);
            ScanStream = new MemoryStream();

            for (i = 0; i < ByWork.Length; i++)
            {
                // Each input byte is written as 8 ScanStream bytes that V reads as single bits, so
                // positions in ScanStream count bits.
                ScanStream.Write(Utilities.Binary(ByWork[i]), 0, 8);
            }

            // The first symbol is decoded before the loop. The loop then continues from the
            // position V returns until V reports through F that no further full symbol fits. The
            // symbol that sets F is still written.
            Pnt = V(0, ref ScanStream, K, ref ByArr);
            ResStream.WriteByte(Convert.ToByte(Pnt.W >> 4));
            ResStream.WriteByte(Convert.ToByte(Pnt.W & 15));

            FLag = Pnt.F;
            Position = Pnt.P;

            do
            {
                Pnt = V(Position, ref ScanStream, K, ref ByArr);
                ResStream.WriteByte(Convert.ToByte(Pnt.W >> 4));
                ResStream.WriteByte((Convert.ToByte(Pnt.W & 15)));

                FLag = Pnt.F;
                Position = Pnt.P;
            }
            while (FLag == false);

            ByWork = null;
            ScanStream = null;
            ByArr = null;
            return ResStream;
        }
        /// <summary>
        /// Decodes one symbol starting at bit position U. A 0 flag bit is followed by K bits that
        /// index table T; a 1 flag bit is followed by an 8-bit literal. It returns the byte in W,
        /// the position after the symbol in P, and in F whether decoding should stop.
        /// </summary>
        private static Pointer V(int U, ref MemoryStream A, int K, ref byte[] T)
        {
            byte W = 0;
            bool F = false;
            int i = 0;
            int Position = 0;
            int Len = 0;
            int NextPos = 0;
            Pointer Pnt = new Pointer();

            byte[] ByWork = null;
            ByWork = new byte[K];
            byte[] ByCodeHead = new byte[8];

            A.Position = U;

            W = 0;
            F = false;
            int Flag = A.ReadByte();

            Len = Convert.ToInt32(A.Length);

            if (Flag == 0)   // Read Ki bits
            {
                Position = U + K + 1;
                NextPos = Position + K;
                A.Read(ByWork, 0, K);

                for (i = 0; i < K; i++)
                {
                    // Bits are combined most significant first. For example, with K = 3 and bits
                    // 1, 0, 1, the index is 5 and W becomes T[5].
                    W = Convert.ToByte(Convert.ToInt32(W) + (Convert.ToInt32(ByWork[i]) << (K - 1 - i)));
                }

                W = T[W];
            }
            else
            {
                Position = U + 9;       // Read 8 bits
                NextPos = Position + 8;
                A.Read(ByCodeHead, 0, 8);

                for (i = 0; i <= 7; i++)
                {
                    // A literal is assembled the same way from 8 bits. For example, 0, 1, 0, 0, 0,
                    // 0, 0, 1 gives 65.
                    W = Convert.ToByte(Convert.ToInt32(W) + (Convert.ToInt32(ByCodeHead[i]) << (7 - i)));
                }
            }

            // After the symbol, the next flag bit is peeked to predict where the next symbol ends.
            // F is set if the current end lies past the stream or the predicted end does. At the
            // very end ReadByte returns −1, which is treated like a 1 flag and predicts 8 more
            // bits, so the last symbol always stops the loop.
            if (Position > Len)
            {
                F = true;
                Pnt.W = W;
                Pnt.P = Position;
                Pnt.F = F;
                return Pnt;
            }
            else
            {
                A.Position = Convert.ToInt64(Position);
                if (A.ReadByte() == 0)
                {
                    NextPos = Position + K;     // K
                }
                else
                {
                    NextPos = Position + 8;     // Reset
                }
            }

            if (NextPos > Len)
            {
                F = true;
            }

            Pnt.W = W;
            Pnt.P = Position;
            Pnt.F = F;
            return Pnt;
        }
        /// <summary>
        /// Repeats StatisticCompression's choice of KC for the bytes in N without changing N. It
        /// returns the estimated frame size in bytes: the coded data, plus NbColors × 4 palette
        /// bytes, plus the 8-byte header. GetAPXContainer uses it to decide whether a frame still
        /// fits its size limit.
        /// </summary>
        private static int CodeLength(ref int KC, ref MemoryStream N, int NbColors)
        {
            byte[] ByWork = N.ToArray();
            int i = 0;
            int k = 0;
            int VSum;
            int L = Convert.ToInt32(N.Length);
            int[,] MainArr = null;
            int iMax = 0;
            int jMax = 0;
            int[,] SubMax = new int[2, 16];
            int[] Dimension = new int[5];

            MainArr = new int[2, 256];

            // Sorting of color data
            for (i = 0; i < L; i++)
            {
                MainArr[0, Convert.ToInt32(ByWork[i])] = MainArr[0, Convert.ToInt32(ByWork[i])] + 1;
                MainArr[1, Convert.ToInt32(ByWork[i])] = Convert.ToInt32(ByWork[i]);
            }

            for (k = 0; k <= 15; k++)
            {
                iMax = 0;

                for (i = 0; i <= 255; i++)
                {
                    if (iMax < MainArr[0, i])
                    {
                        iMax = MainArr[0, i];
                        jMax = MainArr[1, i];
                    }
                }

                if (iMax != 0)
                {
                    SubMax[0, k] = iMax;
                    SubMax[1, k] = jMax;
                    MainArr[0, jMax] = 0;
                }
            }

            // Determine smallest code
            int[] PowTwo = { 1, 2, 4, 8, 16 };

            for (k = 2; k <= 4; k++)
            {
                iMax = 0;
                for (i = 0; i < PowTwo[k]; i++)
                {
                    iMax += SubMax[0, i];
                }

                Dimension[k] = (L - iMax) * 9 + iMax * (k + 1) + PowTwo[k] * 8;
            }

            VSum = L * 8;
            iMax = int.MaxValue;

            for (k = 2; k <= 4; k++)
            {
                if (iMax > Dimension[k])
                {
                    iMax = Dimension[k];
                    jMax = k;
                }
            }

            if (iMax < VSum)
            {
                KC = jMax;
            }
            else
            {
                KC = 8;

            }

            MainArr = null;

            // Get Statistic Length
            if (KC == 8)
            {
                // With KC = 8 the data size is simply L bytes. Otherwise the best bit estimate
                // iMax is rounded up to whole bytes. For example, 452 bits become 57 bytes, and
                // with 15 colours the result is 57 + 60 + 8 = 125.
                return (L + NbColors * 4 + 8);
            }
            else
            {
                if (iMax % 8 == 0)
                {
                    return (iMax / 8 + NbColors * 4 + 8);
                }
                else
                {
                    return (iMax / 8 + 1 + NbColors * 4 + 8);
                }
            }
        }
        /// <summary>
        /// Tests whether pixel Px is close to palette entry PR, reading PArray rows 0, 1 and 2 as
        /// R, G and B. A match is rejected if any channel differs by DistMax or more, or if the sum
        /// of absolute differences exceeds DistMax. For example, with DistMax 10 and entry (100,
        /// 100, 100), pixel (106, 104, 100) passes with sum 10, while (106, 105, 100) fails with
        /// sum 11.
        /// </summary>
        private static bool Distance(ImageArray.ColorPx Px, ref Pal Palet, int PR, int DistMax)
        {
            int[] cPoint = new int[3];
            for (int i = 0; i < 3; i++)
            {
                cPoint[i] = Palet.PArray[i, PR];
            }

            if ((cPoint[0] - Px.R) >= DistMax)
            {
                return false;
            }

            if ((Px.R - cPoint[0]) >= DistMax)
            {
                return false;
            }

            if ((cPoint[1] - Px.G) >= DistMax)
            {
                return false;
            }

            if ((Px.G - cPoint[1]) >= DistMax)
            {
                return false;
            }

            if ((cPoint[2] - Px.B) >= DistMax)
            {
                return false;
            }

            if ((Px.B - cPoint[2]) >= DistMax)
            {
                return false;
            }

            if (
                (((cPoint[0] - Px.R) >= 0) ? (cPoint[0] - Px.R) : (Px.R - cPoint[0]))
                +
                (((cPoint[1] - Px.G) >= 0) ? (cPoint[1] - Px.G) : (Px.G - cPoint[1]))
                +
                (((cPoint[2] - Px.B) >= 0) ? (cPoint[2] - Px.B) : (Px.B - cPoint[2]))
                > DistMax
                )
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Builds a one-entry palette holding opaque white, with 255 in all four rows.
        /// </summary>
        private static Pal GetProtectedPaletP()
        {
            Pal ProtectedPalP = new Pal();
            ProtectedPalP.PArray = new int[4, 1];

            ProtectedPalP.PArray[0, 0] = 255;
            ProtectedPalP.PArray[1, 0] = 255;
            ProtectedPalP.PArray[2, 0] = 255;
            ProtectedPalP.PArray[3, 0] = 255;

            return ProtectedPalP;
        }
        /// <summary>
        /// Finds colours that fill whole 8×8 blocks of G and returns up to NbProtectedColors of
        /// them, most frequent first. Only complete blocks are examined, so an image smaller than 8
        /// pixels in either direction yields none and falls back to its top-left pixel. Scanning
        /// stops once ColorRange distinct entries exist.
        /// </summary>
        private static Pal GetProtectedPaletP(ref Imager.ImageType G, int DistMax, int ColorRange, int NbProtectedColors, ref List<string> cRetError)
        {
            Pal ProtectedPalP = new Pal();
            ProtectedPalP.PArray = new int[4, 1];

            int Width = G.imWidth;
            int Height = G.imHeight;
            bool isNear = false;
            bool isTouch = false;
            bool isFull = false;
            int i = 0;
            int x;
            int y;
            int jj = 0;
            int ii = 0;
            int r = 0;
            int v = 0;
            int b = 0;
            // Scouter[0, j] and Scouter[1, j] hold an entry's index and its block count. Ordered
            // keeps a second copy of the counts, which is sorted later.
            int[,] Scouter = new int[2, ColorRange + 1];
            int[] Ordered = new int[ColorRange + 1];
            // The first slot is seeded from the top-left pixel, but with Gmax at 0 the first
            // uniform block found overwrites it.
            ImageArray.ColorPx Px = ImageArray.GetPixel(ref G, 0, 0);

            ProtectedPalP.PArray[0, 0] = Px.R;
            ProtectedPalP.PArray[1, 0] = Px.G;
            ProtectedPalP.PArray[2, 0] = Px.B;
            ProtectedPalP.PArray[3, 0] = Px.A;

            int Gmax = 0;
            int j;
            Imager.ImageType colList = new Imager.ImageType();
            byte[] stream = null;

            for (y = 0; y < Height / 8; y++)
            {
                for (x = 0; x < Width / 8; x++)
                {
                    jj = x << 3;
                    ii = y << 3;
                    isTouch = true;
                    // Extract returns the 8×8 block at (jj, ii), and its first pixel supplies the
                    // reference bytes at offsets 0, 1 and 2. The loop steps 4 bytes per pixel
                    // across all 256 bytes. The block counts as uniform only if every pixel's
                    // summed channel difference from the reference is at most DistMax.
                    colList = ImageArray.Extract(ref G, ref cRetError, jj, 8, ii, 8);
                    stream = colList.imStream.ToArray();
                    b = stream[2];
                    v = stream[1];
                    r = stream[0];

                    for (i = 0; i <= 255; i = i + 4)
                    {
                        if ((Math.Abs(stream[i + 0] - r) + Math.Abs(stream[i + 1] - v) + Math.Abs(stream[i + 2] - b)) > DistMax)
                        {
                            isTouch = false;
                            break;
                        }
                    }

                    if (isTouch)
                    {
                        isNear = false;
                        // A uniform block near one or more existing entries adds to the count of
                        // each of them. A block near none becomes a new entry.
                        for (j = 0; j < Gmax; j++)
                        {
                            if ((Math.Abs(b - ProtectedPalP.PArray[0, j]) + Math.Abs(v - ProtectedPalP.PArray[1, j]) + Math.Abs(r - ProtectedPalP.PArray[2, j])) <= DistMax)
                            {
                                isNear = true;
                                Scouter[1, j] = Scouter[1, j] + 1;
                                Ordered[j] = Ordered[j] + 1;
                            }
                        }

                        if (!isNear)
                        {
                            Gmax++;
                            // PArray grows by one column by copying into a larger array. After the
                            // search loop, j equals the old Gmax, which is the new entry's index,
                            // so Scouter and Ordered are set for the same slot.
                            int[,] dummyArrayVal = new int[4, Gmax];

                            if (ProtectedPalP.PArray != null)
                            {
                                for (int m = 0; m < ProtectedPalP.PArray.GetLength(0); m++)
                                    for (int n = 0, loopTo = Math.Min(ProtectedPalP.PArray.GetLength(1), dummyArrayVal.GetLength(1)); n < loopTo; n++)
                                        dummyArrayVal[m, n] = ProtectedPalP.PArray[m, n];
                            }

                            ProtectedPalP.PArray = dummyArrayVal;

                            ProtectedPalP.PArray[0, Gmax - 1] = b;
                            ProtectedPalP.PArray[1, Gmax - 1] = v;
                            ProtectedPalP.PArray[2, Gmax - 1] = r;
                            ProtectedPalP.PArray[3, Gmax - 1] = 255;
                            Scouter[0, j] = j;
                            Scouter[1, j] = 1;
                            Ordered[j] = 1;

                            // Reaching ColorRange entries ends both scanning loops early.
                            if (ColorRange <= Gmax)
                            {
                                isFull = true;
                                break;
                            }
                        }
                    }
                }

                if (isFull)
                {
                    break;
                }
            }

            // Sorting Ordered ascending and then reversing it gives the counts from highest to
            // lowest. Each pass takes the first unused entry whose count equals the i-th highest
            // and marks it used with −1, so equal counts are taken in entry order. Zero counts
            // left in Ordered beyond Gmax match nothing.
            Array.Sort(Ordered);

            Array.Reverse(Ordered);

            Pal RetProtPalP = new Pal();

            for (i = 0; i < NbProtectedColors; i++)
            {
                for (j = 0; j < Gmax; j++)
                {
                    if (Scouter[1, j] == Ordered[i])
                    {
                        int[,] dummyArrayVal2 = new int[4, i + 1];

                        if (RetProtPalP.PArray != null)
                        {
                            for (int m = 0; m < RetProtPalP.PArray.GetLength(0); m++)
                                for (int n = 0, loopTo1 = Math.Min(RetProtPalP.PArray.GetLength(1), dummyArrayVal2.GetLength(1)); n < loopTo1; n++)
                                    dummyArrayVal2[m, n] = RetProtPalP.PArray[m, n];
                        }

                        RetProtPalP.PArray = dummyArrayVal2;
                        RetProtPalP.PArray[0, i] = ProtectedPalP.PArray[0, j];
                        RetProtPalP.PArray[1, i] = ProtectedPalP.PArray[1, j];
                        RetProtPalP.PArray[2, i] = ProtectedPalP.PArray[2, j];
                        RetProtPalP.PArray[3, i] = 255;
                        Scouter[1, j] = -1;
                        break;
                    }
                }
            }

            // When no uniform block was found, the top-left pixel with alpha 255 becomes the only
            // protected colour.
            if (RetProtPalP.PArray == null)
            {
                Px = ImageArray.GetPixel(ref G, 0, 0);
                ProtectedPalP.PArray[0, 0] = Px.R;
                ProtectedPalP.PArray[1, 0] = Px.G;
                ProtectedPalP.PArray[2, 0] = Px.B;
                ProtectedPalP.PArray[3, 0] = 255;

                RetProtPalP = ProtectedPalP;
            }

            stream = null;
            colList.imStream?.Dispose();
            colList.imStream = null;
            return RetProtPalP;
        }
        /// <summary>
        /// Run-length codes row U of the colour-code image: Coline receives each run's colour index
        /// and Paline each run's length. For example, row 3, 3, 5 gives Coline 3, 5 and Paline 2,
        /// 1, while row 3, 5, 5 gives 3, 5 and 1, 2. The row length comes from imStride, and a
        /// width of 1 gives a single run of length 1.
        /// </summary>
        private static void ColinPalin(ref ImageArray.ImageColorCode ACOL, int U, ref byte[] Coline, ref byte[] Paline)
        {
            byte LineV = 0;
            byte ColV = 0;
            int NbCol = 0;
            int NbRep = 0;
            int Larg = ACOL.imWidth;
            int Stride = ACOL.imStride;
            MemoryStream MsCol = new MemoryStream();
            MemoryStream MsPal = new MemoryStream();

            byte[] byTmp = new byte[Stride];
            ACOL.imStream.Position = U * Stride;
            ACOL.imStream.Read(byTmp, 0, Stride);
            LineV = byTmp[0];
            NbRep = 1;
            MsCol.WriteByte(LineV);

            if (Larg == 1)
            {
                Coline = MsCol.ToArray();
                MsPal.WriteByte(1);
                Paline = MsPal.ToArray();
                MsCol = null;
                MsPal = null;
                return;
            }

            // Runs are closed whenever the colour changes. The last column is handled separately,
            // so that its run, or its own new run of 1, is written before the loop ends.
            for (NbCol = 1; NbCol < Stride; NbCol++)
            {
                ColV = byTmp[NbCol];
                if (ColV != LineV && NbCol != Stride - 1)
                {
                    MsCol.WriteByte(ColV);
                    MsPal.WriteByte(Convert.ToByte(NbRep));
                    NbRep = 1;
                }
                else if (NbCol == Stride - 1 && ColV == LineV)
                {
                    MsPal.WriteByte(Convert.ToByte(NbRep + 1));
                    LineV = ColV;
                }
                else if (NbCol == Stride - 1 && ColV != LineV)
                {
                    MsPal.WriteByte(Convert.ToByte(NbRep));
                    MsPal.WriteByte(1);
                    MsCol.WriteByte(ColV);
                }
                else
                {
                    LineV = ColV;
                    NbRep++;
                }
                LineV = ColV;
            }
            Coline = MsCol.ToArray();
            Paline = MsPal.ToArray();

            byTmp = null;
            MsCol = null;
            MsPal = null;
        }
        /// <summary>
        /// Writes x as bits, one per byte, most significant first. Values above 255 are literals
        /// with bit 8 set as a 1 flag and give 9 bits. Other values give K + 1 bits whose first bit
        /// is 0 when x &lt; 2^K. For example, K = 2 and x = 3 give 0, 1, 1, while 65 | 256 gives 1,
        /// 0, 1, 0, 0, 0, 0, 0, 1.
        /// </summary>
        private static void Bin(ref byte[] Output, int x, int K)
        {
            int i = 0;
            int Mask = 0;

            if (x > 255)
            {
                Output = new byte[9];

                for (i = 0; i <= 8; i++)
                {
                    Mask = 256 >> i;
                    Output[i] = Convert.ToByte((x & Mask) >> (8 - i));
                }
                return;
            }

            Output = new byte[K + 1];
            for (i = 0; i <= K; i++)
            {
                Mask = 1 << (K - i);
                Output[i] = Convert.ToByte((x & Mask) >> (K - i));
            }
        }
        /// <summary>
        /// Packs eight bit-bytes into one byte, with the first element as the most significant bit.
        /// For example, 0, 1, 0, 0, 0, 0, 0, 1 gives 65.
        /// </summary>
        public static byte RevBin(byte[] A)
        {
            int i = 0;
            int Mask = 0;

            for (i = 0; i <= 7; i++)
            {
                Mask = Mask | (Convert.ToInt32(A[i]) << (7 - i));
            }
            return (Convert.ToByte(Mask));
        }
        /// <summary>
        /// Returns a 16 × 16 table in which entry [x, y] is x × 16 + y, the byte formed from high
        /// nibble x and low nibble y.
        /// </summary>
        private static byte[,] ResetCodTbl()
        {
            byte[,] RetCodTbl = new byte[16, 16];

            for (int x = 0; x < 16; x++)
            {
                for (int y = 0; y < 16; y++)
                {
                    RetCodTbl[x, y] = Convert.ToByte(x * 16 + y);
                }
            }

            return RetCodTbl;
        }
        /// <summary>
        /// Packs a line's colour list A and run lengths B into bytes, with the colour in the high
        /// nibble and the run in the low nibble when the run is under 15. A run of 15 or more is
        /// written as the colour with a zero low nibble, followed by a whole byte holding the run,
        /// which the decoder reads as nibbles 0, high, low. For example, A = 3, 5 with B = 2, 1
        /// gives 0x32, 0x51, and A = 3 with B = 20 gives 0x30, 0x14.
        /// </summary>
        private static void Codst(ref byte[] Code, ref byte[] A, ref byte[] B)
        {
            int i = 0;
            // Three bytes per run is more than either form needs; the array is trimmed to Inc + 1
            // bytes at the end.
            Code = new byte[3 * B.Length + 1];

            int Inc = 0;

            if (B[0] < 15) // if B[0] is between 0 to 14: count code
            {
                Code[0] = Convert.ToByte(Convert.ToInt32(Convert.ToByte(A[0] << 4)) | Convert.ToInt32(Convert.ToByte(B[0])));
                Inc = 0;
            }
            else // if B[0] is 15 or over: count marker code
            {
                Code[0] = Convert.ToByte(Convert.ToInt32(Convert.ToByte(A[0] << 4)));
                Code[1] = B[0];
                Inc = 1;
            }

            for (i = 1; i < A.Length; i++)
            {
                if (B[i] < 15)
                {
                    Code[Inc + 1] = Convert.ToByte(Convert.ToInt32(Convert.ToByte(A[i] << 4)) | Convert.ToInt32(B[i]));
                    Inc = Inc + 1;
                }
                else
                {
                    Code[Inc + 1] = Convert.ToByte(Convert.ToInt32(Convert.ToByte(A[i] << 4)));
                    Code[Inc + 2] = B[i];
                    Inc = Inc + 2;
                }
            }

            Array.Resize(ref Code, Inc + 1);
        }
        /// <summary>
        /// Codes new run lengths for a line whose colours match the previous one. The output is two
        /// 15 nibbles as a marker, then one nibble per run under 15, or 0, high, low for longer
        /// runs. For example, A = 2, 20 gives nibbles 15, 15, 2, 0, 1, 4, which pack to 0xFF, 0x20,
        /// 0x14. A = 3 gives 15, 15, 3 plus a pad 5, which packs to 0xFF, 0x35.
        /// </summary>
        private static void Codrd(ref byte[] Code, ref byte[] A)
        {
            int i = 0;
            Code = new byte[3 * (A.Length + 1) + 1];

            int Inc = 0;
            byte[] TArr = null;

            Code[0] = Convert.ToByte(15);
            Code[1] = Convert.ToByte(15);
            Inc = 1;

            for (i = 0; i < A.Length; i++)
            {
                if (Convert.ToInt32(A[i]) < 15)   // if A[i] is between 0 to 14
                {
                    Code[Inc + 1] = A[i];
                    Inc = Inc + 1;
                }
                else      // else A[i] is over 14
                {
                    Code[Inc + 1] = Convert.ToByte(0);
                    Code[Inc + 2] = Convert.ToByte(A[i] >> 4);
                    Code[Inc + 3] = Convert.ToByte(A[i] & 15);
                    Inc = Inc + 3;
                }
            }

            // Inc is the index of the last nibble, so an even Inc means an odd nibble count, which
            // needs one pad nibble to pair into bytes.
            if ((Inc % 2) == 0)
            {
                Code[Inc + 1] = Convert.ToByte(5);
                Inc = Inc + 1;
            }

            TArr = new byte[(Inc + 1) / 2];
            for (i = 0; i <= Inc; i = i + 2)
            {
                TArr[i / 2] = Convert.ToByte(Convert.ToByte(Code[i] << 4) + Code[i + 1]);
            }
            Code = TArr;
        }
        /// <summary>
        /// Codes A repeats of the previous line. For A under 15 the code is the single byte 0xF0 +
        /// A, read as nibbles 15 and A; otherwise it is 0xF0 followed by A as a byte, read as 15,
        /// 0, high, low. The long form keeps a second nibble of 15 free for the Codrd marker. For
        /// example, A = 3 gives 0xF3 and A = 18 gives 0xF0, 0x12.
        /// </summary>
        private static void CodeRep(ref byte[] Code, int A)
        {
            if ((A < 15))
            {
                Code = new byte[1];
                Code[0] = Convert.ToByte(240 + A);
            }
            else
            {
                Code = new byte[2];
                Code[0] = Convert.ToByte(240);
                Code[1] = Convert.ToByte(A);
            }
        }
        /// <summary>
        /// Shared 16 × 16 byte table, all zero until assigned; ResetCodTbl builds a filled table of
        /// the same shape.
        /// </summary>
        public static byte[,] CodTbl = new byte[16, 16];
        /// <summary>
        /// Encodes image B into a new container stream and returns it; on failure it returns null
        /// after adding a message to cRetImager. ImFileSize, reduced by the length of the file name
        /// in Path, bounds the estimated size of each stored frame. MinFrameSize, IterationMode and
        /// DistMax control how far colour matching may loosen to avoid small frames. Mode decides
        /// how the protected palette is built, and CriticalColors adds "R,G,B,A" entries to it.
        /// </summary>
        public static MemoryStream GetAPXContainer(ref Imager.ImageType B, string Path, int ImFileSize, int MaxProtectedColors, int IterationMode, int DistMax, int MinFrameSize, Imager.ModeEnum Mode, List<string> CriticalColors, ref List<string> cRetImager)
        {
            try
            {
                MemoryStream ByPal = new MemoryStream();
                MemoryStream ApxContainerData = new MemoryStream();
                MemoryStream StreamTempContainer = null;
                MemoryStream ApxOff = new MemoryStream();
                byte[] ByTmp = null;
                byte[] ByHeader = null;
                int i = 0;
                // MRA plays two roles: during frame growth it is the slot of the previous pixel,
                // and during row coding it is the next row after the last accepted group.
                int MRA = 0;
                bool NearC = false;
                bool FlagC = false;
                int x = 0;
                int y = 0;
                int XD = 0;
                int YD = 0;
                int HMFlag = 0;
                int RowL = 0;
                bool FlagColor = false;
                long fs = 0;
                int Fr = 0;
                int iFrame = 0;
                int jCoord = 0;
                int kCoord = 0;
                int Lx = 0;
                int Rxi = 0;
                int Ryj = 0;
                byte[] ByteCursor = new byte[4];
                byte[] ByData;
                int Inc = 0;
                int j = 0;
                ImageArray.ImageColorCode ACol = new ImageArray.ImageColorCode();
                string Fname = null;
                byte[] Coline = null;
                byte[] Paline = null;
                byte[] CodeR = null;
                byte[] ByArray = null;
                int Dist = DistMax;

                Fname = new FileInfo(Path).Name;

                int imW = B.imWidth;
                int imH = B.imHeight;
                int nrows = 0;
                int ncols = 0;
                Imager.ImageType ImOrig = new Imager.ImageType();
                int nbPal;

                Pal ProtectedPalP = new Pal();

                // Auto global coloring
                if (MaxProtectedColors < 1 || MaxProtectedColors > 32)
                {
                    // MaxProtectedColors must lie between 1 and 32.
                    cRetImager.Add("Invalid MaxProtectedColors value");
                    return null;
                }

                // Modes other than ATA and ExternalPalet derive the protected palette from uniform
                // 8×8 blocks of B, allowing up to 256 candidates. ATA and ExternalPalet start from
                // the single white entry. An empty CriticalColors list in ExternalPalet mode is
                // reported, but encoding continues.
                if (Mode != Imager.ModeEnum.ATA && Mode != Imager.ModeEnum.ExternalPalet)
                {
                    ProtectedPalP = GetProtectedPaletP(ref B, Dist, 256, MaxProtectedColors, ref cRetImager);
                }
                else if (Mode == Imager.ModeEnum.ATA)
                {
                    ProtectedPalP = GetProtectedPaletP();
                }
                else if (Mode == Imager.ModeEnum.ExternalPalet)
                {
                    if (CriticalColors.Count == 0)
                    {
                        cRetImager.Add("Empty External Palet");
                    }

                    ProtectedPalP = GetProtectedPaletP();
                }

                // nbPal is the number of protected entries, which is the column count of PArray.
                nbPal = ProtectedPalP.PArray.GetUpperBound(1) + 1;

                //Critical colors
                if (CriticalColors != null && CriticalColors.Count > 0)
                {
                    // Each critical colour is parsed as four comma-separated integers R, G, B, A.
                    // If its R, G and B match an existing entry, only that entry's alpha is
                    // updated. Otherwise it is appended while the palette holds fewer than
                    // MaxProtectedColors entries.
                    string[] SepRGBA = new string[4];
                    bool NearCC = false;

                    for (y = 0; y < CriticalColors.Count; y++)
                    {
                        NearCC = false;
                        SepRGBA = CriticalColors[y].ToString().Split(',');
                        for (x = 0; x < nbPal; x++)
                        {
                            if (ProtectedPalP.PArray[0, x] == Convert.ToInt32(SepRGBA[0]) && ProtectedPalP.PArray[1, x] == Convert.ToInt32(SepRGBA[1]) && ProtectedPalP.PArray[2, x] == Convert.ToInt32(SepRGBA[2]))
                            {
                                ProtectedPalP.PArray[3, x] = Convert.ToInt32(SepRGBA[3]);
                                NearCC = true;
                                break;
                            }
                        }

                        if (!NearCC)
                        {
                            if ((nbPal + 1) <= MaxProtectedColors)
                            {
                                int[,] dummyArrayVal = new int[4, nbPal + 1];
                                if (ProtectedPalP.PArray != null)
                                {
                                    for (int m = 0; m < ProtectedPalP.PArray.GetLength(0); m++)
                                        for (int n = 0, loopTo = Math.Min(ProtectedPalP.PArray.GetLength(1), dummyArrayVal.GetLength(1)); n < loopTo; n++)
                                            dummyArrayVal[m, n] = ProtectedPalP.PArray[m, n];
                                }

                                ProtectedPalP.PArray = dummyArrayVal;
                                for (j = 0; j <= 3; j++)
                                {
                                    ProtectedPalP.PArray[j, nbPal] = Convert.ToInt32(SepRGBA[j]);
                                }

                                nbPal = nbPal + 1;
                            }
                            else
                            {
                                for (i = 0; i < MaxProtectedColors - 1; i++)
                                {
                                    for (j = 0; j <= 3; j++)
                                    {
                                        ProtectedPalP.PArray[j, i + 1] = ProtectedPalP.PArray[j, i + 1];
                                    }
                                }

                                // With the palette already full, the new colour replaces entry 0.
                                for (j = 0; j <= 3; j++)
                                {
                                    ProtectedPalP.PArray[j, 0] = Convert.ToInt32(SepRGBA[j]);
                                }
                            }
                        }
                    }
                }

                // Tiles are 240 wide and 248 high, counted with rounding up. For example, a 500 ×
                // 300 image gives 3 columns and 2 rows, with the last column 20 wide and the last
                // row 52 high. Tile column and row are stored in header bytes 6 and 7.
                if (imH % (248) == 0)
                {
                    nrows = imH / 248;
                }
                else
                {
                    nrows = imH / 248 + 1;
                }

                if (imW % 240 == 0)
                {
                    ncols = imW / 240;
                }
                else
                {
                    ncols = imW / 240 + 1;
                }

                XD = 0;
                YD = 0;

                // The container is created for the full image size; each stored frame is appended
                // to it as it is produced.
                ApxContainerData = Container.CreateContainer(imW, imH, Imager.ModeEnum.Standard);
                ImOrig = new Imager.ImageType();
                ACol = new ImageArray.ImageColorCode();

                ImageArray.ImageColorCode Coll = new ImageArray.ImageColorCode();

                for (kCoord = 0; kCoord < nrows; kCoord++)
                {
                    int HCode = 0;
                    HCode = kCoord * 248;
                    for (jCoord = 0; jCoord < ncols; jCoord++)
                    {
                        if ((ImOrig.imStream != null))
                        {
                            ImOrig.imStream = null;
                            ImOrig = new Imager.ImageType();
                        }

                        // From here on, imW and imH hold the current tile's size rather than the
                        // whole image's, and the growth limits and the coverage test below use
                        // them.
                        ImOrig = ImageArray.Extract(ref B, ref cRetImager, jCoord * 240, 240, HCode, 248);   // Dissect the target image to an array of miniature images
                        imW = ImOrig.imWidth;
                        imH = ImOrig.imHeight;

                        if ((ACol.imStream != null))
                        {
                            ACol.imStream = null;
                            ACol = new ImageArray.ImageColorCode();
                        }

                        // ACol receives one colour-slot index per tile pixel as frames are grown.
                        // Claim marks the pixels already covered by an accepted frame.
                        ACol = ImageArray.CreateImageColorCode(imW, imH);          // Quantized the image

                        int Yp = 0; int Xp = 0;
                        int Xpmax = imW; int Ypmax = imH;
                        bool[,] Claim = new bool[imW, imH];

                        int[] Dimension = new int[5];
                        bool isLoopExit = false;

                        if ((Coll.imStream != null))
                        {
                            Coll.imStream = null;
                            Coll = new ImageArray.ImageColorCode();
                        }

                        Coll = new ImageArray.ImageColorCode();
                        XD = 0;
                        YD = 0;
                        StreamTempContainer = new MemoryStream();
                        int MainCol = 0;
                        int FCol = 0;
                        int LstCol = 0;
                        Dictionary<int, int> DicL0 = new Dictionary<int, int>();
                        Dictionary<int, int> DicL1 = new Dictionary<int, int>();
                        ImageArray.ColorPx Pxcol = new ImageArray.ColorPx();
                        ImageArray.ColorPx OldCol;
                        ImageArray.ColorPx DummyCol;

                        bool X0Reach = false;
                        bool YReach = false;
                        bool XReach = false;
                        int Xl = 0;
                        int Yl = 0;
                        // Each pass grows one frame from the unclaimed pixel (XD, YD), compresses
                        // it, and picks the next start. A pass that retries with a larger DistMax
                        // keeps the same start. The loop ends when no pixel of the tile is left
                        // unclaimed.
                        while (true)
                        {
                            MainCol = 0;
                            FCol = 0;

                            isLoopExit = false;

                            DicL0.Clear();                // Protected color index map
                            DicL1.Clear();                // Saved copy of the map
                            iFrame = 0;
                            // DummyCol is filled field by field so the struct is fully assigned
                            // before it seeds OldCol.
                            DummyCol.A = 255;
                            DummyCol.R = 0;
                            DummyCol.G = 0;
                            DummyCol.B = 0;
                            OldCol = DummyCol;

                            XReach = false;
                            YReach = false;
                            X0Reach = false;
                            Xl = 0;
                            Yl = 0;

                            Fr = 0;
                            Xp = 0;
                            Yp = 0;

                            // ColArr is the frame's own palette of up to 16 slots, filled in order
                            // of first use, and Fr counts the slots in use. DicL0 maps a
                            // protected-palette index to its slot in ColArr. DicL1 and FCol save
                            // the map and the count after the last accepted scan, so an
                            // overflowing scan can be undone.
                            Apx.Pal ColArr = new Apx.Pal();
                            ColArr.PArray = new int[4, 16];

                            Pxcol = ImageArray.GetPixel(ref ImOrig, XD, YD);
                            iFrame = 0;

                            // The start pixel becomes slot 0. It takes the protected colour it is
                            // near, if any, and otherwise its own R, G, B with alpha 255.
                            for (i = 0; i < nbPal; i++)
                            {
                                NearC = Apx.Distance(Pxcol, ref ProtectedPalP, i, DistMax);

                                if (NearC)
                                {
                                    ColArr.PArray[0, 0] = ProtectedPalP.PArray[0, i];
                                    ColArr.PArray[1, 0] = ProtectedPalP.PArray[1, i];
                                    ColArr.PArray[2, 0] = ProtectedPalP.PArray[2, i];
                                    ColArr.PArray[3, 0] = ProtectedPalP.PArray[3, i];

                                    DicL0.Add(i, 0);
                                    Fr = 1;
                                    NearC = true;
                                    break;
                                }
                                NearC = false;
                            }

                            if (!NearC)
                            {
                                ColArr.PArray[0, 0] = Pxcol.R;
                                ColArr.PArray[1, 0] = Pxcol.G;
                                ColArr.PArray[2, 0] = Pxcol.B;
                                ColArr.PArray[3, 0] = 255;
                                Fr = 1;
                            }

                            ImageArray.SetColorCode(ref ACol, XD, YD, 0);
                            OldCol = Pxcol;
                            int u = 0;
                            int v = 0;
                            int T = 0;

                            // The rectangle grows from 1 × 1 by alternating two kinds of scan: a
                            // new column Xp over rows 0 to Yp (iFrame 0), and a new row Yp over
                            // columns 0 to Xp (iFrame 1). For example, the size passes through
                            // 1×1, 1 wide by 2 high, 2×2, 2 wide by 3 high, then 3×3.
                            do
                            {
                                // reading y loop
                                if (iFrame == 0)
                                {
                                    for (v = 0; v <= Yp; v++)
                                    {
                                        NearC = false;
                                        // Pixels are read directly from ImOrig.imStream, 4 bytes
                                        // each in B, G, R, A order, at x × 4 + y × stride.
                                        ImOrig.imStream.Position = ((XD + Xp) * 4 + (v + YD) * ImOrig.imStride);
                                        ImOrig.imStream.Read(ByteCursor, 0, 4);     //  Read Pixel value
                                        Pxcol.B = ByteCursor[0];
                                        Pxcol.G = ByteCursor[1];
                                        Pxcol.R = ByteCursor[2];
                                        Pxcol.A = ByteCursor[3];

                                        bool OldVal = false;
                                        // A pixel equal in R, G and B to the one just before it in
                                        // this scan reuses that pixel's slot MRA and skips the
                                        // searches.
                                        if (v > 0 && Pxcol.R == OldCol.R && Pxcol.G == OldCol.G && Pxcol.B == OldCol.B)
                                        {
                                            OldVal = true;
                                        }
                                        else
                                        {
                                            OldVal = false;
                                        }

                                        if (OldVal)
                                        {
                                            MainCol = MRA;
                                        }
                                        else
                                        {
                                            // Protected colours are tested first using the fixed
                                            // Dist, then the frame's own slots using DistMax,
                                            // which the retry step may raise. A pixel near a
                                            // protected colour takes that colour's exact value;
                                            // any other pixel takes the first of the frame's own
                                            // slots that is close enough.
                                            for (i = 0; i < nbPal; i++)     // Test protected palette
                                            {
                                                NearC = Distance(Pxcol, ref ProtectedPalP, i, Dist);

                                                if (NearC)
                                                {
                                                    break;
                                                }
                                            }

                                            if (NearC)
                                            {
                                                int ptr = 0;
                                                if (DicL0.TryGetValue(i, out ptr))
                                                {
                                                    MainCol = ptr;
                                                }
                                                else
                                                {
                                                    Fr = Fr + 1;
                                                    MainCol = Fr - 1;
                                                    // Needing a 16th slot abandons the scan before
                                                    // anything is stored for it, so the slot indices
                                                    // written to ACol stay at 14 or below. The decision
                                                    // step below then undoes the scan.
                                                    if ((Fr > 15)) // Break
                                                    {
                                                        break;
                                                    }
                                                    ColArr.PArray[0, MainCol] = ProtectedPalP.PArray[0, i];
                                                    ColArr.PArray[1, MainCol] = ProtectedPalP.PArray[1, i];
                                                    ColArr.PArray[2, MainCol] = ProtectedPalP.PArray[2, i];
                                                    ColArr.PArray[3, MainCol] = ProtectedPalP.PArray[3, i];

                                                    DicL0.Remove(i);
                                                    DicL0.Add(i, MainCol);
                                                }
                                            }
                                            else
                                            {
                                                for (i = 0; i < Fr; i++)       // Test known colors
                                                {
                                                    NearC = Distance(Pxcol, ref ColArr, i, DistMax);

                                                    if (NearC)
                                                    {
                                                        MainCol = Convert.ToInt32(i);
                                                        break;
                                                    }
                                                }

                                                if (!NearC)
                                                {
                                                    Fr = Fr + 1;
                                                    MainCol = Fr - 1;
                                                    if ((Fr > 15)) // Break
                                                    {
                                                        break;
                                                    }
                                                    int ptr = 0;
                                                    ptr = Fr - 1;
                                                    ColArr.PArray[0, ptr] = Pxcol.R;
                                                    ColArr.PArray[1, ptr] = Pxcol.G;
                                                    ColArr.PArray[2, ptr] = Pxcol.B;
                                                    ColArr.PArray[3, ptr] = 255;
                                                }
                                            }
                                        }

                                        // OldCol and MRA carry the previous pixel and its slot
                                        // into the next pixel of this scan.
                                        OldCol = Pxcol;

                                        MRA = MainCol;

                                        ImageArray.SetColorCode(ref ACol, Xp + XD, v + YD, MainCol);
                                    }
                                }
                                else if (iFrame == 1)
                                {
                                    // A row scan reads its Xp + 1 pixels as one block starting at
                                    // column XD.
                                    int BS = Convert.ToInt32((Xp + 1) * 4);
                                    ByData = new byte[BS + 1];
                                    ImOrig.imStream.Position = ((XD) * 4 + (Yp + YD) * ImOrig.imStride);
                                    ImOrig.imStream.Read(ByData, 0, BS);

                                    for (u = 0; u <= Xp; u++)
                                    {
                                        NearC = false;

                                        Inc = 0;
                                        Inc = 4 * u;
                                        Pxcol.B = ByData[Inc + 0]; Pxcol.G = ByData[Inc + 1]; Pxcol.R = ByData[Inc + 2]; Pxcol.A = ByData[Inc + 3];

                                        bool OldVal = false;
                                        if (u > 0 && Pxcol.R == OldCol.R && Pxcol.G == OldCol.G && Pxcol.B == OldCol.B)
                                        {
                                            OldVal = true;
                                        }
                                        else
                                        {
                                            OldVal = false;
                                        }

                                        if (OldVal)
                                        {
                                            MainCol = MRA;
                                        }
                                        else
                                        {
                                            for (i = 0; i < nbPal; i++)   // Test protected palette
                                            {
                                                NearC = Distance(Pxcol, ref ProtectedPalP, i, Dist);

                                                if (NearC)
                                                {
                                                    break;
                                                }
                                            }

                                            if (NearC)
                                            {
                                                int ptr = 0;
                                                if (DicL0.TryGetValue(i, out ptr))
                                                {
                                                    MainCol = ptr;
                                                }
                                                else
                                                {
                                                    Fr = Fr + 1;
                                                    MainCol = Fr - 1;
                                                    if ((Fr > 15)) // Break
                                                    {
                                                        break;
                                                    }
                                                    ColArr.PArray[0, MainCol] = ProtectedPalP.PArray[0, i];
                                                    ColArr.PArray[1, MainCol] = ProtectedPalP.PArray[1, i];
                                                    ColArr.PArray[2, MainCol] = ProtectedPalP.PArray[2, i];
                                                    ColArr.PArray[3, MainCol] = ProtectedPalP.PArray[3, i];

                                                    DicL0.Remove(i);
                                                    DicL0.Add(i, MainCol);
                                                }
                                            }
                                            else
                                            {
                                                for (i = 0; i < Fr; i++)       // Test known colors
                                                {
                                                    NearC = Distance(Pxcol, ref ColArr, i, DistMax);

                                                    if (NearC)
                                                    {
                                                        MainCol = Convert.ToInt32(i);
                                                        break;
                                                    }
                                                }

                                                if (!NearC)
                                                {
                                                    Fr = Fr + 1;
                                                    MainCol = Fr - 1;
                                                    if ((Fr > 15)) // Break
                                                    {
                                                        break;
                                                    }
                                                    int ptr = 0;
                                                    ptr = Fr - 1;
                                                    ColArr.PArray[0, ptr] = Pxcol.R;
                                                    ColArr.PArray[1, ptr] = Pxcol.G;
                                                    ColArr.PArray[2, ptr] = Pxcol.B;
                                                    ColArr.PArray[3, ptr] = 255;
                                                }
                                            }
                                        }

                                        OldCol = Pxcol;

                                        MRA = MainCol;

                                        ImageArray.SetColorCode(ref ACol, u + XD, YD + Yp, MainCol);
                                    }
                                }

                                // Conditional branching management

                                XReach = Convert.ToBoolean((Fr >= 15));
                                // Three tests drive the next step. XReach means 15 or more slots
                                // are in use, which includes a scan that overflowed. YReach means
                                // the last column allowed by Xpmax is included, and X0Reach means
                                // the rectangle's bottom is the tile's last row. T is 0 while both
                                // directions may grow, and 1 once growth is limited to a single
                                // direction.
                                YReach = Convert.ToBoolean(Xp == Xpmax - 1);
                                X0Reach = Convert.ToBoolean((Yp + YD == (Ypmax - 1)));

                                // No limit was hit, so the map and count are saved as the new
                                // rollback point and the next alternating step is taken.
                                if (!XReach && !YReach && !X0Reach && T == 0)   // Up  Right
                                {
                                    Utilities.DictClone(ref DicL0, ref DicL1);
                                    FCol = Fr;
                                    if (iFrame == 0)
                                    {
                                        Yp = Yp + 1;
                                        iFrame = 1;
                                    }
                                    else
                                    {
                                        Xp = Xp + 1;
                                        iFrame = 0;
                                    }
                                }
                                else if (!XReach && YReach && !X0Reach && T == 0)
                                {
                                    // At the right limit only rows can be added, so each further
                                    // step is a row scan.
                                    Utilities.DictClone(ref DicL0, ref DicL1);
                                    FCol = Fr;
                                    iFrame = 1;
                                    Yp = Yp + 1;
                                }
                                else if (XReach && !YReach && !X0Reach && T == 0)
                                {
                                    // The last scan overflowed. The saved map and count are
                                    // restored, the scanned column or row is dropped, and one step
                                    // is tried in the other direction; T = 1 then keeps growing
                                    // only that way. For example, if adding column 4 overflows, Xp
                                    // returns to 3 and row Yp + 1 is tried instead.
                                    Utilities.DictClone(ref DicL1, ref DicL0);
                                    Fr = FCol;
                                    T = 1;
                                    if (iFrame == 0)
                                    {
                                        iFrame = 1;
                                        Yp = Yp + 1; Xp = Xp - 1;
                                    }
                                    else
                                    {
                                        iFrame = 0;
                                        Xp = Xp + 1; Yp = Yp - 1;
                                    }
                                }
                                else if (XReach && !YReach && !X0Reach && T == 1)
                                {
                                    // An overflow while growing in one direction only undoes the
                                    // last scan and finishes with the rectangle before it.
                                    // Dimension records XD, YD, the offsets of the last included
                                    // column and row, and the slot count.
                                    DicL0.Clear(); DicL1.Clear();
                                    Fr = FCol;
                                    if (iFrame == 0)
                                    {
                                        Xp = Xp - 1;
                                    }
                                    else
                                    {
                                        Yp = Yp - 1;
                                    }

                                    Dimension[0] = XD;
                                    Dimension[1] = YD;
                                    Dimension[2] = Xp;
                                    Dimension[3] = Yp;
                                    Dimension[4] = Fr;

                                    isLoopExit = true;
                                }
                                else if (!XReach && !YReach && !X0Reach && T == 1)
                                {
                                    // While growing in one direction only, the same kind of scan
                                    // is repeated.
                                    Utilities.DictClone(ref DicL0, ref DicL1);
                                    FCol = Fr;

                                    if (iFrame == 0)
                                    {
                                        Xp = Xp + 1;
                                    }
                                    else
                                    {
                                        Yp = Yp + 1;
                                    }
                                }
                                else if (XReach && Fr == 15 || T == 2)
                                {
                                    // Every XReach case with neither edge reached is taken above,
                                    // so here the last scan finished with exactly 15 slots at an
                                    // edge, and the rectangle is kept including that scan.
                                    DicL0.Clear();
                                    DicL1.Clear();

                                    Dimension[0] = XD;
                                    Dimension[1] = YD;
                                    Dimension[2] = Xp;
                                    Dimension[3] = Yp;
                                    Dimension[4] = Fr;

                                    isLoopExit = true;
                                }
                                else if (!XReach && !YReach && X0Reach && T == 0)
                                {
                                    // At the tile's last row only columns can be added.
                                    Utilities.DictClone(ref DicL0, ref DicL1);
                                    FCol = Fr;
                                    iFrame = 0;
                                    Xp = Xp + 1;
                                }
                                else if (!XReach && YReach && X0Reach)
                                {
                                    // Both limits are reached without overflow, so the current
                                    // rectangle is final.
                                    DicL0.Clear();
                                    DicL1.Clear();

                                    Dimension[0] = XD;
                                    Dimension[1] = YD;
                                    Dimension[2] = Xp;
                                    Dimension[3] = Yp;
                                    Dimension[4] = Fr;

                                    isLoopExit = true;
                                }
                                else if (!XReach && YReach && !X0Reach && T == 1)
                                {
                                    // Limited growth has reached the right limit: if columns were
                                    // being added the frame is finished; if rows were being added,
                                    // growth continues downward.
                                    if (iFrame == 0)
                                    {
                                        DicL0.Clear();
                                        DicL1.Clear();

                                        Dimension[0] = XD;
                                        Dimension[1] = YD;
                                        Dimension[2] = Xp;
                                        Dimension[3] = Yp;
                                        Dimension[4] = Fr;

                                        isLoopExit = true;
                                    }
                                    else
                                    {
                                        Utilities.DictClone(ref DicL0, ref DicL1);
                                        FCol = Fr;

                                        iFrame = 1;
                                        Yp = Yp + 1;
                                    }
                                }
                                else if (!XReach && !YReach && X0Reach && T == 1)
                                {
                                    // Limited growth has reached the last row: if rows were being
                                    // added the frame is finished; if columns were being added,
                                    // growth continues to the right.
                                    if (iFrame == 1)
                                    {
                                        DicL0.Clear();
                                        DicL1.Clear();

                                        Dimension[0] = XD;
                                        Dimension[1] = YD;
                                        Dimension[2] = Xp;
                                        Dimension[3] = Yp;
                                        Dimension[4] = Fr;

                                        isLoopExit = true;
                                    }
                                    else
                                    {
                                        Utilities.DictClone(ref DicL0, ref DicL1);
                                        FCol = Fr;

                                        iFrame = 0;
                                        Xp = Xp + 1;
                                    }
                                }
                                else if (XReach && YReach && !X0Reach && T == 0)
                                {
                                    // An overflow at the right limit with T = 0: a column overflow
                                    // is undone and rows are tried with T = 1, while a row
                                    // overflow is undone and ends the frame.
                                    Utilities.DictClone(ref DicL1, ref DicL0);
                                    Fr = FCol;

                                    if (iFrame == 0)
                                    {
                                        T = 1;
                                        iFrame = 1;
                                        Yp = Yp + 1; Xp = Xp - 1;
                                    }
                                    else
                                    {
                                        DicL0.Clear();
                                        DicL1.Clear();

                                        Yp = Yp - 1;

                                        Dimension[0] = XD;
                                        Dimension[1] = YD;
                                        Dimension[2] = Xp;
                                        Dimension[3] = Yp;
                                        Dimension[4] = Fr;

                                        isLoopExit = true;
                                    }
                                }
                                else if (XReach && YReach && !X0Reach && T == 1)
                                {
                                    // An overflow at the right limit during limited growth ends
                                    // the frame one column narrower.
                                    DicL0.Clear();
                                    DicL1.Clear();

                                    Fr = FCol;

                                    Xp = Xp - 1;

                                    Dimension[0] = XD;
                                    Dimension[1] = YD;
                                    Dimension[2] = Xp;
                                    Dimension[3] = Yp;
                                    Dimension[4] = Fr;

                                    isLoopExit = true;
                                }
                                else if (XReach && !YReach && X0Reach && T == 0)
                                {
                                    // An overflow at the last row with T = 0: a row overflow is
                                    // undone and columns are tried with T = 1, while a column
                                    // overflow is undone and ends the frame.
                                    Utilities.DictClone(ref DicL1, ref DicL0);
                                    Fr = FCol;

                                    if (iFrame == 1)
                                    {
                                        T = 1;
                                        iFrame = 0;
                                        Yp = Yp - 1; Xp = Xp + 1;
                                    }
                                    else
                                    {
                                        DicL0.Clear();
                                        DicL1.Clear();

                                        Xp = Xp - 1;

                                        Dimension[0] = XD;
                                        Dimension[1] = YD;
                                        Dimension[2] = Xp;
                                        Dimension[3] = Yp;
                                        Dimension[4] = Fr;

                                        isLoopExit = true;
                                    }
                                }
                                else if (XReach && !YReach && X0Reach && T == 1)
                                {
                                    // An overflow at the last row during limited growth ends the
                                    // frame one row shorter.
                                    DicL0.Clear();
                                    DicL1.Clear();

                                    Fr = FCol;

                                    Yp = Yp - 1;

                                    Dimension[0] = XD;
                                    Dimension[1] = YD;
                                    Dimension[2] = Xp;
                                    Dimension[3] = Yp;
                                    Dimension[4] = Fr;

                                    isLoopExit = true;
                                }
                                else if (XReach && YReach && X0Reach)
                                {
                                    // An overflow with both limits reached drops the last column
                                    // or row, whichever was just scanned, and ends the frame.
                                    DicL0.Clear();
                                    DicL1.Clear();
                                    Fr = FCol;

                                    if (iFrame == 0)
                                    {
                                        Xp = Xp - 1;
                                    }
                                    else
                                    {
                                        Yp = Yp - 1;
                                    }

                                    Dimension[0] = XD;
                                    Dimension[1] = YD;
                                    Dimension[2] = Xp;
                                    Dimension[3] = Yp;
                                    Dimension[4] = Fr;

                                    isLoopExit = true;
                                }
                            }
                            while (!isLoopExit);

                            // Xl and Yl are the accepted width and height. Dimension[2] and
                            // Dimension[3] hold the offsets of the last column and row, so a 1 × 1
                            // frame has both at 0.
                            Xl = Dimension[2] + 1;
                            Yl = Dimension[3] + 1;

                            Lx = Dist;

                            // A frame smaller than MinFrameSize pixels is retried from the same
                            // start with a looser DistMax. This does not happen if it already ends
                            // at the width limit and the tile's last row, if IterationMode is 0,
                            // if DistMax has reached 50, or if the frame is at least 5 times
                            // taller than wide by integer division. Mode 1 adds Dist; mode 2 adds
                            // 2 × Dist below a third of MinFrameSize; mode 3 adds 4 × Dist below a
                            // third or 2 × Dist below half; otherwise Dist is added.
                            if (Xl * Yl < MinFrameSize)
                            {
                                if (!(Xp == Xpmax - 1 && Yp + YD == Ypmax - 1))
                                {
                                    if (IterationMode != 0 && DistMax < 50 && (Dimension[3] + 1) / (Dimension[2] + 1) < 5)
                                    {
                                        switch (IterationMode)
                                        {
                                            case var case2 when case2 == 1:
                                                {
                                                    Lx = Dist;
                                                    break;
                                                }

                                            case var case3 when case3 == 2:
                                                {
                                                    if (Xl * Yl < MinFrameSize / 3)
                                                    {
                                                        Lx = 2 * Dist;
                                                    }

                                                    break;
                                                }

                                            case var case4 when case4 == 3:
                                                {
                                                    if (Xl * Yl < MinFrameSize / 3)
                                                    {
                                                        Lx = 4 * Dist;
                                                    }
                                                    else if (Xl * Yl < MinFrameSize / 2)
                                                    {
                                                        Lx = 2 * Dist;
                                                    }

                                                    break;
                                                }
                                        }
                                        // Increases accumulate across retries. For example, with
                                        // Dist 10, MinFrameSize 300 and mode 3, a 10 × 10 frame
                                        // (100, which is below half but not below a third) raises
                                        // DistMax from 10 to 30. Once DistMax reaches 50, a small
                                        // frame is accepted as it is.
                                        DistMax = DistMax + Lx;
                                        continue;
                                    }
                                }
                            }

                            // DistMax returns to Dist, so each new frame starts from the caller's
                            // tolerance.
                            DistMax = Dist;

                            // Every pixel of the accepted rectangle is marked as covered, so later
                            // frames start elsewhere.
                            for (Rxi = XD; Rxi <= XD + Dimension[2]; Rxi++)
                            {
                                for (Ryj = YD; Ryj <= YD + Dimension[3]; Ryj++)
                                {
                                    Claim[Rxi, Ryj] = true;
                                }
                            }

                            // Coll holds only the rectangle's slot indices, so row numbers L below
                            // are relative to YD.
                            Coll = ImageArray.ExtractColorCode(ref ACol, ref cRetImager, Dimension[0], (Dimension[2] + 1), Dimension[1], (Dimension[3] + 1));

                            // Chromatic Compression of frame

                            int KC = 0;
                            int L = 0;

                            Coline = new byte[1];
                            Paline = new byte[1];
                            CodeR = new byte[1];
                            ByArray = new byte[1];


                            // Hcode is the tile row where the next stored frame starts. A tall
                            // rectangle may be split into several stored frames when the size
                            // limit cuts it, and each one gets its own header.
                            int Hcode = YD;

                            ByHeader = new byte[1];
                            do        // Compress Rows
                            {
                                ApxOff = null;
                                ByPal = null;
                                ApxOff = new MemoryStream();
                                ByPal = new MemoryStream();
                                // The first row of each stored frame is always coded in full with
                                // Codst. ByArray and CodeR keep the previous row's colours and
                                // runs for comparison.
                                Apx.ColinPalin(ref Coll, L, ref ByArray, ref CodeR);
                                Apx.Codst(ref ByHeader, ref ByArray, ref CodeR);

                                ApxOff.Write(ByHeader, 0, ByHeader.Length);
                                fs = ApxOff.Length;
                                // fs and MRA remember the stream length and the next row after the
                                // last row group that fit, so an oversized group can be cut off
                                // again.
                                MRA = L + 1;
                                FlagC = false;
                                LstCol = L;
                                L++;

                                if (L < (Dimension[3] + 1))
                                {
                                    do          // Compress a single Row
                                    {
                                        Apx.ColinPalin(ref Coll, L, ref Coline, ref Paline);
                                        // Each further row is coded in the cheapest of three
                                        // forms: new colours with Codst, the same colours with new
                                        // runs using Codrd, or a count of identical rows using
                                        // CodeRep. For example, three rows equal to the previous
                                        // one are written as the single byte 0xF3.
                                        if (!ImageArray.IdArray(ref Coline, ref ByArray))
                                        {
                                            Apx.Codst(ref ByHeader, ref Coline, ref Paline);
                                            ApxOff.Write(ByHeader, 0, ByHeader.Length);
                                            L++;
                                            ByArray = Coline;
                                            CodeR = Paline;
                                        }
                                        else if (!ImageArray.IdArray(ref Paline, ref CodeR))
                                        {
                                            Apx.Codrd(ref ByHeader, ref Paline);
                                            ApxOff.Write(ByHeader, 0, ByHeader.Length);
                                            L++;
                                            CodeR = Paline;
                                        }
                                        else
                                        {
                                            FlagColor = true;
                                            HMFlag = 1;
                                            // HMFlag counts identical rows starting at L,
                                            // extending while both colours and runs match the
                                            // previous coded row and rows remain in the rectangle.
                                            if (L + HMFlag < Dimension[3] + 1)
                                            {
                                                do
                                                {
                                                    RowL = L + HMFlag;
                                                    Apx.ColinPalin(ref Coll, RowL, ref Coline, ref Paline);
                                                    FlagColor = (ImageArray.IdArray(ref Coline, ref ByArray) && ImageArray.IdArray(ref Paline, ref CodeR));

                                                    if (FlagColor)
                                                    {
                                                        HMFlag = HMFlag + 1;
                                                    }
                                                }
                                                while (FlagColor && L + HMFlag < (Dimension[3] + 1));
                                            }
                                            Apx.CodeRep(ref ByHeader, HMFlag);
                                            ApxOff.Write(ByHeader, 0, ByHeader.Length);
                                            L = L + HMFlag;
                                        }
                                        {

                                            // While the uncompressed nibble bytes stay under
                                            // ImFileSize minus the file name length, rows are
                                            // accepted. Beyond that, CodeLength estimates the
                                            // compressed size. If even that is too large, the last
                                            // row group is removed and L goes back to its start.
                                            // The frame is then closed, and the outer loop starts
                                            // a new stored frame at row L. CodeLength also leaves
                                            // its chosen KC behind.
                                            if (ApxOff.Length < ImFileSize - Fname.Length)
                                            {
                                                fs = ApxOff.Length;
                                                MRA = L;
                                            }
                                            else if (Apx.CodeLength(ref KC, ref ApxOff, Dimension[4]) > ImFileSize - Fname.Length)
                                            {
                                                ApxOff.SetLength(fs);
                                                L = MRA;
                                                FlagC = true;
                                            }
                                            else
                                            {
                                                fs = ApxOff.Length;
                                                MRA = L;
                                            }
                                        }
                                    }
                                    while (L < Dimension[3] + 1 && !FlagC);
                                }

                                // The 8-byte frame header holds: 100 + KC, the offset of the code
                                // data (8 + 4 per colour), width, number of rows in this stored
                                // frame, x and y of its top-left in the tile, tile column and tile
                                // row. APXDecode reads the same layout. Byte 0 is rewritten below
                                // once StatisticCompression has made its final choice of KC.
                                ByHeader = new byte[8];
                                ByHeader[0] = Convert.ToByte(100 + KC);
                                ByHeader[1] = Convert.ToByte(Dimension[4] * 4 + 8);
                                ByHeader[2] = Convert.ToByte(Dimension[2] + 1);
                                ByHeader[3] = Convert.ToByte(L - LstCol);
                                ByHeader[4] = Convert.ToByte(XD);
                                ByHeader[5] = Convert.ToByte(Hcode);
                                ByHeader[6] = Convert.ToByte(jCoord);
                                ByHeader[7] = Convert.ToByte(kCoord);
                                ByPal.Write(ByHeader, 0, 8);
                                // The palette is written as R, G, B, A per slot, for the
                                // Dimension[4] slots in use.
                                ByTmp = new byte[4 * Dimension[4]];
                                for (Xp = 0; Xp < Dimension[4]; Xp++)
                                {
                                    ByTmp[4 * Xp] = Convert.ToByte(ColArr.PArray[0, Xp]);
                                    ByTmp[4 * Xp + 1] = Convert.ToByte(ColArr.PArray[1, Xp]);
                                    ByTmp[4 * Xp + 2] = Convert.ToByte(ColArr.PArray[2, Xp]);
                                    ByTmp[4 * Xp + 3] = Convert.ToByte(ColArr.PArray[3, Xp]);

                                }
                                ByPal.Write(ByTmp, 0, 4 * Dimension[4]);

                                // StatisticCompression may replace ApxOff with its table-coded
                                // form; otherwise the plain bytes are kept.
                                Apx.StatisticCompression(ref KC, ref ApxOff, Dimension[4]);

                                ApxOff.WriteTo(ByPal);

                                byte ChromaCode = Convert.ToByte(100 + KC);

                                ByPal.Position = 0;
                                ByPal.WriteByte(ChromaCode);

                                // Store Frame
                                if ((Dimension[2] + 1 + XD == imW) && (L - LstCol + Hcode == imH))
                                {
                                    // The frame whose bottom-right corner is the tile's
                                    // bottom-right corner is held in StreamTempContainer. It is
                                    // appended only after the whole tile is covered, so it follows
                                    // every other frame of the tile; all other frames are appended
                                    // immediately.
                                    ByPal.WriteTo(StreamTempContainer);
                                }
                                else
                                {
                                    Container.AppendFrame(ref ApxContainerData, ref ByPal);
                                }

                                // The next stored frame of this rectangle, if any, starts at tile
                                // row L + YD.
                                Hcode = L + YD;

                            }
                            while (L < Dimension[3] + 1);

                            NearC = false;

                            // The tile is scanned row by row for the first unclaimed pixel; when
                            // one is found, x and y keep its position.
                            for (y = 0; y < imH; y++)
                            {
                                for (x = 0; x < imW; x++)
                                {
                                    if (!Claim[x, y])
                                    {
                                        NearC = true;
                                        break;
                                    }
                                }

                                if (NearC)
                                {
                                    break;
                                }
                            }

                            // Store container
                            if (!NearC)
                            {
                                Container.AppendFrame(ref ApxContainerData, ref StreamTempContainer);
                                break;   // Full image done
                            }
                            else
                            {
                                // The next frame starts there, and Xpmax limits its width to the
                                // unclaimed run on that row, which ends at the first claimed pixel
                                // or the tile edge. Ypmax is not changed and stays at the tile
                                // height.
                                XD = x;
                                YD = y;

                                Xpmax = imW - XD;
                                for (x = XD; x < imW; x++)
                                {
                                    if (Claim[x, YD])
                                    {
                                        Xpmax = x - XD;
                                        break;
                                    }
                                }

                            }
                        }

                        Claim = null;
                        Dimension = null;
                        StreamTempContainer = null;
                    }
                }
                Coline = null;
                Paline = null;
                CodeR = null;
                ByArray = null;
                ByTmp = null;
                ByData = null;
                ByHeader = null;
                ApxOff.Dispose();
                ByPal.Dispose();
                return ApxContainerData;
            }
            catch (Exception ex)
            {
                cRetImager.Add(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// PArray[row, entry] holds one palette entry per column. Distance reads rows 0, 1 and 2 as
        /// R, G and B, and row 3 holds alpha.
        /// </summary>
        public struct Pal
        {
            public int[,] PArray;
        }
        /// <summary>
        /// The result of V: W is the decoded byte, P is the bit position after it in the scan
        /// stream, and F is true when decoding should stop.
        /// </summary>
        public struct Pointer
        {
            public byte W;
            public int P;
            public bool F;
        }
    }
}
