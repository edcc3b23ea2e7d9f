/*
 * Resizes an Imager.ImageType by a percentage, which is approximated as a ratio Nr/Ne of small
 * integers. The ratio is applied as an integer enlargement by Nr followed by an integer reduction
 * by Ne. ResizeApply picks the ratio from a fixed table. XEnlarge turns each source pixel into an
 * Nr×Nr block that is either copied or blended with its neighbours, and DReduce shrinks the result
 * by Ne, either through ImageArray.GetThumbnail or by keeping one pixel per block. The bool mode
 * flag selects blending or plain copying in both steps, and pixels are handled as 4 bytes in B, G,
 * R, A order.
 */
using System;
using System.Collections.Generic;
namespace ImagerXA
{
    /// <summary>
    /// use to change the size of im age stored inthe ImageType
    /// </summary>
    static class ResizeMod
    {
        /// <summary>
        /// Exceptions are caught and reported in cRetImager, and an empty ImageType is returned.
        /// When the chosen ratio is 1/1, the input itself is passed back.
        /// </summary>
        public static Imager.ImageType ResizeApply(ref Imager.ImageType A, int ResizeIndex, bool Mode, ref List<string> cRetImager)
        {
            Imager.ImageType ImgOut = new Imager.ImageType();
            

            try
            {
                // XR and XE hold the numerators and denominators of 31 ratios, paired by index,
                // with every term between 1 and 7; e.g. index 11 is 3/5 (60%) and index 29 is 7/2
                // (350%).
                int[] XR = new int[31];
                int[] XE = new int[31];

                int Nr = 0, Ne = 0, i = 0;
                int Index = 0;
                float Enlargmt = 0.0F;
                float DEV1 = 0.0F;

                XR[0] = 1; XR[1] = 1; XR[2] = 1; XR[3] = 1; XR[4] = 1; XR[5] = 2; XR[6] = 1; XR[7] = 2; XR[8] = 3; XR[9] = 1; XR[10] = 4; XR[11] = 3;
                XR[12] = 2; XR[13] = 5; XR[14] = 3; XR[15] = 4; XR[16] = 6; XR[17] = 1; XR[18] = 6; XR[19] = 5; XR[20] = 4; XR[21] = 7; XR[22] = 3;
                XR[23] = 5; XR[24] = 7; XR[25] = 2; XR[26] = 7; XR[27] = 5; XR[28] = 3; XR[29] = 7; XR[30] = 4;


                XE[0] = 1; XE[1] = 7; XE[2] = 6; XE[3] = 5; XE[4] = 4; XE[5] = 7; XE[6] = 3; XE[7] = 5; XE[8] = 7; XE[9] = 2; XE[10] = 7; XE[11] = 5;
                XE[12] = 3; XE[13] = 7; XE[14] = 4; XE[15] = 5; XE[16] = 7; XE[17] = 1; XE[18] = 5; XE[19] = 4; XE[20] = 3; XE[21] = 5; XE[22] = 2;
                XE[23] = 3; XE[24] = 4; XE[25] = 1; XE[26] = 3; XE[27] = 2; XE[28] = 1; XE[29] = 2; XE[30] = 1;


                // DEV1 starts at 400, so a ratio is chosen only if it lies less than 400 points
                // from ResizeIndex. If none does, Index stays 0 (1/1) and the image is unchanged;
                // e.g. ResizeIndex 900 is 500 away from the largest ratio, 4/1 at 400.
                DEV1 = 400.0F;

                for (i = 0; i <= 30; i++)
                {
                    Nr = XR[i];

                    Ne = XE[i];

                    // 100*Nr/Ne is integer division before the result becomes a float, so 1/7
                    // counts as 14.
                    Enlargmt = 100 * Nr / Ne;
                    // The comparison is strict, so on a tie the earlier index is kept. Example:
                    // ResizeIndex 150 matches 3/2 exactly, giving enlargement by 3 and then
                    // reduction by 2.
                    if (Math.Abs(Enlargmt - ResizeIndex) < DEV1)
                    {
                        DEV1 = Math.Abs(Enlargmt - ResizeIndex);
                        Index = i;
                    }
                }

                Nr = XR[Index];
                Ne = XE[Index];

                if (Nr != 1)
                {
                    ImgOut = XEnlarge(ref A, Nr, Mode, ref cRetImager);
                }
                else
                {
                    ImgOut = A;
                }

                // The reduction works on the enlarged image; without blending, a 100×100 image at
                // 3/2 becomes 300×300 and then 150×150.
                if (Ne != 1)
                {
                    ImgOut = DReduce(ref ImgOut, Ne, Mode, ref cRetImager);
                }

                return ImgOut;
            }
            catch(Exception cex)
            {
                cRetImager.Add(cex.Message);
                return new Imager.ImageType();
            }
        }

