/*
 * Sharpens an image in the frequency domain. It cuts the source into tiles of 240 by 248 pixels
 * and pads each tile with the stuffing color to whole 8 by 8 blocks. For each block it converts
 * BGRA pixels to a luma plane and two color-difference planes, applies a two-sided DCT matrix
 * product, and multiplies the coefficients by a weight that grows from the DC term toward the
 * highest frequencies. It then transforms the block back and inlays it into a new image at the
 * block's absolute position. Blocks for which SelectBloc leaves its flag set are copied through
 * untouched, and errors are appended to cRetImager, the same list the image helpers write to.
 */
using System;
using System.Collections.Generic;
using static ImagerXA.Imager;
using TALLEDOR.WRTL;

namespace ImagerXA
{
/// <summary>
/// Sharpness filter.
/// </summary>
    public static class Sharpness
    {
        /// <summary>
        /// Apply sharpness change to an image object.
        /// </summary>
        /// <param name="G">Source image.</param>
        /// <param name="Index">Sharpness level.</param>
        /// <param name="StuffingColor">Color used to fill incomplete blocs.</param>
        /// <param name="cRetImager">Collected error messages.</param>
        /// <returns>The sharpened image.</returns>
        public static ImageType DefApply(ref ImageType G, int Index, long StuffingColor, ref List<string> cRetImager)
        {
            try
            {
                ImageType TmpImg = new ImageType();
                ImageType BlocBrut = new ImageType();
                ImageType ImBlocRetour = new ImageType();
                ImageType Final = new ImageType();
                ImageType ImRetour;
                int I = 0;
                int J = 0;
                int Hh = 0;
                int Hx = 0;
                BlocMatrix.BlocArray tA = default(BlocMatrix.BlocArray);
                tA.Arint = new double[8, 8]; // Y signal under de form 8*8 bloc
                BlocMatrix.BlocArray tBm = default(BlocMatrix.BlocArray);
                tBm.Arint = new double[8, 8]; // U signal under de form 8*8 bloc
                BlocMatrix.BlocArray tBp = default(BlocMatrix.BlocArray);
                tBp.Arint = new double[8, 8]; // V signal under de form 8*8 bloc
                BlocMatrix.BlocArray tB = default(BlocMatrix.BlocArray);
                tB.Arint = new double[8, 8];
                BlocMatrix.BlocArray tBx = default(BlocMatrix.BlocArray);
                tBx.Arint = new double[8, 8];
                BlocMatrix.BlocArray tBy = default(BlocMatrix.BlocArray);
                tBy.Arint = new double[8, 8];
                BlocMatrix.BlocArray tW = default(BlocMatrix.BlocArray);
                tW.Arint = new double[8, 8];
                // The transform matrix and its TArray result are built once here and shared by
                // every block of every tile.
                BlocMatrix.BlocArray DCT2 = BlocMatrix.DCTMatrix();
                BlocMatrix.BlocArray t2DCT = BlocMatrix.TArray(ref DCT2);
                byte[] S = new byte[4];
                int gW = 0;
                int gH = 0;
                int kU = 0;
                int kL = 0;
                int kK = 0;
                int kZ = 0;
                // Integer division truncates before adding 1, so Index 0 to 99 gives k = 1, 100 to
                // 199 gives k = 2, and so on; with k = 1 every weight below is 1 and blocks only
                // go through the transform round trip.
                double k = (Index / 100) + 1;



                // The weight rises linearly with J + I, from 1 at the DC coefficient (0,0) to k at
                // (7,7); for k = 2 the coefficient at (3,4) gets 7/15 + 1, about 1.47. Being
                // symmetric in J and I, the table can be read with swapped indices later.
                for (J = 0; J <= 7; J++)
                {
                    for (I = 0; I <= 7; I++)
                    {
                        tW.Arint[J, I] = ((k - 1) * (J + I) / 15) + 1;
                    }
                }

                // Final has the full source size; gW and gH are reused below for each tile, so the
                // tile counts must be computed from them first.
                gW = G.imWidth;
                gH = G.imHeight;
                Final = ImageArray.CreateImageType(gW, gH);
                Final.imStream.SetLength(gW * gH * 4);

                int lV = 0;
                int lH = 0;
                // Tile counts round up: a height of 500 gives 500 / 248 = 2 remainder 4, so lV =
                // 3, and the last row of tiles covers the leftover 4 pixel lines.
                if (gH % 248 == 0)
                {
                    lV = gH / 248;
                }
                else
                {
                    lV = (gH / 248) + 1;
                }
                if (gW % 240 == 0)
                {
                    lH = gW / 240;
                }
                else
                {
                    lH = (gW / 240) + 1;
                }

                int lO = 0;
                int lP = 0;


                for (lO = 0; lO < lV; lO++)
                {
                    for (lP = 0; lP < lH; lP++)
                    {
                        bool C = false;
                        // Tiles are cut on a 240-wide, 248-high grid; the block loops use the
                        // width and height the extracted tile reports, so an edge tile may be
                        // smaller than the grid cell.
                        TmpImg = ImageArray.Extract(ref G, ref cRetImager, lP * 240, 240, lO * 248, 248);
                        gW = TmpImg.imWidth;
                        gH = TmpImg.imHeight;
                        // Each tile side is rounded up to whole 8-pixel blocks, and C records that
                        // the tile needs padding; a width of 100 gives kU = 13 and a padded width
                        // Hh of 104.
                        if (gW % 8 == 0)
                        {
                            kU = gW / 8;
                        }
                        else
                        {
                            kU = (gW / 8) + 1;
                            C = true;
                        }
                        if (gH % 8 == 0)
                        {
                            kL = gH / 8;
                        }
                        else
                        {
                            kL = (gH / 8) + 1;
                            C = true;
                        }

                        Hh = 8 * kU;
                        Hx = 8 * kL;
                        ImRetour = ImageArray.CreateImageType(Hh, Hx);
                        // The padded image is filled with Hx rows of Hh pixels in the stuffing
                        // color, as B, G, R bytes from ConvertRGB plus alpha 255. The tile is then
                        // inlaid at its top-left corner, so only the extra right and bottom strips
                        // keep the stuffing color.
                        if (C)
                        {
                            byte[] Rr = new byte[Hh * 4];
                            for (I = 0; I <= Hh * 4 - 4; I = I + 4)
                            {
                                Rr[I] = Utilities.ConvertRGB(StuffingColor).PixRGB[0];
                                Rr[I + 1] = Utilities.ConvertRGB(StuffingColor).PixRGB[1];
                                Rr[I + 2] = Utilities.ConvertRGB(StuffingColor).PixRGB[2];
                                Rr[I + 3] = 255;
                            }
                            for (I = 0; I <= Hx - 1; I++)
                            {
                                ImRetour.imStream.Write(Rr, 0, Hh * 4);
                            }

                            ImageArray.Inlay(ref ImRetour, ref TmpImg, ref cRetImager, 0, 0);
                        }
                        else
                        {
                            // Without padding the extracted tile itself is used as the block
                            // source.
                            ImRetour = TmpImg;
                        }

                        kZ = 0;
                        kK = 0;
                        for (int n = 0; n <= kL - 1; n++)
                        {
                            for (int j = 0; j <= kU - 1; j++)
                            {
                                // testing current bloc
                                bool rBlanc = true;
                                BlocBrut = ImageArray.SelectBloc(ref ImRetour, ref rBlanc, ref cRetImager, j * 8,
                                                                 n * 8);
                                // When SelectBloc leaves rBlanc true the block skips the transform
                                // and is inlaid as read.
                                if (rBlanc)
                                {
                                    ImBlocRetour = BlocBrut;
                                    kZ = j * 8 + lP * 240;
                                    kK = n * 8 + lO * 248;
                                }
                                else
                                {
                                    // The block stream holds 64 pixels of 4 bytes, 32 bytes per
                                    // row; for i = 100 the pixel is column I = (100 % 32) / 4 = 1,
                                    // row J = 100 / 32 = 3. S[2], S[1], S[0] are red, green and
                                    // blue.
                                    for (int i = 0; i <= 255; i += 4)
                                    {
                                        BlocBrut.imStream.Position = i;
                                        BlocBrut.imStream.Read(S, 0, 4);
                                        
                                        I = i % 32 / 4;
                                        J = i / 32;
                                        // conversion RGB/YUV
                                        tA.Arint[J, I] = (0.299 * S[2] + 0.587 * S[1] + 0.114 * S[0]) - 128;
                                        // Luma is shifted by 128 to center it on zero before the
                                        // transform; tBm takes the weights that favour red and tBp
                                        // those that favour blue, and they reach ImTypeConvert in
                                        // that order as tBx and tBy.
                                        tBm.Arint[J, I] = 0.5 * S[2] - 0.4187 * S[1] - 0.0813 * S[0];
                                        tBp.Arint[J, I] = -0.1687 * S[2] - 0.3313 * S[1] + 0.5 * S[0];
                                    }
                                    // DCT conversion 
                                    BlocMatrix.BlocArray At = BlocMatrix.DotProd(ref DCT2, ref tA);
                                    // Each plane is multiplied on the left by DCT2 here and on the
                                    // right by its TArray result below, giving the two-dimensional
                                    // coefficient block.
                                    BlocMatrix.BlocArray Bmt = BlocMatrix.DotProd(ref DCT2, ref tBm);
                                    BlocMatrix.BlocArray Bpt = BlocMatrix.DotProd(ref DCT2, ref tBp);
                                    tB = BlocMatrix.DotProd(ref At, ref t2DCT);
                                    tBx = BlocMatrix.DotProd(ref Bmt, ref t2DCT);
                                    tBy = BlocMatrix.DotProd(ref Bpt, ref t2DCT);



                                    // Each coefficient of all three planes is scaled by the same
                                    // weight, so color-difference detail is boosted like luma
                                    // detail.
                                    double dn = (1);
                                    for (I = 0; I <= 7; I++)
                                    {
                                        for (J = 0; J <= 7; J++)
                                        {
                                            dn = tW.Arint[I, J];
                                            tB.Arint[I, J] = tB.Arint[I, J] * dn;
                                            tBx.Arint[I, J] = tBx.Arint[I, J] * dn;
                                            tBy.Arint[I, J] = tBy.Arint[I, J] * dn;
                                        }
                                    }
                                    // iDCT
                                    BlocMatrix.BlocArray A = BlocMatrix.DotProd(ref tB, ref DCT2);
                                    // The inverse applies the two matrices in the opposite order,
                                    // DCT2 on the right, then the TArray result on the left; tA,
                                    // tBx and tBy hold spatial values again afterwards.
                                    BlocMatrix.BlocArray Bm = BlocMatrix.DotProd(ref tBx, ref DCT2);
                                    BlocMatrix.BlocArray Bp = BlocMatrix.DotProd(ref tBy, ref DCT2);

                                    tA = BlocMatrix.DotProd(ref t2DCT, ref A);
                                    tBx = BlocMatrix.DotProd(ref t2DCT, ref Bm);
                                    tBy = BlocMatrix.DotProd(ref t2DCT, ref Bp);
                                    // convert YUV to RGB
                                    ImBlocRetour = BlocMatrix.ImTypeConvert(ref tA, ref tBx, ref tBy);

                                    // The destination is the block offset inside the tile plus the
                                    // tile origin; for lP = 1 and j = 2, kZ = 16 + 240 = 256.
                                    kZ = j * 8 + lP * 240;
                                    kK = n * 8 + lO * 248;
                                }

                                // inlay
                                ImageArray.Inlay(ref Final, ref ImBlocRetour, ref cRetImager, kZ, kK);
                            }
                        }
                    }
                }
                return Final;
            }
            catch (Exception e)
            {
                // On any exception the message joins cRetImager and default(ImageType) is
                // returned, so callers check the list rather than rely on the result.
                cRetImager.Add(e.Message);
                return default(ImageType);
            }
        }
    }
}
