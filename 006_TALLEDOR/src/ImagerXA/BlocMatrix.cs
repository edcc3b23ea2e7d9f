/*
 * Supplies the pieces of an 8x8 block transform: the orthonormal DCT basis matrix, its transpose,
 * a matrix product, parsing of eight space-separated rows, and conversion of Y, Cr and Cb blocks
 * into an 8x8 image with four bytes per pixel. Each matrix is a BlocArray wrapping a double[8,8],
 * and results go into newly allocated arrays. Multiplying DCTMatrix() by a block and then by its
 * transpose gives the block's 2-D DCT, and putting the transpose first and the matrix last inverts
 * it. Size checks do not throw; they add a message to cRetError.
 */
using Android.Graphics;
using System;
using System.Collections.Generic;

namespace ImagerXA
{
    static class BlocMatrix
    {
        /// <summary>
        /// Shared by every method of the class, so messages pile up across calls; the class only
        /// ever adds to it.
        /// </summary>
        public static List<string> cRetError = new List<string>();

        /// <summary>
        /// Copying the struct copies only the Arint reference, so two copies share the same
        /// numbers.
        /// </summary>
        public struct BlocArray
        {
            public double[,] Arint;
        };
        public static BlocArray DCTMatrix() //calculate DCT matrix based on standard
        {
            int i = 0;
            int j = 0;
            BlocArray A = new BlocArray();
            A.Arint = new double[8, 8];
            for (i = 0; i <= 7; i += 1)
            {
                for (j = 0; j <= 7; j += 1)
                {
                    A.Arint[i, j] = 0.5 * Math.Cos(((1 + 2 * j) * i * Math.PI) / 16);
                    // Row 0 uses sqrt(1/8) ≈ 0.3536 instead of 0.5 so that every row has unit
                    // length: 8 × 0.125 = 1, and for the other rows 0.25 times the squared cosines
                    // also sums to 1. For example, A[1,0] = 0.5·cos(π/16) ≈ 0.4904.
                    A.Arint[0, j] = Math.Pow(0.125, 0.5);
                }
            }
            return A;
        }
        public static string PrintArray(BlocArray M)
        {
            string A;
            A = "";
            int k = 0;
            int l = 0;
            if (M.Arint.GetUpperBound(0) != 7 || M.Arint.GetUpperBound(1) != 7)
            {
                cRetError.Add("Not a valid BlocMatrix");
            }
            for (k = 0; k <= 7; k += 1)
            {
                for (l = 0; l <= 7; l += 1)
                {
                    // Each value is rounded to three decimals and followed by a tab, with one line
                    // per row, so 0.353553 prints as 0.354 using the current culture's decimal
                    // separator.
                    A = A + Math.Round(M.Arint[k, l], 3).ToString() + "\t";
                }
                A += Environment.NewLine;
            }
            return A;
        }
        public static BlocArray TArray(ref BlocArray A) //generate transpose
        {
            BlocArray B = new BlocArray();
            int i = 0;
            int j = 0;
            if (A.Arint.GetUpperBound(0) != 7 || A.Arint.GetUpperBound(1) != 7)
            {
                cRetError.Add("Not a valid BlocMatrix");
            }

            B.Arint = new double[8, 8];
            for (i = 0; i <= 7; i += 1)
            {
                for (j = 0; j <= 7; j += 1)
                {
                    B.Arint[i, j] = A.Arint[j, i];
                }
            }
            return B;
        }
        public static BlocArray DotProd(ref BlocArray A, ref BlocArray B)
        {
            int i = 0;
            int j = 0;
            BlocArray BA = new BlocArray();
            BA.Arint = new double[8, 8];
            if (A.Arint.GetUpperBound(0) != 7 || A.Arint.GetUpperBound(1) != 7)
            {
                cRetError.Add("Not a valid BlocMatrix");
            }
            for (i = 0; i <= 7; i += 1)
            {
                for (j = 0; j <= 7; j += 1)
                {
                    // Each entry is row i of A times column j of B, summed over eight terms; only
                    // A's shape is checked, so B must be 8x8 as well.
                    BA.Arint[i, j] = A.Arint[i, 0] * B.Arint[0, j] + A.Arint[i, 1] * B.Arint[1, j] + A.Arint[i, 2] * B.Arint[2, j] + A.Arint[i, 3] * B.Arint[3, j] + A.Arint[i, 4] * B.Arint[4, j] + A.Arint[i, 5] * B.Arint[5, j] + A.Arint[i, 6] * B.Arint[6, j] + A.Arint[i, 7] * B.Arint[7, j];
                }
            }
            return BA;
        }
        public static BlocArray InputArray(string S1, string S2, string S3, string S4, string S5, string S6, string S7, string S8)
        {
            BlocArray A = new BlocArray();
            A.Arint = new double[8, 8];
            int i = 0;
            string[] S1A;
            string[] S2A;
            string[] S3A;
            string[] S4A;
            string[] S5A;
            string[] S6A;
            string[] S7A;
            string[] S8A;
            // Each string becomes one row. Two adjacent spaces yield an empty token, which
            // Convert.ToSingle rejects with FormatException, and fewer than eight tokens throws
            // IndexOutOfRangeException; tokens after the eighth are ignored.
            S1A = S1.Split(' ');
            S2A = S2.Split(' ');
            S3A = S3.Split(' ');
            S4A = S4.Split(' ');
            S5A = S5.Split(' ');
            S6A = S6.Split(' ');
            S7A = S7.Split(' ');
            S8A = S8.Split(' ');
            for (i = 0; i <= 7; i += 1)
            {
                // Each token is parsed as a float in the current culture and then widened to
                // double, so "0.1" is stored as 0.10000000149011612.
                A.Arint[0, i] = Convert.ToSingle(S1A[i]);
            }
            for (i = 0; i <= 7; i += 1)
            {
                A.Arint[1, i] = Convert.ToSingle(S2A[i]);
            }
            for (i = 0; i <= 7; i += 1)
            {
                A.Arint[2, i] = Convert.ToSingle(S3A[i]);
            }
            for (i = 0; i <= 7; i += 1)
            {
                A.Arint[3, i] = Convert.ToSingle(S4A[i]);
            }
            for (i = 0; i <= 7; i += 1)
            {
                A.Arint[4, i] = Convert.ToSingle(S5A[i]);
            }
            for (i = 0; i <= 7; i += 1)
            {
                A.Arint[5, i] = Convert.ToSingle(S6A[i]);
            }
            for (i = 0; i <= 7; i += 1)
            {
                A.Arint[6, i] = Convert.ToSingle(S7A[i]);
            }
            for (i = 0; i <= 7; i += 1)
            {
                A.Arint[7, i] = Convert.ToSingle(S8A[i]);
            }
            return A;
        }
        public static Imager.ImageType ImTypeConvert(ref BlocArray Y, ref BlocArray CR, ref BlocArray CB)
        {
            int i = 0;
            Imager.ImageType Img = new Imager.ImageType();
            int j = 0;
            int k = 0;
            int R = 0;
            int G = 0;
            int B = 0;

            Img = ImageArray.CreateImageType(8, 8);
            i = 0;
            // i is a pixel's byte offset, running from 0 to 252 in steps of four, which gives 64
            // pixels in row-major order; i = 44 gives column j = 12 / 4 = 3 and row k = 44 / 32 =
            // 1.
            for (i = 0; i <= 255; i += 4)    // i goes through all Colors
            {
                j = (i % 32) / 4;       //X coordinate
                k = i / (4 * 8);      //Y coordinate

                // Adding 128 to each channel means the blocks are expected to be centred on zero.
                // Convert.ToInt32 rounds to nearest with ties to even, and the result is then
                // clamped to 0..255; Y = 0 and Cr = 50 give 70.1 + 128 = 198.1, so R = 198.
                R = Convert.ToInt32(Y.Arint[k, j] + 1.402 * CR.Arint[k, j] + 128);
                if (R < 0)
                {
                    R = 0;
                }

                if (R > 255)
                {
                    R = 255;
                }
                G = Convert.ToInt32((Y.Arint[k, j] - 0.344414 * CB.Arint[k, j] - 0.71414 * CR.Arint[k, j] + 128));
                if (G < 0)
                {
                    G = 0;
                }

                if (G > 255)
                {
                    G = 255;
                }

                B = Convert.ToInt32((Y.Arint[k, j] + 1.772 * CB.Arint[k, j] + 128));
                if (B < 0)
                {
                    B = 0;
                }

                if (B > 255)
                {
                    B = 255;
                }

                // Pixel bytes go out as blue, green, red, then an alpha of 255.
                Img.imStream.WriteByte(Convert.ToByte(B));
                Img.imStream.WriteByte(Convert.ToByte(G));
                Img.imStream.WriteByte(Convert.ToByte(R));
                Img.imStream.WriteByte(255);


            }

            return (Img);
        }
    }
}