        /// <summary>
        /// Builds an image XE times the size of A in each direction by writing one XE×XE block per
        /// source pixel at (i*XE, j*XE) through ImageArray.Inlay.
        /// </summary>
        private static Imager.ImageType XEnlarge(ref Imager.ImageType A, int XE, bool ResizeMode,ref List<string> cRetImager)
        {
            int[,] W1, W2, W3, W4, W5;
            int i, j;
            int dx1, dy1;
            int y;
            Imager.ImageType ImgOut = new Imager.ImageType();


            W1 = new int[XE, XE];
            W2 = new int[XE, XE];
            W3 = new int[XE, XE];
            W4 = new int[XE, XE];
            W5 = new int[XE, XE];
            // For a block position i across and j down, W1 = min(XE-i, XE-j) weights the pixel
            // itself, W2 = min(i, XE-j) its right neighbour, W3 = min(XE-i, j) the pixel below and
            // W4 = min(i, j) the diagonal one, with W5 as their sum. W1 is at least 1, so no
            // divisor below is zero. Example XE 2: at (0,0) only W1 is nonzero, giving the source
            // pixel; at (1,1) all four are 1, giving the mean of the four.
            for (i = 0; i < XE; i++)
            {
                for (j = 0; j < XE; j++)
                {
                    if ((XE - i) <= (XE - j)) W1[i, j] = (XE - i); else W1[i, j] = (XE - j);
                    if (i <= (XE - j)) W2[i, j] = i; else W2[i, j] = (XE - j);
                    if ((XE - i) <= j) W3[i, j] = (XE - i); else W3[i, j] = j;
                    if (i <= j) W4[i, j] = i; else W4[i, j] = j;
                    W5[i, j] = W1[i, j] + W2[i, j] + W3[i, j] + W4[i, j];
                }
            }

            int SizeX = A.imWidth * XE;
            y = A.imHeight * XE;

            ImgOut = ImageArray.CreateImageType(SizeX, y);

            Imager.ImageType ParSubImage;
            byte[] ScanData;
            ImageArray.ColorPx PxBytes00;
            ImageArray.ColorPx PxBytes01;
            ImageArray.ColorPx PxBytes10;
            ImageArray.ColorPx PxBytes11;

            if (ResizeMode)
            {
                // Each pixel that has both a right and a lower neighbour gets a block blended from
                // those four pixels; the last column and the last row are handled afterwards.
                for (i = 0; i < A.imWidth - 1; i++)
                {
                    for (j = 0; j < A.imHeight - 1; j++)
                    {
                        ParSubImage = ImageArray.CreateImageType(XE, XE);
                        ScanData = new byte[4 * XE * XE];

                        PxBytes00 = ImageArray.GetPixel(ref A, i, j);
                        PxBytes01 = ImageArray.GetPixel(ref A, i + 1, j);
                        PxBytes10 = ImageArray.GetPixel(ref A, i, j+1);
                        PxBytes11 = ImageArray.GetPixel(ref A, i+1 , j + 1);

                        // p walks the block 4 bytes at a time, with dx1 as the column and dy1 as
                        // the row; e.g. XE 3 and p 20 is pixel 5, column 2, row 1. Each channel is
                        // a weighted mean, so it stays within 0..255 for Convert.ToByte; the
                        // division truncates, and the fourth byte is copied from the top-left
                        // pixel.
                        for (int p=0;p<=4*(XE*XE-1);p+=4)
                        { 
                           dx1 = (p / 4) % XE;
                           dy1 = p / (4 * XE);
                           ScanData[p]= Convert.ToByte( (PxBytes00.B * W1[dx1, dy1] + PxBytes01.B * W2[dx1, dy1] + PxBytes10.B*W3[dx1,dy1] + PxBytes11.B *W4[dx1,dy1])/W5[dx1,dy1]);
                            ScanData[p + 1] = Convert.ToByte((PxBytes00.G * W1[dx1, dy1] + PxBytes01.G * W2[dx1, dy1] + PxBytes10.G * W3[dx1, dy1] + PxBytes11.G * W4[dx1, dy1]) / W5[dx1, dy1]);
                            ScanData[p + 2] =Convert.ToByte( (PxBytes00.R * W1[dx1, dy1] + PxBytes01.R * W2[dx1, dy1] + PxBytes10.R * W3[dx1, dy1] + PxBytes11.R * W4[dx1, dy1]) / W5[dx1, dy1]);
                            ScanData[p + 3] = PxBytes00.A;
                        }

                        ParSubImage.imStream.Write(ScanData, 0, 4 * XE * XE);
                        ImageArray.Inlay(ref ImgOut, ref ParSubImage,ref cRetImager, i * XE, j * XE);
                    }
                }

                // In the bottom row there is no lower neighbour, so only W1 and W2 blend each
                // pixel with the one to its right.
                for (i = 0; i < A.imWidth - 1; i++)
                {
                    j = A.imHeight - 1;
                    ParSubImage = ImageArray.CreateImageType(XE, XE);
                    ScanData = new byte[4 * XE * XE];

                    PxBytes00 = ImageArray.GetPixel(ref A, i, j);
                    PxBytes01 = ImageArray.GetPixel(ref A, i + 1, j);

                    for (int p = 0; p <= 4 * (XE * XE - 1); p += 4)
                    {
                        dx1 = (p / 4) % XE;
                        dy1 = p / (4 * XE);
                        ScanData[p] = Convert.ToByte((PxBytes00.B * W1[dx1, dy1] + PxBytes01.B * W2[dx1, dy1]) / (W1[dx1,dy1] + W2[dx1, dy1]));
                        ScanData[p + 1] = Convert.ToByte((PxBytes00.G * W1[dx1, dy1] + PxBytes01.G * W2[dx1, dy1]) / (W1[dx1, dy1] + W2[dx1, dy1]));
                        ScanData[p + 2] = Convert.ToByte((PxBytes00.R * W1[dx1, dy1] + PxBytes01.R * W2[dx1, dy1]) / (W1[dx1, dy1] + W2[dx1, dy1]));
                        ScanData[p + 3] = PxBytes00.A;
                    }

                    ParSubImage.imStream.Write(ScanData, 0, 4 * XE * XE);
                    ImageArray.Inlay(ref ImgOut, ref ParSubImage,ref cRetImager, i * XE, j * XE);
                }

                // In the right column there is no right neighbour, so W1 and W3 blend each pixel
                // with the one below; here PxBytes11 holds that lower pixel.
                for (j = 0; j < A.imHeight - 1; j++)
                {
                    i = A.imWidth - 1;
                    ParSubImage = ImageArray.CreateImageType(XE, XE);
                    ScanData = new byte[4 * XE * XE];

                    PxBytes00 = ImageArray.GetPixel(ref A, i, j);
                    PxBytes11 = ImageArray.GetPixel(ref A, i, j + 1);

                    for (int p = 0; p <= 4 * (XE * XE - 1); p += 4)
                    {
                        dx1 = (p / 4) % XE;
                        dy1 = p / (4 * XE);
                        ScanData[p] = Convert.ToByte((PxBytes00.B * W1[dx1, dy1] + PxBytes11.B * W3[dx1, dy1]) / (W1[dx1, dy1] + W3[dx1, dy1]));
                        ScanData[p + 1] = Convert.ToByte((PxBytes00.G * W1[dx1, dy1] + PxBytes11.G * W3[dx1, dy1]) / (W1[dx1, dy1] + W3[dx1, dy1]));
                        ScanData[p + 2] = Convert.ToByte((PxBytes00.R * W1[dx1, dy1] + PxBytes11.R * W3[dx1, dy1]) / (W1[dx1, dy1] + W3[dx1, dy1]));
                        ScanData[p + 3] = PxBytes00.A;
                    }

                    ParSubImage.imStream.Write(ScanData, 0, 4 * XE * XE);
                    ImageArray.Inlay(ref ImgOut, ref ParSubImage,ref cRetImager, i * XE, j * XE);
                }

                // The bottom-right pixel has no neighbour to blend with, so it is copied across
                // its whole block.
                i = A.imWidth - 1;
                j = A.imHeight - 1;
                ParSubImage = ImageArray.CreateImageType(XE, XE);
                ScanData = new byte[4 * XE * XE];

                PxBytes00 = ImageArray.GetPixel(ref A, i, j);

                for (int p = 0; p <= 4 * (XE * XE - 1); p += 4)
                {
                    dx1 = (p / 4) % XE;
                    dy1 = p / (4 * XE);
                    ScanData[p] = PxBytes00.B;
                    ScanData[p+1] = PxBytes00.G;
                    ScanData[p + 2] = PxBytes00.R;
                    ScanData[p +3] = PxBytes00.A;
                }

                ParSubImage.imStream.Write(ScanData, 0, 4 * XE * XE);
                ImageArray.Inlay(ref ImgOut, ref ParSubImage,ref cRetImager, i * XE, j * XE);
            }

            else
            {
                // Without blending, each source pixel is copied into every position of its block.
                for (i = 0; i < A.imWidth; i++)
                {
                    for (j = 0; j < A.imHeight; j++)
                    {
                        ParSubImage = ImageArray.CreateImageType(XE, XE);
                        ScanData = new byte[4 * XE * XE];

                        PxBytes00 = ImageArray.GetPixel(ref A, i, j);

                        for (int p = 0; p <= 4 * (XE * XE - 1); p += 4)
                        {
                            ScanData[p] = PxBytes00.B;
                            ScanData[p + 1] = PxBytes00.G;
                            ScanData[p + 2] = PxBytes00.R;
                            ScanData[p + 3] = PxBytes00.A;
                        }

                        ParSubImage.imStream.Write(ScanData, 0, 4 * XE * XE);
                        ImageArray.Inlay(ref ImgOut, ref ParSubImage,ref cRetImager, i * XE, j * XE);
                    }
                }
            }

            W1 = null;
            W2 = null;
            W3 = null;
            W4 = null;
            W5 = null;
            return ImgOut;

        }

