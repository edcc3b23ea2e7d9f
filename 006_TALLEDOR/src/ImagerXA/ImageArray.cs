/*
 * Treats images as raw pixel buffers held in a MemoryStream and addressed by width, height and
 * stride. ImageType rows hold four bytes per pixel in B, G, R, A order, while ImageColorCode rows
 * hold one byte per pixel, with stride equal to width. Extract and ExtractColorCode copy a clipped
 * rectangle row by row into a new, tightly packed buffer. Inlay and InlayColorCode write a buffer
 * back into a larger one at an offset, clipping at the right and bottom edges. SelectBloc cuts 8
 * by 8 tiles, GetPixel and SetPixel seek to and move one pixel, and GetThumbnail builds a reduced
 * image by averaging square blocks fetched through Extract; errors are mostly reported by
 * appending a message to the caller's list.
 */
using static ImagerXA.Imager;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Linq;

namespace ImagerXA
{
    static class ImageArray
    {
        /// <summary>
        /// One pixel's channels as separate bytes; GetPixel and SetPixel map them to and from the
        /// stream order B, G, R, A.
        /// </summary>
        public struct ColorPx
        {
            public byte A;
            public byte R;
            public byte G;
            public byte B;
        }
        /// <summary>
        /// A single-byte-per-pixel image: each position holds one code, so stride equals width and
        /// a pixel sits at X + Y * imStride.
        /// </summary>
        public struct ImageColorCode
        {
            public MemoryStream imStream;
            public int imWidth;
            public int imHeight;
            public int imStride;
        }
        /// <summary>
        /// Copies image B into image A with B's top-left corner at (hShift, vShift), overwriting
        /// A's bytes in place through its stream. Any part of B past A's right or bottom edge is
        /// dropped.
        /// </summary>
        public static void Inlay(ref Imager.ImageType A, ref Imager.ImageType B, ref List<string> cRetError, int hShift, int vShift)
        {
            int TargetWidth = A.imWidth;
            int TargetHeight = A.imHeight;
            int TargetStride = A.imStride;

            int HotWidth = B.imWidth;
            int HotHeight = B.imHeight;
            int HotStride = B.imStride;

            int Width = 0;
            int Height = 0;
            int Y = 0;
            // A shift larger than the target size places B wholly outside A. A shift equal to the
            // size passes this test but yields a zero width or height, so nothing is copied.
            if (hShift > TargetWidth | vShift > TargetHeight)
            {
                cRetError.Add("Inlay outside target picture");
                return;
            }
            // The four branches clip each axis on its own. For example, with a 100x80 target and a
            // 30x20 B placed at (90, 70), the last branch is taken and a 10x10 corner of B is
            // copied.
            if (hShift + HotWidth <= TargetWidth & vShift + HotHeight <= TargetHeight)
            {
                Width = HotWidth;
                Height = HotHeight;
            }
            else if (hShift + HotWidth <= TargetWidth & vShift + HotHeight > TargetHeight)
            {
                Width = HotWidth;
                Height = TargetHeight - vShift;
            }
            else if (hShift + HotWidth > TargetWidth & vShift + HotHeight <= TargetHeight)
            {
                Width = TargetWidth - hShift;
                Height = HotHeight;
            }
            else if (hShift + HotWidth > TargetWidth & vShift + HotHeight > TargetHeight)
            {
                Width = TargetWidth - hShift;
                Height = TargetHeight - vShift;
            }
            // One buffer holds a clipped row of B. Rows are read at B's stride and written at A's
            // stride, so a difference between the two row layouts does not affect the copy.
            byte[] Pixel = new byte[Width * 4];
            for (Y = 0; Y < Height; Y++)
            {
                B.imStream.Position = Y * HotStride;
                B.imStream.Read(Pixel, 0, Width * 4);
                // Each pixel is 4 bytes, so the column offset is hShift * 4, added to the start of
                // target row vShift + Y.
                A.imStream.Position = (hShift * 4) + ((vShift + Y) * TargetStride);
                A.imStream.Write(Pixel, 0, Width * 4);
            }
        }
        /// <summary>
        /// Returns a new ImageType holding the rectangle that starts at column U and row V of A,
        /// clipped to A's bounds; a zero Width or Height means up to the right or bottom edge. The
        /// result is packed with stride W * 4.
        /// </summary>
        public static Imager.ImageType Extract(ref Imager.ImageType A, ref List<string> cRetError, int U = 0, int Width = 0, int V = 0, int Height = 0)
        {
            try
            {
                int W = 0;
                int H = 0;

                int TargetWidth = A.imWidth;
                int TargetHeight = A.imHeight;
                int TargetStride = A.imStride;

                // Width is clipped against the right edge. With A 100 wide, U = 95 and Width = 10
                // give W = 5, while U = -3 and Width = 10 give W = 7 starting at column 0.
                if (Width == 0)
                {
                    W = TargetWidth - U;
                }
                else
                {
                    if ((U >= 0) && (Width > (TargetWidth - U)))
                    {
                        W = TargetWidth - U;
                    }
                    else if (U < 0)
                    {
                        W = Width + U;
                        U = 0;
                    }
                    else
                    {
                        W = Width;
                    }
                }
                // Height follows the same clipping rules as width, applied to V against the bottom
                // edge.
                if (Height == 0)
                {
                    H = TargetHeight - V;
                }
                else
                {
                    if (V >= 0 && Height > TargetHeight - V)
                    {
                        H = TargetHeight - V;
                    }
                    else if (V < 0)
                    {
                        H = Height + V;
                        V = 0;
                    }
                    else
                    {
                        H = Height;
                    }
                }
                // A negative size means the rectangle lies entirely outside A, for example U = -12
                // with Width = 10. In that case an empty ImageType with no stream is returned.
                if (H < 0 || W < 0)
                {
                    cRetError.Add("Extract rectangle is located outside target image");
                    return new ImageType();
                }
                ImageType B = new ImageType();
                B.imStream = new MemoryStream();
                B.imWidth = W;
                B.imHeight = H;
                // Shifting left by two multiplies by four, the bytes per pixel, so rows are packed
                // with no padding.
                B.imStride = W << 2;
                byte[] Pixel = new byte[(W * 4) + 1];
                for (int Y = 0; Y < H; Y++)
                {
                    // Source rows are addressed at A's stride and destination rows at the packed
                    // width, so the row-by-row copy converts between the two layouts.
                    A.imStream.Position = ((Y + V) * TargetStride) + (U * 4);
                    A.imStream.Read(Pixel, 0, W * 4);
                    B.imStream.Position = Y * W * 4;
                    B.imStream.Write(Pixel, 0, W * 4);
                }
                Pixel = null;
                return B;
            }
            catch
            {
                // Any stream or arithmetic exception becomes a message and an empty result instead
                // of propagating to the caller.
                cRetError.Add("Extraction Error");
                return new ImageType();
            }
        }
        /// <summary>
        /// Cuts the 8 by 8 tile at (U, V), clipped as in Extract, and reports through FlagU whether
        /// the tile is one colour. FlagU starts true and is cleared when a first-row pixel's blue,
        /// green or red differs from the first pixel, or when any row's bytes differ from the first
        /// row's.
        /// </summary>
        public static Imager.ImageType SelectBloc(ref Imager.ImageType A, ref bool FlagU, ref List<string> cRetError, int U, int V)
        {
            FlagU = true;

            int W = 0;
            int H = 0;

            int BlocWidth = 8;
            int BlocHeight = 8;

            int TargetWidth = A.imWidth;
            int TargetHeight = A.imHeight;
            int TargetStride = A.imStride;
            int B = 0;
            int G = 0;
            int R = 0;
            try
            {
                if ((U >= 0) && (BlocWidth > ((TargetWidth) - U)))
                {
                    W = (TargetWidth) - U;
                }
                else if (U < 0)
                {
                    W = BlocWidth + U;
                    U = 0;
                }
                else
                {
                    W = BlocWidth;
                }
                if (V >= 0 && BlocHeight > TargetHeight - V)
                {
                    H = TargetHeight - V;
                }
                else if (V < 0)
                {
                    H = BlocHeight + V;
                    V = 0;
                }
                else
                {
                    H = BlocHeight;
                }
                if (H < 0 || W < 0)
                {
                    cRetError.Add("Extract rectangle is located outside target image");
                    return new ImageType();
                }
                ImageType C = new ImageType();
                C.imStream = new MemoryStream();
                C.imWidth = W;
                C.imHeight = H;
                C.imStride = W << 2;
                // Both buffers are sized for a full tile width. When the tile is clipped, the
                // unused tail stays zero in both, so IdArray's full-length comparison only sees
                // differences among the W pixels read.
                byte[] Pixel = new byte[(BlocWidth * 4)];
                byte[] Pixel1 = new byte[(BlocWidth * 4)];
                // Pixel1 keeps the tile's first row and serves as the reference for every later
                // row.
                A.imStream.Position = (V * TargetStride) + (U * 4);
                A.imStream.Read(Pixel1, 0, W * 4);
                B = Pixel1[0];
                G = Pixel1[1];
                R = Pixel1[2];
                // Alpha is skipped in this first-row test, but IdArray below compares every byte,
                // alpha included.
                for (int i = 4; i < W * 4; i += 4)
                {
                    if (!((Pixel1[i] == B) & (Pixel1[i + 1] == G) & (Pixel1[i + 2] == R)))
                    {
                        FlagU = false;
                        break;
                    }
                }

                for (int Y = 0; Y < H; Y++)
                {
                    A.imStream.Position = ((Y + V) * TargetStride) + (U * 4);
                    A.imStream.Read(Pixel, 0, W * 4);
                    C.imStream.Position = Y * W * 4;
                    C.imStream.Write(Pixel, 0, W * 4);
                    // Row 0 is compared with itself and always matches. The loop does not stop
                    // early, so the whole tile is copied whatever FlagU becomes.
                    if (!(IdArray(ref Pixel1, ref Pixel)))
                    {
                        FlagU = false;
                    }
                }
                Pixel = null;
                return C;
            }
            catch
            {
                cRetError.Add("Extraction Error");
                return new ImageType();
            }
        }
        /// <summary>
        /// Cuts the 8 by 8 tile at (U, V) into a packed ImageType without the colour test, clipped
        /// to A's bounds. For example, U = 96 in a 100-wide image yields a tile 4 pixels wide.
        /// </summary>
        public static Imager.ImageType SelectBloc(ref Imager.ImageType A, ref List<string> cRetError, int U, int V)
        {
            int W = 0;
            int H = 0;

            int BlocWidth = 8;
            int BlocHeight = 8;

            int TargetWidth = A.imWidth;
            int TargetHeight = A.imHeight;
            int TargetStride = A.imStride;
            try
            {
                if (BlocWidth == 0)
                {
                    W = TargetWidth - U;
                }
                else
                {
                    if ((U >= 0) && (BlocWidth > ((TargetWidth) - U)))
                    {
                        W = (TargetWidth) - U;
                    }
                    else if (U < 0)
                    {
                        W = BlocWidth + U;
                        U = 0;
                    }
                    else
                    {
                        W = BlocWidth;
                    }
                }
                if (BlocHeight == 0)
                {
                    H = (TargetHeight) - V;
                }
                else
                {
                    if ((V >= 0) && (BlocHeight > ((TargetHeight) - V)))
                    {
                        H = (TargetHeight) - V;
                    }
                    else if ((V < 0))
                    {
                        H = BlocHeight + V;
                        V = 0;
                    }
                    else
                    {
                        H = BlocHeight;
                    }
                }
                if (H < 0 || W < 0)
                {
                    cRetError.Add("Extract rectangle is located outside target image");
                    return new ImageType();
                }
                ImageType B = new ImageType();
                B.imStream = new MemoryStream();
                B.imWidth = W;
                B.imHeight = H;
                B.imStride = W << 2;
                byte[] Pixel = new byte[(BlocWidth * 4) + 1];
                for (int Y = 0; Y < H; Y++)
                {
                    A.imStream.Position = (Y + V) * TargetStride + (U * 4);
                    A.imStream.Read(Pixel, 0, W * 4);
                    B.imStream.Position = Y * W * 4;
                    B.imStream.Write(Pixel, 0, W * 4);
                }
                Pixel = null;
                return B;
            }
            catch
            {
                cRetError.Add("Extraction Error");
                return new ImageType();
            }
        }
        /// <summary>
        /// Reads one pixel at byte offset X * 4 + Y * imStride, with bytes coming out as B, G, R,
        /// A. Reading past the end of the stream returns fewer bytes, leaving the missing channels
        /// zero.
        /// </summary>
        public static ImageArray.ColorPx GetPixel(ref Imager.ImageType A, int X, int Y)
        {
            ColorPx cp = new ColorPx();
            int iPos = (X << 2) + (Y * A.imStride);
            byte[] Pixel = new byte[4];
            A.imStream.Position = iPos;
            A.imStream.Read(Pixel, 0, 4);
            cp.B = Pixel[0];
            cp.G = Pixel[1];
            cp.R = Pixel[2];
            cp.A = Pixel[3];
            return cp;
        }
        /// <summary>
        /// Writes one pixel at the same offset GetPixel reads, in B, G, R, A order. Writing past
        /// the end of the MemoryStream extends it.
        /// </summary>
        public static void SetPixel(ref Imager.ImageType A, int X, int Y, ImageArray.ColorPx Colpx)
        {
            int iPos = (X << 2) + (Y * A.imStride);
            byte[] Pixel = new byte[4];
            Pixel[0] = System.Convert.ToByte(Colpx.B);
            Pixel[1] = System.Convert.ToByte(Colpx.G);
            Pixel[2] = System.Convert.ToByte(Colpx.R);
            Pixel[3] = System.Convert.ToByte(Colpx.A);
            A.imStream.Position = iPos;
            A.imStream.Write(Pixel, 0, 4);
        }
        /// <summary>
        /// Builds an empty four-bytes-per-pixel image with packed stride Width * 4; its stream
        /// grows as pixels are written through SetPixel or Inlay.
        /// </summary>
        public static Imager.ImageType CreateImageType(int Width, int Height)
        {
            ImageType A = new ImageType();
            A.imHeight = Height;
            A.imWidth = Width;
            A.imStride = Width << 2;
            A.imStream = new MemoryStream();
            A.imStream.SetLength(System.Convert.ToInt64(A.imWidth + A.imHeight));
            return A;
        }
        /// <summary>
        /// The one-byte-per-pixel counterpart of CreateImageType, with stride equal to Width.
        /// </summary>
        public static ImageColorCode CreateImageColorCode(int Width, int Height)
        {
            ImageColorCode A = new ImageColorCode();
            A.imHeight = Height;
            A.imWidth = Width;
            A.imStride = Width;
            A.imStream = new MemoryStream();
            A.imStream.SetLength(System.Convert.ToInt64(A.imWidth + A.imHeight));
            return A;
        }
        /// <summary>
        /// Returns the code byte at (X, Y), or -1 from ReadByte when the position is at or past the
        /// end of the stream.
        /// </summary>
        public static int GetColorCode(ref ImageColorCode A, int X, int Y)
        {
            int iPos = X + (Y * A.imStride);
            A.imStream.Position = iPos;
            return A.imStream.ReadByte();
        }
        /// <summary>
        /// ToByte throws OverflowException for codes outside 0 to 255, so callers must keep codes
        /// within that range.
        /// </summary>
        public static void SetColorCode(ref ImageColorCode A, int X, int Y, int ColCode)
        {
            int iPos = X + (Y * A.imStride);
            A.imStream.Position = iPos;
            A.imStream.WriteByte(System.Convert.ToByte(ColCode));
        }
        /// <summary>
        /// Extract for one-byte-per-pixel images. The clipping rules are the same, but offsets and
        /// row lengths count single bytes instead of groups of four.
        /// </summary>
        public static ImageColorCode ExtractColorCode(ref ImageColorCode A, ref List<string> cRetError, int U = 0, int Width = 0, int V = 0, int Height = 0)
        {
            try
            {
                int W = 0;
                int H = 0;

                int TargetWidth = A.imWidth;
                int TargetHeight = A.imHeight;
                int TargetStride = A.imStride;

                if (Width == 0)
                {
                    W = TargetWidth - U;
                }
                else
                {
                    if ((U >= 0) && (Width > (TargetWidth - U)))
                    {
                        W = TargetWidth - U;
                    }
                    else if (U < 0)
                    {
                        W = Width + U;
                        U = 0;
                    }
                    else
                    {
                        W = Width;
                    }
                }
                if (Height == 0)
                {
                    H = TargetHeight - V;
                }
                else
                {
                    if (V >= 0 && Height > TargetHeight - V)
                    {
                        H = TargetHeight - V;
                    }
                    else if (V < 0)
                    {
                        H = Height + V;
                        V = 0;
                    }
                    else
                    {
                        H = Height;
                    }
                }
                if (H < 0 || W < 0)
                {
                    cRetError.Add("Extract rectangle is located outside target image");
                    return new ImageColorCode();
                }
                ImageColorCode B = new ImageColorCode();
                B.imStream = new MemoryStream();
                B.imWidth = W;
                B.imHeight = H;
                B.imStride = W;
                byte[] Pixel = new byte[W + 1];
                for (int Y = 0; Y < H; Y++)
                {
                    A.imStream.Position = ((Y + V) * TargetStride) + U;
                    A.imStream.Read(Pixel, 0, W);
                    B.imStream.Position = Y * W;
                    B.imStream.Write(Pixel, 0, W);
                }
                Pixel = null;
                return B;
            }
            catch
            {
                cRetError.Add("Extraction Error");
                return new ImageColorCode();
            }
        }
        /// <summary>
        /// Inlay for one-byte-per-pixel images, with the same edge clipping. Offsets are in single
        /// bytes, so hShift is added without scaling.
        /// </summary>
        public static void InlayColorCode(ref ImageColorCode A, ref ImageColorCode B, ref List<string> cRetError, int hShift, int vShift)
        {
            int TargetWidth = A.imWidth;
            int TargetHeight = A.imHeight;
            int TargetStride = A.imStride;

            int HotWidth = B.imWidth;
            int HotHeight = B.imHeight;
            int HotStride = B.imStride;

            int Width = 0;
            int Height = 0;
            int Y = 0;
            if (hShift > TargetWidth | vShift > TargetHeight)
            {
                cRetError.Add("Inlay outside target picture");
                return;
            }
            if (hShift + HotWidth <= TargetWidth & vShift + HotHeight <= TargetHeight)
            {
                Width = HotWidth;
                Height = HotHeight;
            }
            else if (hShift + HotWidth <= TargetWidth & vShift + HotHeight > TargetHeight)
            {
                Width = HotWidth;
                Height = TargetHeight - vShift;
            }
            else if (hShift + HotWidth > TargetWidth & vShift + HotHeight <= TargetHeight)
            {
                Width = TargetWidth - hShift;
                Height = HotHeight;
            }
            else if (hShift + HotWidth > TargetWidth & vShift + HotHeight > TargetHeight)
            {
                Width = TargetWidth - hShift;
                Height = TargetHeight - vShift;
            }
            byte[] Pixel = new byte[Width + 1];
            for (Y = 0; Y < Height; Y++)
            {
                B.imStream.Position = Y * HotStride;
                B.imStream.Read(Pixel, 0, Width);
                A.imStream.Position = hShift + (vShift + Y) * TargetStride;
                A.imStream.Write(Pixel, 0, Width);
            }
        }
        /// <summary>
        /// Byte-wise equality: arrays of different lengths are unequal, two empty arrays are equal,
        /// and the scan stops at the first differing byte.
        /// </summary>
        public static bool IdArray(ref byte[] A, ref byte[] B)
        {
            bool Result = false;
            int i = 0;

            Result = true;
            if (A.Length != B.Length)
                Result = false;
            else
            {
                for (i = 0; i < A.Length; i++)
                {
                    if (A[i] != B[i])
                    {
                        Result = false;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Shrinks G by an integer factor, averaging each Ratio by Ratio block of source pixels
        /// into one output pixel with full alpha. The output size uses integer division, so 100x60
        /// with Ratio 4 gives 25x15, and leftover source columns or rows are ignored.
        /// </summary>
        public static Imager.ImageType GetThumbnail(ref Imager.ImageType G, int Ratio, ref List<string> cRetImager)
        {
            try
            {
                int targetWidth = G.imWidth;
                int targetHeight = G.imHeight;
                int DestX = 0;
                int DestY = 0;
                int SrcX = 0;
                int SrcY = 0;
                int R = 0;
                int V = 0;
                int B = 0;
                // A Ratio of zero throws here; the outer catch then reports the message and
                // returns an empty ImageType.
                int Width = targetWidth / Ratio;
                int Height = targetHeight / Ratio;
                ImageType Img = new ImageType();
                ImageType ImgColorCode = ImageArray.CreateImageType(Width, Height);
                ColorPx Pix = new ColorPx();
                for (DestY = 0; DestY < Height; DestY++)
                {
                    for (DestX = 0; DestX < Width; DestX++)
                    {
                        R = 0;
                        V = 0;
                        B = 0;
                        // Each block is pulled out as its own small ImageType so that GetPixel can
                        // address it from (0, 0).
                        Img = ImageArray.Extract(ref G, ref cRetImager, DestX * Ratio, Ratio, DestY * Ratio, Ratio);
                        try
                        {
                            // The sums are ints, which easily hold the totals: with Ratio 4, a
                            // channel adds at most 16 * 255 = 4080.
                            for (SrcY = 0; SrcY < Ratio; SrcY++)
                            {
                                for (SrcX = 0; SrcX < Ratio; SrcX++)
                                {
                                    Pix = ImageArray.GetPixel(ref Img, SrcX, SrcY);
                                    var R1 = Pix.R;
                                    var V1 = Pix.G;
                                    var B1 = Pix.B;
                                    R += R1;
                                    V += V1;
                                    B += B1;
                                }
                            }
                        }
                        catch
                        {
                        }
                        var Ratio2 = Ratio * Ratio;
                        // Integer division truncates the average, so a red sum of 1000 over 16
                        // pixels gives 62.
                        Pix.R = System.Convert.ToByte(R / Ratio2);
                        Pix.G = System.Convert.ToByte(V / Ratio2);
                        Pix.B = System.Convert.ToByte(B / Ratio2);
                        Pix.A = 255;
                        // SetPixel extends ImgColorCode's stream as each output pixel is written
                        // in row order.
                        ImageArray.SetPixel(ref ImgColorCode, DestX, DestY, Pix);
                    }
                }
                return ImgColorCode;
            }
            catch (Exception Ex)
            {
                cRetImager.Add(Ex.Message);
                return new ImageType();
            }
        }
    }
}
