/*
 * Encodes an image into a container of compressed frames and decodes such containers back into
 * images, using an 8×8 block transform, quantization and a bit-level variable-length code.
 * GetBJXContainer cuts the picture into tiles of at most 240×248 pixels, transforms and quantizes
 * each 8×8 block into three 64-entry coefficient lists, and turns each list into bits with
 * CodeBJP, CodeZero and a three-bit end code. It then groups consecutive blocks into frames whose
 * bit count stays under a size limit, each with an eight-byte header from BJXHeader and packed
 * into bytes by ByteConversion. OpenBJX reads a container file, decodes every frame with
 * BJXDecode, pastes it at the offsets from its header, then reads optional mask frames and
 * trailing XML. Encoder and decoder must agree on the scan order table, the two quantization
 * tables and the bit layout of the codes; CreateCodeTable builds the lookup that CodeBJP reads,
 * one row per coefficient from −63 to 63.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using static ImagerXA.Imager;
using System.Xml;
using System.IO;
namespace ImagerXA
{
    /// <summary>
    /// Holds no state: every method works only on its arguments and on the streams and arrays it
    /// creates.
    /// </summary>
    internal static class Bjx
    {
        /// <summary>
        /// Decodes one frame made of an eight-byte header followed by packed bits. It returns an
        /// image of the frame's own width and height and reports, through Hshift and VShift, where
        /// that image belongs in the full picture. If the first header byte is wrong, or any
        /// exception occurs, it adds a message to cRetError and returns an empty ImageType. Blocks
        /// are read left to right and top to bottom, each as a luminance list then two chroma
        /// lists, the order GetBJXContainer writes them in.
        /// </summary>
        public static ImageType BJXDecode(ref System.IO.MemoryStream Frame, ref System.Collections.Generic.List<string> cRetError, ref int Hshift, ref int VShift)
        {
            ImageType BJXDecode = default(ImageType);
            int X = 0;
            int BlocWidth = 0;
            int BlocHeight = 0;
            // BJ and BI first hold the frame's pixel width and height from header bytes 1 and 2;
            // BI is reused later as a scratch index.
            int BI = 0;
            byte[] Headers = new byte[8];
            System.IO.MemoryStream S = null;
            byte[] MB = null;
            // Scratch buffers for the three-bit and six-bit fields; each element holds a single
            // bit as 0 or 1, because the payload is expanded to one byte per bit before decoding.
            byte[] MCode = new byte[3];
            byte[] MCodeBloc = new byte[6];
            // Value of the three-bit field just read; it chooses how the next part of a
            // coefficient list is coded.
            int output = 0;
            int BtCode = 0;
            int BJ = 0;
            // Number of zero bits that ByteConversion appended to the frame, taken from header
            // byte 6.
            int Stuffing = 0;
            int HBloc = 0;
            int VBloc = 0;
            // Divisor in the dequantization scale; at 5 the factor *5/Qualfactor leaves the table
            // steps unchanged.
            int Qualfactor = 5;
            byte[] MDecode = null;
            BlocMatrix.BlocArray Quant51 = default(BlocMatrix.BlocArray); Quant51.Arint = new double[8, 8];
            BlocMatrix.BlocArray Quant52 = default(BlocMatrix.BlocArray); Quant52.Arint = new double[8, 8];
            BlocMatrix.BlocArray Quant53 = default(BlocMatrix.BlocArray); Quant53.Arint = new double[8, 8];
            Imager.ImageType ImType = default(Imager.ImageType);
            string ORDER = null;
            string ORDER1 = null;
            string ORDER2 = null;
            string ORDER3 = null;
            string ORDER4 = null;
            string ORDER5 = null;
            string ORDER6 = null;
            string ORDER7 = null;

            BlocMatrix.BlocArray QUANTINT0 = default(BlocMatrix.BlocArray); QUANTINT0.Arint = new double[8, 8];
            BlocMatrix.BlocArray QUANTINT1 = default(BlocMatrix.BlocArray); QUANTINT1.Arint = new double[8, 8];
            BlocMatrix.BlocArray QUANTINT2 = default(BlocMatrix.BlocArray); QUANTINT2.Arint = new double[8, 8];
            BlocMatrix.BlocArray QUANTINTdiv0 = default(BlocMatrix.BlocArray); QUANTINTdiv0.Arint = new double[8, 8];
            BlocMatrix.BlocArray QUANTINTdiv1 = default(BlocMatrix.BlocArray); QUANTINTdiv1.Arint = new double[8, 8];
            BlocMatrix.BlocArray QUANTINTdiv2 = default(BlocMatrix.BlocArray); QUANTINTdiv2.Arint = new double[8, 8];
            int MConvert = 0;
            int I = 0;
            int J = 0;
            // The transform matrix and its transpose are built once and reused for the inverse
            // transform of every block.
            BlocMatrix.BlocArray CosTab = BlocMatrix.DCTMatrix();
            BlocMatrix.BlocArray CosTabT = BlocMatrix.TArray(ref CosTab);
            try
            {

                //********************************** Quanti Ordre ********************************
                ORDER = "0 1 5 6 14 15 27 28";
                ORDER1 = "2 4 7 13 16 26 29 42";
                ORDER2 = "3 8 12 17 25 30 41 43";
                ORDER3 = "9 11 18 24 31 40 44 53";
                ORDER4 = "10 19 23 32 39 45 52 54";
                ORDER5 = "20 22 33 38 46 51 55 60";
                ORDER6 = "21 34 37 47 50 56 59 61";
                ORDER7 = "35 36 48 49 57 58 62 63";
                QUANTINT0 = BlocMatrix.InputArray(ORDER, ORDER1, ORDER2, ORDER3, ORDER4, ORDER5, ORDER6, ORDER7);
                // ******************** lumin
                ORDER = "16 11 10 16 24 40 51 61";
                ORDER1 = "12 12 14 19 26 58 60 55";
                ORDER2 = "14 13 16 24 40 57 69 56";
                ORDER3 = "14 17 22 29 51 87 80 62";
                ORDER4 = "18 22 37 56 68 109 103 77";
                ORDER5 = "24 35 55 64 81 104 113 92";
                ORDER6 = "49 64 78 87 103 121 120 101";
                ORDER7 = "72 92 95 98 112 100 103 99";
                QUANTINT1 = BlocMatrix.InputArray(ORDER, ORDER1, ORDER2, ORDER3, ORDER4, ORDER5, ORDER6, ORDER7);
                //********************** cb cr********************
                ORDER = "17 18 24 47 99 99 99 99";
                ORDER1 = "18 21 26 66 99 99 99 99";
                ORDER2 = "24 26 56 99 99 99 99 99";
                ORDER3 = "47 66 99 99 99 99 99 99";
                ORDER4 = "99 99 99 99 99 99 99 99";
                ORDER5 = "99 99 99 99 99 99 99 99";
                ORDER6 = "99 99 99 99 99 99 99 99";
                ORDER7 = "99 99 99 99 99 99 99 99";
                QUANTINT2 = BlocMatrix.InputArray(ORDER, ORDER1, ORDER2, ORDER3, ORDER4, ORDER5, ORDER6, ORDER7);
                // ********************* test Quality factor*****************
                if ((MConvert != 5) & (MConvert > 0))
                {
                    Qualfactor = MConvert;
                    for (I = 0; I <= 7; I++)
                    {
                        for (J = 0; J <= 7; J++)
                        {
                            QUANTINT1.Arint[I, J] = QUANTINT1.Arint[I, J] * 5 / MConvert;
                            QUANTINT2.Arint[I, J] = QUANTINT2.Arint[I, J] * 5 / MConvert;
                        }
                    }
                }
                //***********************Headers***************************
                Frame.Position = 0;
                // Header layout as BJXHeader writes it: byte 0 is the 'H' tag, bytes 1 and 2 the
                // frame width and height in pixels, bytes 3 and 4 the pixel offset inside its
                // tile, bytes 5 and 7 the tile column and row, and byte 6 the padding bit count.
                Frame.Read(Headers, 0, 8);
                // The first byte is compared with the character code of 'H'; any other value
                // rejects the frame before anything is decoded.
                if (Convert.ToInt32(Headers[0]) != 'H')
                {
                    cRetError.Add("Invalid APC file version");
                    return new Imager.ImageType();
                }
                //************************  headers ***************************
                Stuffing = Convert.ToInt32(Headers[6]);
                // Each offset joins the position inside the tile with the tile index times the
                // tile size, 240 wide and 248 high as GetBJXContainer cuts them. Example: byte 3 =
                // 16 and byte 5 = 2 give Hshift = 16 + 2·240 = 496.
                Hshift = Headers[3] + Headers[5] * 240;
                VShift = Convert.ToInt32(Headers[4]) + Convert.ToInt32(Headers[7]) * 248;
                BJ = Convert.ToInt32(Headers[1]);
                BI = Convert.ToInt32(Headers[2]);
                // Block counts round up, so a width of 20 pixels gives 3 block columns. The
                // encoder padded its tiles to whole blocks, so the stream holds full blocks for
                // these partial columns.
                if ((BJ % 8) != 0)
                {
                    BlocWidth = (BJ / 8) + 1;
                }
                else
                {
                    BlocWidth = BJ / 8;
                }
                if ((BI % 8) != 0)
                {
                    BlocHeight = (BI / 8) + 1;
                }
                else
                {
                    BlocHeight = BI / 8;
                }
                // The result has the frame's exact size; each decoded block is inlaid into it at a
                // multiple of 8.
                BJXDecode = ImageArray.CreateImageType(BJ, BI);
                S = new System.IO.MemoryStream();
                Frame.Position = 8;
                //************************ stream decoding ************************
                for (X = 0; X <= (Convert.ToInt32(Frame.Length) - 9); X++)
                {
                    BtCode = Frame.ReadByte();
                    S.Write(Utilities.Binary(Convert.ToByte(BtCode)), 0, 8);
                }
                // Drops the zero bits added to fill the last byte, so the final code ends exactly
                // at the stream end. Example: 45 code bits padded with 3 zeros into 6 bytes expand
                // to 48, and 48 − 3 = 45 remain.
                BtCode = Convert.ToInt32(S.Length) - Stuffing;
                S.SetLength(BtCode);
                S.Position = 0;
                //**************************** decoding loop *************************
                for (VBloc = 0; VBloc < BlocHeight; VBloc++)
                {
                    for (HBloc = 0; HBloc < BlocWidth; HBloc++)
                    {
                        for (I = 0; I <= 2; I++)
                        {
                            BtCode = 0;
                            // The first three-bit field decides how the list starts: 7 is the end
                            // code and means all 64 coefficients are zero, 1 to 6 is the length of
                            // one coded value, and 0 begins a run of zeros.
                            S.Read(MCode, 0, 3);
                            // Bits are read most significant first: bytes 0, 1, 1 give 0·4 + 1·2 +
                            // 1 = 3.
                            output = (Convert.ToInt32(MCode[0]) << 2) + (Convert.ToInt32(MCode[1]) << 1) + Convert.ToInt32(MCode[2]);
                            //***********************************************
                            if (output == 7)
                            {
                                // Coefficients are kept offset by 63, so 63 stands for zero and
                                // −63..63 fits in a byte; the offset is removed when the block is
                                // rebuilt.
                                MDecode = new byte[64];
                                for (X = 0; X <= 63; X++)
                                {
                                    MDecode[X] = 63;
                                }
                            }
                            else
                            {
                                //*************************** all functions ***************************
                                if (output != 0)
                                {
                                    // A length of n means n more bits, a sign bit and n − 1
                                    // magnitude bits, which HDecode turns into one offset
                                    // coefficient.
                                    MB = new byte[output];
                                    S.Read(MB, 0, output);
                                    MDecode = HDecode(MB);
                                }
                                else
                                {
                                    // After a 000 prefix, a nonzero three-bit count is a run of 1
                                    // to 7 zeros, CodeZero's short form.
                                    S.Read(MCode, 0, 3);
                                    BtCode = (Convert.ToInt32(MCode[0]) << 2) + (Convert.ToInt32(MCode[1]) << 1) + Convert.ToInt32(MCode[2]);
                                    //************************* LI ***************************
                                    if (BtCode != 0)
                                    {
                                        MDecode = new byte[BtCode];
                                        for (X = 0; X < BtCode; X++)
                                        {
                                            MDecode[X] = 63;
                                        }
                                    }
                                    else
                                    {
                                        //****************** T0L ******************
                                        S.Read(MCodeBloc, 0, 6);
                                        // Six bits, most significant first: 0,0,1,0,1,0 give 8 + 2
                                        // = 10 zeros.
                                        BtCode = (Convert.ToInt32(MCodeBloc[0]) << 5) + (Convert.ToInt32(MCodeBloc[1]) << 4) + (Convert.ToInt32(MCodeBloc[2]) << 3) +
                                          (Convert.ToInt32(MCodeBloc[3]) << 2) + (Convert.ToInt32(MCodeBloc[4]) << 1) + Convert.ToInt32(MCodeBloc[5]);
                                        MDecode = new byte[BtCode];
                                        for (X = 0; X < BtCode; X++)
                                        {
                                            MDecode[X] = 63;
                                        }
                                    }
                                    //***********************************************
                                    //*************************** Multiple ?  ****************************

                                }
                                // Reads further codes and appends their entries until the list
                                // holds exactly 64, which happens either when a coded value or run
                                // reaches index 63 or when an end code fills the rest.
                                do
                                {
                                    // Each further code starts with the same three-bit field, with
                                    // the same meanings as the first one.
                                    S.Read(MCode, 0, 3); // Selct next function
                                    output = (Convert.ToInt32(MCode[0]) << 2) + (Convert.ToInt32(MCode[1]) << 1) + Convert.ToInt32(MCode[2]);
                                    if (output != 7)
                                    {
                                        if (output != 0)  // H
                                        {
                                            MB = new byte[output];
                                            S.Read(MB, 0, output);
                                            byte[] MDecode2 = HDecode(MB);
                                            // Append returns a new array, so MDecode is replaced
                                            // by the longer list.
                                            MDecode = Append(ref MDecode, ref MDecode2);
                                        }
                                        else
                                        {
                                            S.Read(MCode, 0, 3);
                                            BtCode = (Convert.ToInt32(MCode[0]) << 2) + (Convert.ToInt32(MCode[1]) << 1) + Convert.ToInt32(MCode[2]);
                                            if (BtCode != 0) // LI
                                            {
                                                // A short zero run grows the array in place and
                                                // fills the new tail with 63.
                                                Array.Resize(ref MDecode, MDecode.Length + BtCode);
                                                for (X = MDecode.Length - BtCode; X < MDecode.Length; X++)
                                                {
                                                    MDecode[X] = 63;
                                                }
                                            }
                                            else
                                            {
                                                // Long zero run, the same six-bit count as at the
                                                // start of the list.
                                                S.Read(MCodeBloc, 0, 6);
                                                BtCode = (Convert.ToInt32(MCodeBloc[0]) << 5) + (Convert.ToInt32(MCodeBloc[1]) << 4) + (Convert.ToInt32(MCodeBloc[2]) << 3) +
                                                  (Convert.ToInt32(MCodeBloc[3]) << 2) + (Convert.ToInt32(MCodeBloc[4]) << 1) + Convert.ToInt32(MCodeBloc[5]);
                                                Array.Resize(ref MDecode, MDecode.Length + BtCode);
                                                for (X = MDecode.Length - BtCode; X < MDecode.Length; X++)
                                                {
                                                    MDecode[X] = 63;
                                                }
                                            }
                                        }
                                    }
                                    else  // eloc
                                    {
                                        // BI is reused as scratch here; its frame height is no
                                        // longer needed because BlocHeight was derived from it.
                                        BI = MDecode.Length - 1;
                                        Array.Resize(ref MDecode, 64);
                                        for (X = BI + 1; X <= (MDecode.Length - 1); X++)
                                        {
                                            MDecode[X] = 63;
                                        }
                                    }
                                } while (MDecode.Length != 64);
                            }
                            //***********************************************
                            //*************************** reconstruct bloc ****************************
                            if (I == 0)
                            {
                                for (X = 0; X <= 7; X++)
                                {
                                    for (J = 0; J <= 7; J++)
                                    {
                                        Quant52.Arint[X, J] = ((Convert.ToInt32(QUANTINT1.Arint[X, J]) * (Convert.ToInt32(MDecode[Convert.ToInt32(QUANTINT0.Arint[X, J])]) - 63)) * 5) / Qualfactor;
                                    }
                                }
                                // Inverse transform: the encoder multiplied by Cos on the left and
                                // its transpose on the right, so here the transpose goes on the
                                // left and CosTab on the right.
                                BlocMatrix.BlocArray Prod = BlocMatrix.DotProd(ref Quant52, ref CosTab);
                                QUANTINTdiv0 = BlocMatrix.DotProd(ref CosTabT, ref Prod);
                            }
                            else if (I == 1)
                            {
                                // Second channel, dequantized with the chroma steps and kept in
                                // QUANTINTdiv1 until all three channels are done.
                                for (X = 0; X <= 7; X++)
                                {
                                    for (J = 0; J <= 7; J++)
                                    {
                                        Quant51.Arint[X, J] = ((Convert.ToInt32(QUANTINT2.Arint[X, J]) * (Convert.ToInt32(MDecode[Convert.ToInt32(QUANTINT0.Arint[X, J])]) - 63)) * 5) / Qualfactor;
                                    }
                                }
                                BlocMatrix.BlocArray Prod = BlocMatrix.DotProd(ref Quant51, ref CosTab);
                                QUANTINTdiv1 = BlocMatrix.DotProd(ref CosTabT, ref Prod);
                            }
                            else
                            {
                                // Third channel, with the same chroma steps as the second.
                                for (X = 0; X <= 7; X++)
                                {
                                    for (J = 0; J <= 7; J++)
                                    {
                                        Quant53.Arint[X, J] = ((Convert.ToInt32(QUANTINT2.Arint[X, J]) * (Convert.ToInt32(MDecode[Convert.ToInt32(QUANTINT0.Arint[X, J])]) - 63)) * 5) / Qualfactor;
                                    }
                                }
                                BlocMatrix.BlocArray Prod = BlocMatrix.DotProd(ref Quant53, ref CosTab);
                                QUANTINTdiv2 = BlocMatrix.DotProd(ref CosTabT, ref Prod);
                            }
                        }
                        //***********************************************
                        ImType = BlocMatrix.ImTypeConvert(ref QUANTINTdiv0, ref QUANTINTdiv1, ref QUANTINTdiv2);
                        ImageArray.Inlay(ref BJXDecode, ref ImType, ref cRetError, HBloc * 8, VBloc * 8);
                    }
                }
                //*********************** Free memory ************************
                ImType = new Imager.ImageType();
                Quant51 = new BlocMatrix.BlocArray();
                Quant52 = new BlocMatrix.BlocArray();
                Quant53 = new BlocMatrix.BlocArray();
                S = null;
                ImType = new Imager.ImageType();
                MB = null;
                MDecode = null;
                return BJXDecode;
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a read outside the arrays or a failing conversion, stops
                // decoding this frame; the code below returns an empty ImageType.
                cRetError.Add(ex.Message);
            }
            ImType = new Imager.ImageType();
            Quant51 = new BlocMatrix.BlocArray();
            Quant52 = new BlocMatrix.BlocArray();
            Quant53 = new BlocMatrix.BlocArray();
            S = null;
            ImType = new Imager.ImageType();
            MB = null;
            MDecode = null;
            return new Imager.ImageType();
        }


        /// <summary>
        /// Builds the eight-byte header for the frame holding blocks Init (inclusive) to Current
        /// (exclusive) of a tile NH blocks wide and C×R pixels in size. BI and BJ here are the
        /// tile's row and column indexes, stored in bytes 7 and 5 and multiplied back by 248 and
        /// 240 in BJXDecode. Every stored value must lie in 0..255, or Convert.ToByte throws
        /// OverflowException.
        /// </summary>
        private static byte[] BJXHeader(int Init, int Current, int NH, int NV, int BI, int BJ, int C, int R, int Stuffing)
        {
            int BIF = 0;
            int BJF = 0;
            int vshift = 0;
            int hShift = 0;
            byte[] MHeader = new byte[8];
            // The first block gives the pixel offset inside the tile: with NH = 30 and Init = 45,
            // hShift = 8·15 = 120 and vshift = 8·1 = 8.
            hShift = 8 * ((Init) % NH);
            vshift = 8 * ((Init) / NH);
            MHeader[0] = Convert.ToByte('H');
            MHeader[3] = Convert.ToByte(hShift);
            MHeader[4] = Convert.ToByte(vshift);
            MHeader[5] = Convert.ToByte(BJ);
            MHeader[6] = Convert.ToByte(Stuffing);
            MHeader[7] = Convert.ToByte(BI);

            // BJF and BIF become the frame's pixel width and height, starting from its block count
            // split into rows and a remainder.
            BJF = 8 * ((Current - Init) % NH);
            BIF = 8 * ((Current - Init) / NH);
            // A block count that is a multiple of NH means whole rows: the frame spans the full
            // tile width C and is 8 pixels high per row, cut at the tile's bottom edge. Example:
            // 60 blocks with NH = 30 give 2 rows, BIF = 16, unless vshift + 16 exceeds R.
            if (((Current - Init) % NH) == 0)
            {
                BJF = C;
                if (vshift + BIF > R)
                {
                    BIF = R - vshift;
                }
            }
            else
            {
                // Otherwise the frame is taken as a single block row: 8 pixels high and 8 per
                // block wide, both clipped at the tile edges so the padding pixels added by
                // GetBJXContainer are left out.
                BIF = 8;
                if (vshift + BIF > R)
                {
                    BIF = R - vshift;
                }
                if (hShift + BJF > C)
                {
                    BJF = C - hShift;
                }
            }
            // Bytes 1 and 2 are filled last, after clipping, because they depend on the offsets
            // computed above.
            MHeader[1] = Convert.ToByte(BJF);
            MHeader[2] = Convert.ToByte(BIF);
            return MHeader;
        }

        /// <summary>
        /// Builds the same bit sequence as CodeBJPUnit for x, written into a new MemoryStream left
        /// positioned at its end.
        /// </summary>
        private static System.IO.MemoryStream CodeBJP(int x)
        {
            int n = 0;
            int comparator = 0;
            byte[] Code = null;
            int Cplus = 0;
            int CalcVar = x >= 0 ? x : -x;
            int[] test = new int[8] { 1, 2, 4, 8, 16, 32, 64, 128 };
            comparator = 0;
            do
            {
                if (CalcVar < test[comparator])
                {
                    n = 1;
                }
                else
                {
                    n = 0;
                }
                comparator++;
            } while (n == 0);
            n = comparator - 1;
            Code = new byte[n + 3];
            Code[0] = Convert.ToByte(n / 4);
            Code[1] = Convert.ToByte((n - 4 * (n / 4)) / 2);
            Code[2] = Convert.ToByte(n % 2);
            if (x > 0)
            {
                Code[3] = Convert.ToByte(1);
            }
            else
            {
                Code[3] = Convert.ToByte(0);
            }
            Cplus = CalcVar - test[n - 1];
            for (comparator = n - 2; comparator >= 0; comparator--)
            {
                Code[(n + 2 - comparator)] = Convert.ToByte(Cplus / test[comparator]);
                Cplus -= Convert.ToInt32(Code[(n + 2 - comparator)] * test[comparator]);
            }
            System.IO.MemoryStream XP = new System.IO.MemoryStream();
            XP.Write(Code, 0, n + 3);
            return XP;
        }

        /// <summary>
        /// Builds the code of a nonzero coefficient x as one byte per bit: three bits for n, the
        /// bit length of |x|; one sign bit, 1 for positive; then the n − 1 bits of |x| below its
        /// leading 1. Example: x = 5 (binary 101) gives n = 3 and bits 011 1 01; x = −2 gives 010 0
        /// 0. |x| must be below 128 for the test table, and x = 0 leaves n = 0, so Code has no room
        /// for Code[3]; CreateCodeTable handles zero separately.
        /// </summary>
        private static byte[] CodeBJPUnit(int x)
        {
            int n = 0;
            int comparator = 0;
            byte[] Code = null;
            int Cplus = 0;
            int CalcVar = x >= 0 ? x : -x;
            int[] test = new int[8] { 1, 2, 4, 8, 16, 32, 64, 128 };
            comparator = 0;
            // Finds the first power of two above |x|; its index becomes n. For |x| = 5, 1, 2 and 4
            // are not above 5 and 8 is, so n = 3.
            do
            {
                if (CalcVar < test[comparator])
                {
                    n = 1;
                }
                else
                {
                    n = 0;
                }
                comparator++;
            } while (n == 0);
            n = comparator - 1;
            Code = new byte[n + 3];
            // The three-bit length field, most significant bit first. For |x| up to 63, n is at
            // most 6, which leaves the value 7 free for the end code.
            Code[0] = Convert.ToByte(n / 4);
            Code[1] = Convert.ToByte((n - 4 * (n / 4)) / 2);
            Code[2] = Convert.ToByte(n % 2);
            if (x > 0)
            {
                Code[3] = Convert.ToByte(1);
            }
            else
            {
                Code[3] = Convert.ToByte(0);
            }
            // The leading 1 of |x| is implied by n, so only the remainder is written: for 5, the
            // remainder 5 − 4 = 1 is written over two bits as 01.
            Cplus = CalcVar - test[n - 1];
            for (comparator = n - 2; comparator >= 0; comparator--)
            {
                // Each step writes one bit of the remainder, highest first, and subtracts it
                // before the next.
                Code[(n + 2 - comparator)] = Convert.ToByte(Cplus / test[comparator]);
                Cplus -= Convert.ToInt32(Code[(n + 2 - comparator)] * test[comparator]);
            }
            return Code;
        }

        /// <summary>
        /// Encodes a run of x zero coefficients. Runs below 8 become 000 followed by x in three
        /// bits; longer runs become six zero bits followed by x in six bits, so x must stay below
        /// 64. Examples: 5 gives 000101 and 10 gives 000000001010. BJXDecode tells the two forms
        /// apart by whether the three bits after 000 are zero.
        /// </summary>
        private static System.IO.MemoryStream CodeZero(int x)
        {
            byte[] Mag = null;
            int comparator = 0;
            if (x < 8)
            {
                Mag = new byte[3];
                for (comparator = 0; comparator <= 2; comparator++)
                {
                    // Bit 2 − comparator of x, so the most significant bit comes first.
                    Mag[comparator] = Convert.ToByte((x / Convert.ToInt32(Math.Pow(2, 2 - comparator))) % 2);
                }
                byte[] _R0 = new byte[3];
                Mag = Append(ref _R0, ref Mag);
            }
            else
            {
                Mag = new byte[6];
                for (comparator = 0; comparator <= 5; comparator++)
                {
                    Mag[comparator] = Convert.ToByte((x / Convert.ToInt32(Math.Pow(2, 5 - comparator))) % 2);
                }
                byte[] _R0 = new byte[6]; // set
                // The six-bit count is placed after six zero bits, the prefix that selects the
                // long form.
                Mag = Append(ref _R0, ref Mag);
            }
            System.IO.MemoryStream MExit = new System.IO.MemoryStream();
            MExit.Write(Mag, 0, Mag.Length);
            return MExit;
        }

        /// <summary>
        /// Loads a whole container file into memory and fills ImgLocl with the picture, ImgMask
        /// with the mask image when the file has mask frames, and Cpn with XML found after the
        /// frames; FileContent tells which of these were found. Errors, including exceptions, go to
        /// cRetError, and an empty container leaves ImgLocl as an empty ImageType.
        /// </summary>
        public static void OpenBJX(ref ImageType ImgLocl, ref ImageType ImgMask, ref System.Xml.XmlDocument Cpn, string Path, ref Imager.FileContent FileContent, ref System.Collections.Generic.List<string> cRetError)
        {
            try
            {
                
                int X = 0;
                int frames = 0;
                int MaskFrames = 0;
                int MdD = 0;
                int MdR = 0;
                int CloseCode = 0;
                bool MultiplesFrames = false;
                System.IO.MemoryStream MStreamSrc = new System.IO.MemoryStream();
                // The file is copied into memory and closed at once, so the rest of the method
                // works on MStreamSrc alone.
                System.IO.FileStream Fs = new System.IO.FileStream(Path, System.IO.FileMode.Open, System.IO.FileAccess.Read); //open the file
                Fs.CopyTo(MStreamSrc); // Read the file
                Fs.Close(); //and close
                Fs.Dispose();
                MStreamSrc.Position = 0;
                byte[] MBuffer = new Byte[16];
                // Sixteen-byte container header; bytes 8 to 15 hold four 16-bit little-endian
                // values: canvas width, canvas height, number of image frames and number of mask
                // frames. Example: bytes 12 and 13 equal to 6 and 1 give 6 + 256 = 262 frames.
                MStreamSrc.Read(MBuffer, 0, 16);
                frames = Convert.ToInt32(MBuffer[12]) + (Convert.ToInt32(MBuffer[13]) * 256);
                MaskFrames = Convert.ToInt32(MBuffer[14]) + (Convert.ToInt32(MBuffer[15]) * 256);
                MdD = Convert.ToInt32(MBuffer[8]) + (Convert.ToInt32(MBuffer[9]) * 256);
                MdR = Convert.ToInt32(MBuffer[10]) + (Convert.ToInt32(MBuffer[11]) * 256);
                //******************************  read static ************************
                if (frames == 0)
                {
                    cRetError.Add("Empty APC Container");
                    ImgLocl = new ImageType();
                    return;
                }
                // The canvas is created once at full size; every decoded frame is inlaid into it
                // at the offsets from its header.
                ImgLocl = ImageArray.CreateImageType(MdD, MdR);
                MemoryStream MFrame = new MemoryStream();
                Imager.ImageType eimage = default(Imager.ImageType);
                int hOffset = 0;
                int vOffset = 0;
                // Frames are numbered from 1. BJXDecode sets hOffset and vOffset for each frame
                // before Inlay uses them.
                for (X = 1; X <= frames; X++)
                {
                    MFrame = Container.GetFrame(ref MStreamSrc, X, ref cRetError);
                    eimage = BJXDecode(ref MFrame, ref cRetError, ref hOffset, ref vOffset);
                    ImageArray.Inlay(ref ImgLocl, ref eimage, ref cRetError, hOffset, vOffset);
                }
                // The test reads MStreamSrc.Position as the frame reads left it; any bytes after
                // that point are taken as the XML part.
                if (MaskFrames == 0)
                {
                    ImgMask = new ImageType();
                    if (Convert.ToInt32(MStreamSrc.Position) < MStreamSrc.Length)
                    {
                        MultiplesFrames = true;
                    }
                }
                else
                {
                    // CloseCode marks where the image frames end and is passed to GetMaskFrame to
                    // locate the mask data.
                    CloseCode = Convert.ToInt32(MStreamSrc.Position);
                    ImgMask = ImageArray.CreateImageType(MdD, MdR);
                    hOffset = 0;
                    vOffset = 0;
                    for (X = 1; X <= MaskFrames; X++)
                    {
                        MFrame = Container.GetMaskFrame(ref MStreamSrc, X, CloseCode, ref cRetError);
                        // Mask frames are decoded by Apx.APXDecode, not by BJXDecode.
                        eimage = Apx.APXDecode(ref MFrame, ref cRetError, ref hOffset, ref vOffset);
                        ImageArray.Inlay(ref ImgMask, ref eimage, ref cRetError, hOffset, vOffset);
                    }
                    MFrame = null;
                    eimage.imStream = null;
                    CloseCode = Convert.ToInt32(MStreamSrc.Position);
                    if (CloseCode < MStreamSrc.Length)
                    {
                        MultiplesFrames = true;
                    }
                }
                //**************************  xml  and other feature ****************************
                if (MultiplesFrames == true)
                {
                    byte[] MBt;
                    string MTemp = "";
                    // Reads all remaining bytes; each becomes the char with the same code, so the
                    // text is not decoded as UTF-8.
                    MBt = new byte[(Convert.ToInt32(MStreamSrc.Length) - Convert.ToInt32(MStreamSrc.Position))];
                    MStreamSrc.Read(MBt, 0, MBt.Length);
                    for (X = 0; X < MBt.Length; X++)
                    {
                        MTemp = MTemp + Convert.ToChar(MBt[X]);
                    }
                    Cpn = new XmlDocument();
                    // With XmlResolver set to null, LoadXml does not fetch external resources the
                    // text refers to.
                    Cpn.XmlResolver = null;
                    Cpn.LoadXml(MTemp);
                }
                //**********************setting output***************
                if ((MultiplesFrames == true) & (MaskFrames > 0))
                {
                    FileContent = Imager.FileContent.ActiveImageMaskCpn;
                }
                else if ((MultiplesFrames == true) & (MaskFrames == 0))
                {
                    FileContent = Imager.FileContent.ActiveImageCpn;
                }
                else if ((MultiplesFrames == false) & (MaskFrames > 0))
                {
                    FileContent = Imager.FileContent.ActiveImageMask;
                }
                else
                {
                    FileContent = Imager.FileContent.StaticImage;
                }
            }
            catch (System.Exception ex)
            {
                cRetError.Add(ex.Message);
            }
        }

        /// <summary>
        /// Reverses CodeBJPUnit after its length field: Mag[0] is the sign, 1 for positive, and the
        /// other bits are the magnitude below the implied leading 1. It returns a one-byte array
        /// holding the value plus 63. Example: Mag = 1,0,1 gives M = 1, then 1·(1 + 2²) = 5 and
        /// byte 68; Mag = 0,0 gives −(0 + 2) = −2 and byte 61.
        /// </summary>
        private static byte[] HDecode(byte[] Mag)
        {
            int Cplus = 0;
            int M = 0;
            byte[] MExit = null;
            int comparator = 0;
            MExit = new byte[1];
            Cplus = Mag[0];
            if (Cplus == 1)
            {
                Cplus = 1;
            }
            else
            {
                Cplus = -1;
            }
            M = 0;
            // Reads the bits after the sign as a binary number, most significant first.
            for (comparator = 0; comparator <= Mag.Length - 2; comparator++)
            {
                M = M + (Convert.ToInt32(Mag[1 + comparator]) * Convert.ToInt32(Math.Pow(2, Mag.Length - 2 - comparator)));
            }
            // Adds back the implied leading 1 at weight 2^(length − 1), then applies the sign.
            M = Cplus * (M + Convert.ToInt32(Math.Pow(2, Mag.Length - 1)));
            MExit[0] = Convert.ToByte(M + 63);
            return MExit;
        }

        /// <summary>
        /// Returns a new array with A followed by B; neither input is changed. Example: 0,0,0 and
        /// 1,0,1 give 0,0,0,1,0,1.
        /// </summary>
        private static byte[] Append(ref byte[] A, ref byte[] B)
        {
            System.IO.MemoryStream MS = new System.IO.MemoryStream();
            MS.Write(A, 0, A.Length);
            System.IO.MemoryStream MSbis = new System.IO.MemoryStream();
            MSbis.Write(B, 0, B.Length);
            MSbis.WriteTo(MS);
            MSbis.Close();
            MSbis.Dispose();
            byte[] MyResult = MS.ToArray();
            MS = null;
            return MyResult;
        }


        /// <summary>
        /// Packs a bit stream held as one byte per bit, after one placeholder first byte, into real
        /// bytes. It appends zero bytes so the bit count becomes a multiple of 8, returns their
        /// count through Stuffing, and from Position 1 turns each group of eight into one byte with
        /// Apx.RevBin. Example: length 46 holds 45 bits; 3 zeros are added, Stuffing = 3, and 6
        /// bytes come out. The padding is written into A itself, so the caller's stream grows.
        /// </summary>
        private static System.IO.MemoryStream ByteConversion(ref System.IO.MemoryStream A, ref int Stuffing)
        {
            Stuffing = -1;
            int i;
            byte[] Add;
            byte[] r = new byte[8];
            System.IO.MemoryStream Imf = new System.IO.MemoryStream();
            int compare = 0;
            compare = (Convert.ToInt32(A.Length - 1)) % 8;
            if (compare == 0)
            {
                Stuffing = 0;
            }
            else if ((compare > 0) & (compare < 8))
            {
                Stuffing = 8 - Convert.ToInt32(A.Length - 1) % 8;
                Add = new byte[Stuffing];
                A.Position = A.Length;
                A.Write(Add, 0, Stuffing);

            }
            else
            {
                Stuffing = -1;
                return null;
            }
            // Position 1 skips the placeholder byte that GetBJXContainer writes at the start of
            // every frame buffer.
            A.Position = 1;
            // With Length = 1 + 8k, i runs 0, 8, … 8k − 8, one pass per output byte.
            for (i = 0; i <= (Convert.ToInt32(A.Length) - 9); i = i + 8)
            {
                A.Read(r, 0, 8);
                Imf.WriteByte(Apx.RevBin(r));
            }
            return Imf;
        }

        /// <summary>
        /// Compresses image G into a new container stream and returns it, or adds the exception
        /// message to cRetImager and returns null. ImFileSize bounds each frame: its bit count
        /// stays under (ImFileSize − file name length − 6)·8. StuffingColor fills the pixels added
        /// to reach whole 8×8 blocks, and ImQuality scales the quantization steps by 5/ImQuality,
        /// so values above 5 give finer steps and larger output.
        /// </summary>
        public static System.IO.MemoryStream GetBJXContainer(ref ImageType G, string Path, int ImFileSize, long StuffingColor,
            ref System.Collections.Generic.List<string> cRetImager, int ImQuality = 5)
        // size * factor
        {
            Imager.ImageType Rscr = default(Imager.ImageType); // color array 
            Imager.ImageType Rscr1 = default(Imager.ImageType); // color array 
            Imager.ImageType Rscr2 = default(Imager.ImageType); // color array 
            int NI = 0;
            int NJ = 0;
            int K = 0;
            int L = 0;
            int M = 0;
            int N = 0;
            int P = 0;
            BlocMatrix.BlocArray TableMat1 = default(BlocMatrix.BlocArray); TableMat1.Arint = new double[8, 8]; // bloc array for input 
            BlocMatrix.BlocArray TableMat2 = default(BlocMatrix.BlocArray); TableMat2.Arint = new double[8, 8]; // bloc array for input 
            BlocMatrix.BlocArray TableMat3 = default(BlocMatrix.BlocArray); TableMat3.Arint = new double[8, 8]; // bloc array for input 

            BlocMatrix.BlocArray QUANTdiv0 = default(BlocMatrix.BlocArray); QUANTdiv0.Arint = new double[8, 8]; // bloc array for input 
            BlocMatrix.BlocArray QUANTdiv1 = default(BlocMatrix.BlocArray); QUANTdiv1.Arint = new double[8, 8]; // bloc array for input 
            BlocMatrix.BlocArray QUANTdiv2 = default(BlocMatrix.BlocArray); QUANTdiv2.Arint = new double[8, 8]; // bloc array for input 

            string ORDER = null;
            string ORDER1 = null;
            string ORDER2 = null;
            string ORDER3 = null;
            string ORDER4 = null;
            string ORDER5 = null;
            string ORDER6 = null;
            string ORDER7 = null;
            BlocMatrix.BlocArray TABL0 = default(BlocMatrix.BlocArray); // Bloc Array for order of quant
            TABL0.Arint = new double[8, 8]; // arrays of quant outputs
            BlocMatrix.BlocArray QUANTINT0 = default(BlocMatrix.BlocArray); // Bloc Array for order of quant
            QUANTINT0.Arint = new double[8, 8]; // arrays of quant outputs
            BlocMatrix.BlocArray QUANTINT1 = default(BlocMatrix.BlocArray); // Bloc Array for order of quant
            QUANTINT1.Arint = new double[8, 8]; // arrays of quant outputs
            BlocMatrix.BlocArray QUANTINT2 = default(BlocMatrix.BlocArray); // Bloc Array for order of quant
            QUANTINT2.Arint = new double[8, 8]; // arrays of quant outputs
            int[] YCoefficients = new int[64]; // matrix array 
            int[] CbCoefficients = new int[64]; // matrix array 
            int[] CrCoefficients = new int[64]; // matrix array 
            System.IO.MemoryStream B1 = null;
            System.IO.MemoryStream B2 = null;
            System.IO.MemoryStream B3 = null;
            System.IO.MemoryStream B4 = null;
            // BEnd holds the end code 111. It is shared by every list that needs only an end
            // marker and is copied after the last coded value of lists that stop before index 63.
            System.IO.MemoryStream BEnd = new System.IO.MemoryStream();
            byte[] End = new byte[] { 1, 1, 1 }; // code stream for empty MCU
            ((System.IO.Stream)BEnd).Write(End, 0, 3);
            BlocMatrix.BlocArray Cos = BlocMatrix.DCTMatrix();
            BlocMatrix.BlocArray Cos2 = BlocMatrix.TArray(ref Cos);
            System.IO.MemoryStream BExit = null;
            System.IO.MemoryStream BExit2 = null;
            long PosRec = 0;
            int JT = 0;
            System.IO.MemoryStream[,] MFrames = null;
            int PosRecSw = 0;
            int RI = 0;
            int RJ = 0;
            int RIuu = 0;
            bool Slice = false;
            bool Slice11 = false;
            bool SliceTI = false;
            bool SliceT = false;
            int HHgl = 0;
            BlocMatrix.BlocArray ImageDCT = default(BlocMatrix.BlocArray); // color array 
            ImageDCT.Arint = new double[8, 8];
            System.IO.MemoryStream MexitTurnOver = new System.IO.MemoryStream();
            string RName = null;
            byte[] Abyte = new byte[4];
            System.IO.MemoryStream BC = new System.IO.MemoryStream();
            int[,] ReferenceTab = new int[127, 2];
            // Lookup from CreateCodeTable, indexed by coefficient + 63; CodeBJP reads codes from
            // it instead of rebuilding them for each coefficient.
            ReferenceTab = CreateCodeTable(); // Create a Huffman Table
            int X = 0;
            int Y = 0;
            int Imcc = 0;
            int PadNum = 0;
            int LoopCount = 0;
            int outloops = 0;
            int Xoff = 0;
            int Yoff = 0;
            try
            {
                // Only the name's length is used, to reduce the frame size limit below.
                RName = new System.IO.FileInfo(Path).Name; // informations
                //*************************** image to diaporama **********************
                X = G.imWidth;
                Y = G.imHeight;
                int MFX = 0;
                int MFY = 0;
                // MFX counts tile rows of 248 pixels and MFY tile columns of 240 pixels, both
                // rounded up: a 500×300 image gives 3 columns and 2 rows, six tiles in all. These
                // sizes keep every width, height and offset that BJXHeader stores below 256.
                if ((Y % 248) == 0)
                {
                    MFX = Y / 248;
                }
                else
                {
                    MFX = (Y / 248) + 1;
                }
                if ((X % 240) == 0)
                {
                    MFY = X / 240;
                }
                else
                {
                    MFY = (X / 240) + 1;
                }
                // The container is created for the whole image before any frame is appended to it.
                BC = Container.CreateContainer(X, Y, Imager.ModeEnum.Photo);
                for (int ImNumber = 0; ImNumber < MFX; ImNumber++)
                {
                    for (int ImLocal = 0; ImLocal < MFY; ImLocal++)
                    {
                        bool Fill = false;
                        Rscr2 = ImageArray.Extract(ref G, ref cRetImager, ImLocal * 240, 240, ImNumber * 248, 248);// Source , width , height
                        // X and Y now hold this tile's size, which can be under 240×248 at the
                        // right and bottom edges; from here on they refer to the tile, not to G.
                        X = Rscr2.imWidth;
                        Y = Rscr2.imHeight;
                        // Xoff and Yoff are the tile's block counts, rounded up; any remainder
                        // sets Fill. Example: a 20-pixel-wide tile gives Xoff = 3 and NI = 24.
                        if ((X % 8) == 0)
                        {
                            Xoff = X / 8;
                        }
                        else
                        {
                            Xoff = (X / 8) + 1;
                            Fill = true;
                        }
                        if ((Y % 8) == 0)
                        {
                            Yoff = Y / 8;
                        }
                        else
                        {
                            Yoff = (Y / 8) + 1;
                            Fill = true;
                        }
                        NI = 8 * Xoff;
                        NJ = 8 * Yoff;
                        Rscr = ImageArray.CreateImageType(NI, NJ);
                        int[,] TabO;
                        byte[] gT;
                        // With padding, a buffer of NI×NJ pixels is filled row by row with the
                        // stuffing color at full alpha, four bytes per pixel, and the tile is
                        // inlaid at its top-left corner, so the added columns and rows keep that
                        // color.
                        if (Fill)
                        {
                            byte[] MFill = new byte[NI << 2];
                            for (K = 0; K < (NI << 2); K += 4)
                            {
                                MFill[K] = Utilities.ConvertRGB(StuffingColor).PixRGB[0]; // B
                                MFill[K + 1] = Utilities.ConvertRGB(StuffingColor).PixRGB[1]; // G
                                MFill[K + 2] = Utilities.ConvertRGB(StuffingColor).PixRGB[2]; // r
                                MFill[K + 3] = Byte.MaxValue;
                            }
                            for (K = 0; K < NJ; K++)
                            {
                                ((System.IO.Stream)Rscr.imStream).Write(MFill, 0, NI << 2);
                            }
                            ImageArray.Inlay(ref Rscr, ref Rscr2, ref cRetImager, 0, 0);
                        }
                        else
                        {
                            // Without padding the tile image is used as it is.
                            Rscr = Rscr2;
                        }
                        // 63 + number < 127 MCU/2 = number (to compute the choice of header code)
                        //****************************** Quant Order ********************************
                        ORDER = "0 1 5 6 14 15 27 28";
                        ORDER1 = "2 4 7 13 16 26 29 42";
                        ORDER2 = "3 8 12 17 25 30 41 43";
                        ORDER3 = "9 11 18 24 31 40 44 53";
                        ORDER4 = "10 19 23 32 39 45 52 54";
                        ORDER5 = "20 22 33 38 46 51 55 60";
                        ORDER6 = "21 34 37 47 50 56 59 61";
                        ORDER7 = "35 36 48 49 57 58 62 63";
                        // TabO is the integer form of the scan order, giving the coefficient-list
                        // position of each matrix cell; it must match QUANTINT0 in BJXDecode.
                        TABL0 = BlocMatrix.InputArray(ORDER, ORDER1, ORDER2, ORDER3, ORDER4, ORDER5, ORDER6, ORDER7); // bloc matrix 
                        TabO = new int[8, 8]; // bloc order 
                        for (K = 0; K <= 7; K++)
                        {
                            for (L = 0; L <= 7; L++)
                            {
                                TabO[K, L] = Convert.ToInt32(TABL0.Arint[K, L]);
                            }
                        }
                        // ******************** lumin
                        ORDER = "16 11 10 16 24 40 51 61";
                        ORDER1 = "12 12 14 19 26 58 60 55";
                        ORDER2 = "14 13 16 24 40 57 69 56";
                        ORDER3 = "14 17 22 29 51 87 80 62";
                        ORDER4 = "18 22 37 56 68 109 103 77";
                        ORDER5 = "24 35 55 64 81 104 113 92";
                        ORDER6 = "49 64 78 87 103 121 120 101";
                        ORDER7 = "72 92 95 98 112 100 103 99";
                        QUANTINT0 = BlocMatrix.InputArray(ORDER, ORDER1, ORDER2, ORDER3, ORDER4, ORDER5, ORDER6, ORDER7); // lumin
                        //********************** cb cr********************
                        ORDER = "17 18 24 47 99 99 99 99";
                        ORDER1 = "18 21 26 66 99 99 99 99";
                        ORDER2 = "24 26 56 99 99 99 99 99";
                        ORDER3 = "47 66 99 99 99 99 99 99";
                        ORDER4 = "99 99 99 99 99 99 99 99";
                        ORDER5 = "99 99 99 99 99 99 99 99";
                        ORDER6 = "99 99 99 99 99 99 99 99";
                        ORDER7 = "99 99 99 99 99 99 99 99";
                        QUANTINT1 = BlocMatrix.InputArray(ORDER, ORDER1, ORDER2, ORDER3, ORDER4, ORDER5, ORDER6, ORDER7); // cb cr
                        // Quality factor
                        if (ImQuality != 5)
                        {
                            for (K = 0; K <= 7; K++)
                            {
                                for (L = 0; L <= 7; L++)
                                {
                                    QUANTINT0.Arint[K, L] = QUANTINT0.Arint[K, L] * 5 / ImQuality;
                                    QUANTINT1.Arint[K, L] = QUANTINT1.Arint[K, L] * 5 / ImQuality;
                                }
                            }
                        }
                        // MFrames holds the finished bit stream of each block, indexed by column
                        // then row.
                        MFrames = new System.IO.MemoryStream[Xoff, Yoff]; // image levels 
                        gT = new byte[4];
                        //********************* image to array*********************
                        for (M = 0; M < Yoff; M++)
                        {
                            for (N = 0; N < Xoff; N++)
                            {
                                B2 = new System.IO.MemoryStream();
                                B3 = new System.IO.MemoryStream();
                                B4 = new System.IO.MemoryStream();
                                bool Flag = true;
                                // Flag is set to true before SelectBloc, which may change it; the
                                // two branches below code the block differently depending on its
                                // value.
                                Rscr1 = ImageArray.SelectBloc(ref Rscr, ref Flag, ref cRetImager, N * 8, M * 8); // Get an Image BLOC of 8*8 starting at specified offsets
                                // When Flag stays true the block is coded from its first pixel
                                // alone, with no transform: each channel value is halved, rounded
                                // and clamped to ±63, then sent as one coefficient followed by the
                                // end code, or as the end code alone when it is 0.
                                if ((Flag == true))
                                {
                                    PadNum += 1;
                                    ((System.IO.Stream)Rscr1.imStream).Position = 0;
                                    ((System.IO.Stream)Rscr1.imStream).Read(gT, 0, 4);
                                    // Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and
                                    // 3.5 becomes 4.
                                    YCoefficients[0] = Convert.ToInt32((0.299 * gT[2] + 0.587 * gT[1] + 0.114 * gT[0] - 128) / 2); // Lum
                                    CbCoefficients[0] = Convert.ToInt32((0.5 * gT[2] - 0.4187 * gT[1] - 0.0813 * gT[0]) / 2); // cb
                                    CrCoefficients[0] = Convert.ToInt32((-0.1687 * gT[2] - 0.3313 * gT[1] + 0.5 * gT[0]) / 2); // cr
                                    if (YCoefficients[0] > 63)
                                    {
                                        YCoefficients[0] = 63;
                                    }
                                    else if (YCoefficients[0] < -63)
                                    {
                                        YCoefficients[0] = -63;
                                    }
                                    // A nonzero value is coded through the table and then closed
                                    // with the end code so the decoder fills the other 63 entries
                                    // with zeros.
                                    if (YCoefficients[0] != 0)
                                    {
                                        B2 = CodeBJP(YCoefficients[0], ref ReferenceTab);
                                        BEnd.WriteTo(B2);
                                    }
                                    else
                                    {
                                        B2 = BEnd;
                                    }
                                    if (CbCoefficients[0] > 63)
                                    {
                                        CbCoefficients[0] = 63;
                                    }
                                    else if (CbCoefficients[0] < -63)
                                    {
                                        CbCoefficients[0] = -63;
                                    }

                                    if (CbCoefficients[0] != 0)
                                    {
                                        B3 = CodeBJP(CbCoefficients[0], ref ReferenceTab);
                                        BEnd.WriteTo(B3);
                                    }
                                    else
                                    {
                                        B3 = BEnd;
                                    }
                                    if (CrCoefficients[0] > 63)
                                    {
                                        CrCoefficients[0] = 63;
                                    }
                                    else if (CrCoefficients[0] < -63)
                                    {
                                        CrCoefficients[0] = -63;
                                    }
                                    if (CrCoefficients[0] != 0)
                                    {
                                        B4 = CodeBJP(CrCoefficients[0], ref ReferenceTab);
                                        BEnd.WriteTo(B4);
                                    }
                                    else
                                    {
                                        B4 = BEnd;
                                    }
                                }
                                else
                                {
                                    // Reads the block's 64 pixels, four bytes each, row by row:
                                    // byte offset P gives column (P % 32)/4 and row P/32, so P =
                                    // 36 is row 1, column 1. Bytes 0, 1 and 2 are weighted as
                                    // blue, green and red, the order used by the fill above, and
                                    // luminance is shifted by −128 to center it on zero.
                                    for (P = 0; P <= 255; P += 4)
                                    {
                                        ((System.IO.Stream)Rscr1.imStream).Position = P;
                                        ((System.IO.Stream)Rscr1.imStream).Read(Abyte, 0, 4);
                                        K = (P % 32) / 4;
                                        L = (P / 32);
                                        // segmentation 
                                        TableMat1.Arint[L, K] = 0.299 * Abyte[2] + 0.587 * Abyte[1] + 0.114 * Abyte[0] - 128; // luminance  
                                        TableMat2.Arint[L, K] = 0.5 * Abyte[2] - 0.4187 * Abyte[1] - 0.0813 * Abyte[0]; // cb
                                        TableMat3.Arint[L, K] = -0.1687 * Abyte[2] - 0.3313 * Abyte[1] + 0.5 * Abyte[0]; // cr
                                    }
                                    //******************* DCT2
                                    BlocMatrix.BlocArray DctY = BlocMatrix.DotProd(ref Cos, ref TableMat1);
                                    BlocMatrix.BlocArray DctCb = BlocMatrix.DotProd(ref Cos, ref TableMat2);
                                    BlocMatrix.BlocArray DctCr = BlocMatrix.DotProd(ref Cos, ref TableMat3);
                                    QUANTdiv0 = BlocMatrix.DotProd(ref DctY, ref Cos2);
                                    QUANTdiv1 = BlocMatrix.DotProd(ref DctCb, ref Cos2);
                                    QUANTdiv2 = BlocMatrix.DotProd(ref DctCr, ref Cos2);
                                    // *************** quantification
                                    for (K = 0; K <= 7; K++)
                                    {
                                        for (L = 0; L <= 7; L++)
                                        {
                                            YCoefficients[TabO[K, L]] = Convert.ToInt32(QUANTdiv0.Arint[K, L] / QUANTINT0.Arint[K, L]); // Y 
                                            if (YCoefficients[TabO[K, L]] > 63)
                                            {
                                                YCoefficients[TabO[K, L]] = 63;
                                            }
                                            else if (YCoefficients[TabO[K, L]] < -63)
                                            {
                                                YCoefficients[TabO[K, L]] = -63;
                                            }
                                            CbCoefficients[TabO[K, L]] = Convert.ToInt32(QUANTdiv1.Arint[K, L] / QUANTINT1.Arint[K, L]); // cb
                                            if (CbCoefficients[TabO[K, L]] > 63)
                                            {
                                                CbCoefficients[TabO[K, L]] = 63;
                                            }
                                            else if (CbCoefficients[TabO[K, L]] < -63)
                                            {
                                                CbCoefficients[TabO[K, L]] = -63;
                                            }
                                            CrCoefficients[TabO[K, L]] = Convert.ToInt32(QUANTdiv2.Arint[K, L] / QUANTINT1.Arint[K, L]); // cr
                                            if (CrCoefficients[TabO[K, L]] > 63)
                                            {
                                                CrCoefficients[TabO[K, L]] = 63;
                                            }
                                            else if (CrCoefficients[TabO[K, L]] < -63)
                                            {
                                                CrCoefficients[TabO[K, L]] = -63;
                                            }
                                        }
                                    }
                                    //******************** lum
                                    Slice = true;

                                    for (K = 0; K <= 63; K++)
                                    {
                                        if (YCoefficients[K] != 0)
                                        {
                                            Slice = false;
                                            break;
                                        }
                                    }
                                    if (Slice == true)
                                    {
                                        B2 = BEnd; // empty MCU
                                    }
                                    else
                                    {
                                        // The list is coded backwards from its last nonzero entry,
                                        // and each new code is written in front of the stream
                                        // built so far (B1 gets the new code, then B2 is copied
                                        // after it), so the finished stream reads from index 0
                                        // upward. When the last nonzero entry is before 63 the end
                                        // code goes after it; when entry 63 is nonzero no end code
                                        // is needed, because the decoder stops at 64 entries.
                                        if (YCoefficients[63] == 0)
                                        {
                                            if (YCoefficients[62] != 0)
                                            {
                                                K = 62; // last non-zero index
                                                B2 = CodeBJP(YCoefficients[K], ref ReferenceTab);
                                                BEnd.WriteTo(B2);
                                            }
                                            else
                                            {
                                                // Scans down from 63 to the last nonzero entry; the
                                                // list has one, since the all-zero case was handled
                                                // above.
                                                K = 64;
                                                do
                                                {
                                                    K += -1;
                                                } while (YCoefficients[K] == 0); // last non-zero index
                                                B2 = CodeBJP(YCoefficients[K], ref ReferenceTab);
                                                BEnd.WriteTo(B2);
                                            }
                                        }
                                        else // last value is non-zero index
                                        {
                                            // B2 is still the empty stream created for this block,
                                            // so copying it adds nothing and B2 becomes just the
                                            // code for entry 63.
                                            K = 63;
                                            B1 = CodeBJP(YCoefficients[K], ref ReferenceTab);
                                            B2.WriteTo(B1);
                                            B2 = B1;
                                        }
                                        // Walks down to the next nonzero entry, counting skipped
                                        // zeros in outloops, with three outcomes: the entry just
                                        // below is nonzero and coded directly; the walk reached
                                        // index 0 through zeros, coded as a run of outloops + 1
                                        // covering index 0; or a nonzero entry after outloops
                                        // zeros, coded as that run then the value. Example: 5, 0,
                                        // 0, −2 then zeros gives codes for 5, a run of 2, −2 and
                                        // 111.
                                        while (K != 0)
                                        {
                                            outloops = -1;
                                            do
                                            {
                                                K += -1; // decreasing order = reverse order
                                                outloops += 1;
                                            } while (YCoefficients[K] == 0 && K > 0);
                                            if (outloops == 0 && YCoefficients[K] != 0)
                                            {
                                                B1 = CodeBJP(YCoefficients[K], ref ReferenceTab);
                                                B2.WriteTo(B1);
                                                B2 = B1;
                                            }
                                            else if (YCoefficients[K] == 0)
                                            {
                                                // The walk stopped at index 0 on a zero, so the run
                                                // covers every entry from 0 up to the previous coded
                                                // one.
                                                B1 = CodeZero(outloops + 1);
                                                B2.WriteTo(B1);
                                                B2 = B1;
                                            }
                                            else
                                            {
                                                // The run is prepended first and the value in front
                                                // of it, so the value comes before the run in the
                                                // final stream.
                                                B1 = CodeZero(outloops);
                                                B2.WriteTo(B1);
                                                B2 = B1;
                                                B1 = CodeBJP(YCoefficients[K], ref ReferenceTab);
                                                B2.WriteTo(B1);
                                                B2 = B1;
                                            }
                                        }

                                    } // END lum
                                    //******************** cb
                                    Slice = true;
                                    for (K = 0; K <= 63; K++)
                                    {
                                        if (CbCoefficients[K] != 0)
                                        {
                                            Slice = false;
                                            break;
                                        }
                                    }
                                    if (Slice == true)
                                    {
                                        B3 = BEnd; // empty MCU
                                    }
                                    else
                                    {
                                        if (CbCoefficients[63] == 0)
                                        {
                                            if (CbCoefficients[62] != 0)
                                            {
                                                K = 62;
                                                B3 = CodeBJP(CbCoefficients[K], ref ReferenceTab);
                                                BEnd.WriteTo(B3);
                                            }
                                            else
                                            {
                                                K = 64;
                                                do
                                                {
                                                    K += -1;
                                                } while (CbCoefficients[K] == 0); // last non-zero index
                                                B3 = CodeBJP(CbCoefficients[K], ref ReferenceTab);
                                                BEnd.WriteTo(B3);
                                            }
                                        }
                                        else
                                        {
                                            K = 63;
                                            B1 = CodeBJP(CbCoefficients[K], ref ReferenceTab);
                                            B3.WriteTo(B1);
                                            B3 = B1;
                                        }
                                        while (K != 0)
                                        {
                                            outloops = -1;
                                            do
                                            {
                                                K += -1;
                                                outloops += 1;
                                            } while (CbCoefficients[K] == 0 && K > 0);
                                            if (outloops == 0 && CbCoefficients[K] != 0)
                                            {
                                                B1 = CodeBJP(CbCoefficients[K], ref ReferenceTab);
                                                B3.WriteTo(B1);
                                                B3 = B1;
                                            }
                                            else if (CbCoefficients[K] == 0)
                                            {
                                                B1 = CodeZero(outloops + 1);
                                                B3.WriteTo(B1);
                                                B3 = B1;
                                            }
                                            else
                                            {
                                                B1 = CodeZero(outloops);
                                                B3.WriteTo(B1);
                                                B3 = B1;
                                                B1 = CodeBJP(CbCoefficients[K], ref ReferenceTab);
                                                B3.WriteTo(B1);
                                                B3 = B1;
                                            }
                                        }
                                    } // END cb
                                    //******************** cr
                                    Slice = true;
                                    for (K = 0; K <= 63; K++)
                                    {
                                        if (CrCoefficients[K] != 0)
                                        {
                                            Slice = false;
                                            break;
                                        }
                                    }
                                    if (Slice == true)
                                    {
                                        B4 = BEnd; // empty MCU
                                    }
                                    else
                                    {
                                        if (CrCoefficients[63] == 0)
                                        {
                                            if (CrCoefficients[62] != 0)
                                            {
                                                K = 62;
                                                B4 = CodeBJP(CrCoefficients[K], ref ReferenceTab);
                                                BEnd.WriteTo(B4);
                                            }
                                            else
                                            {
                                                K = 64;
                                                do
                                                {
                                                    K += -1;
                                                } while (CrCoefficients[K] == 0); // last non-zero index
                                                B4 = CodeBJP(CrCoefficients[K], ref ReferenceTab);
                                                BEnd.WriteTo(B4);
                                            }
                                        }
                                        else
                                        {
                                            K = 63;
                                            B1 = CodeBJP(CrCoefficients[K], ref ReferenceTab);
                                            B4.WriteTo(B1);
                                            B4 = B1;
                                        }
                                        while (K != 0)
                                        {
                                            outloops = -1;
                                            do
                                            {
                                                K += -1;
                                                outloops += 1;
                                            } while (CrCoefficients[K] == 0 && K > 0);
                                            if (outloops == 0 && CrCoefficients[K] != 0)
                                            {
                                                B1 = CodeBJP(CrCoefficients[K], ref ReferenceTab);
                                                B4.WriteTo(B1);
                                                B4 = B1;
                                            }
                                            else if (CrCoefficients[K] == 0)
                                            {
                                                B1 = CodeZero(outloops + 1);
                                                B4.WriteTo(B1);
                                                B4 = B1;
                                            }
                                            else
                                            {
                                                B1 = CodeZero(outloops);
                                                B4.WriteTo(B1);
                                                B4 = B1;
                                                B1 = CodeBJP(CrCoefficients[K], ref ReferenceTab);
                                                B4.WriteTo(B1);
                                                B4 = B1;
                                            }
                                        }
                                    } // END cr
                                }
                                //******************* placement of codes *******************
                                MFrames[N, M] = new System.IO.MemoryStream();
                                B2.WriteTo(MFrames[N, M]); // LUM
                                B3.WriteTo(MFrames[N, M]); // cb
                                B4.WriteTo(MFrames[N, M]); // cr
                                ((System.IO.Stream)MFrames[N, M]).Position = 0;
                            }
                        }
                        //******************* image fragmentation ***
                        RIuu = 0;
                        RJ = 1;
                        HHgl = 0;
                        Slice = false;
                        Slice11 = false;
                        BExit = new System.IO.MemoryStream();
                        byte Mdt = 0;
                        // BExit starts with one placeholder byte, so its length is the bit count
                        // plus 1; ByteConversion skips that byte.
                        BExit.WriteByte(Mdt);
                        JT = 0; // Ini Buff
                        K = 1;
                        // Example: ImFileSize 100 and a 10-character file name give Imcc = (100 −
                        // 10 − 6)·8 = 672 bits per frame.
                        Imcc = (ImFileSize - RName.Length - 6) * 8;
                        HHgl = RIuu;
                        do //  legal for loop
                        {
                            M = RIuu % Xoff;
                            N = RIuu / Xoff;
                            // K is raised before the tests, so each test sees the size the frame
                            // would have with this block added.
                            K += Convert.ToInt32(MFrames[M, N].Length);
                            // While Slice is false the frame has not passed a row end and may
                            // close anywhere along the row. Slice11, set when a frame is closed by
                            // an exact fill or an overflow in this state, makes the next row end
                            // close its own frame, so that frame stays within one block row as
                            // BJXHeader's partial branch expects.
                            if (Slice == false)
                            {
                                if ((K < Imcc) & (M < (Xoff - 1))) // Normal for horiz
                                {
                                    // The block fits and is not the last of its row: keep it, and
                                    // record the length so an overflow can return to this point.
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    JT = RIuu;
                                    PosRec = BExit.Length;
                                }
                                else if ((K == Imcc) & (M < (Xoff - 1)))
                                {
                                    // The block fills the limit exactly mid-row: keep it and close
                                    // the frame.
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    JT = RIuu;
                                    Slice11 = true;
                                    SliceT = true;
                                }
                                else if ((K < Imcc) & (M == (Xoff - 1)) && (Slice11 == false) & (N < (Yoff - 1))) // loop H
                                {
                                    // Row end reached with room left: keep the block and switch to
                                    // Slice true, so the frame now grows only by whole rows;
                                    // PosRec marks this row end.
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    JT = RIuu;
                                    Slice = true;
                                    PosRec = BExit.Length;
                                }
                                else if ((K < Imcc) & (M == (Xoff - 1)) && (Slice11 == false) & (N == (Yoff - 1))) // fin du H
                                {
                                    // Last block of the tile: keep it and close the final frame;
                                    // the loop ends because RIuu reaches Xoff·Yoff.
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    SliceT = true;
                                }
                                else if ((K == Imcc) & (M == (Xoff - 1)) && Slice11 == false) //  fin V
                                {
                                    // The limit is met exactly at a row end: keep the block and
                                    // close the frame.
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    JT = RIuu;
                                    SliceT = true;
                                }
                                else if ((K <= Imcc) & (M == (Xoff - 1)) && Slice11 != false) // la fois fin V & H
                                {
                                    // A frame closed earlier in this row, so the rest of the row
                                    // closes here as its own frame.
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    JT = RIuu;
                                    Slice11 = false;
                                    SliceT = true;
                                }
                                else if (K > Imcc) // limit exceeded
                                {
                                    // Overflow: BExit is cut back to PosRec and the frame closes
                                    // without this block; RIuu is not advanced, so the block opens
                                    // the next frame.
                                    BExit.SetLength(PosRec);
                                    RIuu = JT;
                                    Slice11 = true;
                                    SliceT = true;
                                }
                            }
                            else
                            {
                                // Slice true: rows are added whole, and PosRec is updated at each
                                // row end so an overflow can roll back to the last complete row.
                                if ((K < Imcc) & (M < (Xoff - 1))) // normal sequence horizontally
                                {
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    JT = RIuu;
                                }
                                else if ((K < Imcc) & (M == (Xoff - 1)) & (N < (Yoff - 1))) // It's the end horizontally
                                {
                                    // Row end: keep the block and mark this row end as the new
                                    // rollback point.
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    JT = RIuu;
                                    PosRec = BExit.Length;
                                }
                                else if ((K < Imcc) & (M == (Xoff - 1)) && (Slice11 == false) & (N == (Yoff - 1))) // It's the final packet
                                {
                                    // Last block of the tile: keep it and close the final frame.
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    SliceT = true;
                                }
                                else if ((K == Imcc) & (M == (Xoff - 1))) //  fin V
                                {
                                    // The limit is met exactly at a row end: keep the block, close
                                    // the frame and let the next frame start in the Slice false
                                    // state.
                                    MFrames[M, N].WriteTo(BExit);
                                    RIuu += 1;
                                    JT = RIuu;
                                    Slice = false;
                                    SliceT = true;
                                }
                                else if (K > Imcc) // limit exceeded
                                {
                                    // Overflow: BExit returns to the last complete row and RIuu to
                                    // that row's first block. Example: Xoff = 30 and RIuu = 75
                                    // give 75 % 30 = 15, so RIuu returns to 60, the start of row
                                    // 2.
                                    BExit.SetLength(PosRec);
                                    RIuu -= RIuu % Xoff;
                                    JT = RIuu;
                                    Slice = false;
                                    SliceT = true;
                                }
                            }
                            if (SliceT == true)
                            {
                                // Packs the frame's bits; ByteConversion writes the count of
                                // padding bits into PadNum, which BJXHeader stores as byte 6.
                                MemoryStream F = ByteConversion(ref BExit, ref PadNum);
                                BExit2 = new System.IO.MemoryStream();
                                // BJXHeader takes the row index before the column index: ImNumber
                                // is the tile row and ImLocal the tile column; X and Y are the
                                // tile's pixel size.
                                byte[] Addh = BJXHeader(HHgl, RIuu, Xoff, Yoff, ImNumber, ImLocal, X, Y, PadNum);
                                ((System.IO.Stream)BExit2).Write(Addh, 0, 8); // header to container
                                F.WriteTo(BExit2); // to container
                                // The next frame starts where this one ended, BExit goes back to
                                // its placeholder byte and K to 1, so the next frame starts empty.
                                HHgl = RIuu;
                                BExit.SetLength(1);
                                K = 1;
                                RJ += 1;
                                Container.AppendFrame(ref BC, ref BExit2); // Add to frame
                                SliceT = false;
                            }
                        } while (RIuu < (Xoff * Yoff));

                    }// endof inner line loop of images
                }
                
                BExit = null;
                BExit2 = null;
                B2 = null;
                B3 = null;
                B4 = null;
                BEnd = null;
                MFrames = null;
                ((System.IO.Stream)Rscr2.imStream).Close();
                ((System.IO.Stream)Rscr2.imStream).Dispose();
                ((System.IO.Stream)Rscr.imStream).Close();
                ((System.IO.Stream)Rscr.imStream).Dispose();
                ((System.IO.Stream)Rscr1.imStream).Close();
                ((System.IO.Stream)Rscr1.imStream).Dispose();
                // All tiles have been appended as frames by this point.
                return BC;
            }
            catch (System.Exception ex)
            {
                // On any exception the partial container is dropped and null is returned; the
                // message is the only trace left in cRetImager.
                cRetImager.Add(ex.Message);
                BC = null;
                BExit = null;
                BExit2 = null;
                B2 = null;
                B3 = null;
                B4 = null;
                BEnd = null;
                MFrames = null; // free image array
                ((System.IO.Stream)Rscr2.imStream)?.Close();
                ((System.IO.Stream)Rscr2.imStream)?.Dispose();
                ((System.IO.Stream)Rscr.imStream)?.Close();
                ((System.IO.Stream)Rscr.imStream)?.Dispose();
                ((System.IO.Stream)Rscr1.imStream)?.Close();
                ((System.IO.Stream)Rscr1.imStream)?.Dispose();
                return null;
            }
        }

        /// <summary>
        /// Builds a 127-row table for coefficients −63 to 63 (row = value + 63): column 0 holds the
        /// code's bits read as a binary number, most significant first, and column 1 its bit count.
        /// Zero gets a single 0 bit. Example: +5 has bits 011101, stored as 29 with count 6. The
        /// longest codes, 9 bits for |x| from 32 up, are why test reaches 256.
        /// </summary>
        public static int[,] CreateCodeTable()
        {
            int n = 0;
            int comparator = 0;
            int[] test = new int[9] { 1, 2, 4, 8, 16, 32, 64, 128, 256 };
            int[,] TempTab = new int[127, 2];
            int Cplus;
            for (int X = 0; X < 127; X++)
            {
                Cplus = (X - 63);
                if (Cplus == 0)
                {
                    n = 0;
                    comparator = 1;
                }
                else
                {
                    byte[] Code = CodeBJPUnit(Cplus);
                    n = 0;
                    comparator = Code.Length;
                    for (int x = 0; x < comparator; x++)
                    {
                        // Each 1 bit adds the power of two for its place counted from the right
                        // end of the code.
                        if (Code[x] == 1)
                        {
                            n += test[comparator - x - 1];
                        }
                    }
                }
                TempTab[X, 0] = n;
                TempTab[X, 1] = comparator;
            }
            return TempTab;
        }


        /// <summary>
        /// Writes the code for x from the table, most significant bit first and one byte per bit,
        /// into a new stream left positioned at its end; callers depend on that end position when
        /// they copy more codes into it with WriteTo. x must lie in −63..63. Example: row 68 holds
        /// 29 and 6, giving 0,1,1,1,0,1.
        /// </summary>
        public static System.IO.MemoryStream CodeBJP(int x, ref int[,] Table)
        {
            int n = 0;
            int cnt = 0;
            int temp = 0;
            int mask = 1;
            n = Table[x + 63, 0];
            cnt = Table[x + 63, 1];
            byte[] Code = new byte[cnt];
            for (int comparator = 0; comparator < cnt; comparator++)
            {
                // Bit comparator of n goes to index cnt − comparator − 1, so the lowest bit lands
                // last.
                temp = (n >> comparator) & mask;
                Code[cnt - comparator - 1] = Convert.ToByte(temp);
            }
            System.IO.MemoryStream XP = new System.IO.MemoryStream();
            XP.Write(Code, 0, cnt);
            return XP;
        }

    }
}