        /// <summary>
        /// Shrinks A by the integer factor XR, with the output size truncated, e.g. width 10 and XR
        /// 3 give 3. In blending mode the result is whatever ImageArray.GetThumbnail returns for A
        /// and XR, which replaces the image created just before.
        /// </summary>
        private static Imager.ImageType DReduce(ref Imager.ImageType A, int XR, bool ResizeMode, ref List<string> cRetImager)
        {
            int i = 0; 
            int j = 0;
            int Xa = 0;
            int Ya = 0;
            Imager.ImageType ImgOut = new Imager.ImageType();

            Xa = A.imWidth / XR;
            Ya = A.imHeight / XR;


            ImgOut = ImageArray.CreateImageType(Xa, Ya);
            if (ResizeMode)
            {
                ImgOut = ImageArray.GetThumbnail(ref A, XR,ref cRetImager);
                return ImgOut;
            }

            else
            {
                for (i = 0; i < Xa * XR; i= i + XR)
                {
                    // Keeps every XR-th pixel. Both bounds stop at the last whole block, so the
                    // remainder is dropped.
                    for (j = 0; j < Ya * XR; j= j + XR)
                    {
                        // The block's top-left source pixel becomes output pixel (i/XR, j/XR);
                        // e.g. XR 2 and i 4 map to column 2.
                        ImageArray.SetPixel(ref ImgOut,i / XR, j / XR, ImageArray.GetPixel(ref A, i, j));
                    }
                }

                return ImgOut;
            }
        }
    }
}
