/*
 * Tests the Imager by opening a picture, saving it under another name and comparing Android's
 * decoding of the result with the source. Pixels decodes a file into one flat ARGB array, so a
 * single compare covers both size and every pixel. Each test writes into its own new temporary
 * folder and reads its fixtures from data/Talledor beside the test binaries.
 */
using System;
using System.IO;
using ImagerXA;
using Xunit;

namespace Tests.Talledor
{
    public class ImagerTests
    {
        static string Data(string name) => Path.Combine(AppContext.BaseDirectory, "data", "Talledor", name);

        static int[] Pixels(string file, out int width, out int height)
        {
            using (Android.Graphics.Bitmap bitmap = Android.Graphics.BitmapFactory.DecodeFile(file))
            {
                width = bitmap.Width;
                height = bitmap.Height;
                int[] pixels = new int[width * height];
                // Stride equals width with offset 0, so row r starts at index r * width, top row
                // first, and the whole bitmap is copied before the using block disposes it.
                bitmap.GetPixels(pixels, 0, width, 0, 0, width, height);
                return pixels;
            }
        }

        // The path WPDF takes for an APX picture: open the APX, save it as PNG.
        [Fact]
        public void PngSavedAsApxOpensAgainWithItsSizeAndPicture()
        {
            string dir = Directory.CreateTempSubdirectory("imager").FullName;
            string apx = Path.Combine(dir, "picture.apx");
            string png = Path.Combine(dir, "picture.png");

            Imager imager = new Imager("");
            imager.OpenFile(Data("picture.png"));
            imager.SavePicture(apx);

            Imager reader = new Imager("");
            // The size and encoding are read from the saved file by a second Imager that has not
            // yet opened it.
            Imager.ImageProperties properties = reader.GetProperties(apx);
            Assert.Equal(Imager.FileTypeEnum.APX_DX, properties.Encoding);
            Assert.Equal(48, properties.hSize);
            Assert.Equal(32, properties.vSize);

            reader.OpenFile(apx);
            reader.SavePicture(png);

            int[] original = Pixels(Data("picture.png"), out int w0, out int h0);
            int[] copy = Pixels(png, out int w1, out int h1);
            Assert.Equal((w0, h0), (w1, h1));
            // Equal on two arrays compares them element by element, so any changed pixel fails the
            // test.
            Assert.Equal(original, copy);
        }

        // A 24-bit row of 3 pixels takes 9 bytes and 3 of padding.
        [Fact]
        public void A24BitBmpWithThreePaddingBytesARowOpens()
        {
            string dir = Directory.CreateTempSubdirectory("imager").FullName;
            string bmp = Path.Combine(dir, "sheet.bmp");
            string png = Path.Combine(dir, "sheet.png");
            // A 54-byte header and two rows, each 3 pixels of 3 bytes padded to 12.
            byte[] file = new byte[54 + 2 * 12];
            file[0] = 0x42; file[1] = 0x4D; file[2] = (byte)file.Length; file[10] = 54; file[14] = 40;
            // Width 3, height 2, one plane, 24 bits per pixel; a positive height stores the bottom
            // row first.
            file[18] = 3; file[22] = 2; file[26] = 1; file[28] = 24;
            for (int i = 0; i < 3; i++)
            {
                file[54 + 3 * i] = 200;      // bottom row blue
                file[66 + 3 * i + 2] = 200;  // top row red
            }
            File.WriteAllBytes(bmp, file);

            Imager imager = new Imager("");
            imager.OpenFile(bmp);
            imager.SavePicture(png);

            int[] pixels = Pixels(png, out int w, out int h);
            Assert.Equal((3, 2), (w, h));
            // Index 0 is the top-left pixel: red 200 (0xC8) at full alpha. Index 5 is the
            // bottom-right pixel, which is blue.
            Assert.Equal(unchecked((int)0xFFC80000), pixels[0]);
            Assert.Equal(unchecked((int)0xFF0000C8), pixels[5]);
        }

        [Fact]
        public void AnImagerCleanedUpOpensAndSavesTheNextPicture()
        {
            string png = Path.Combine(Directory.CreateTempSubdirectory("imager").FullName, "picture.png");
            Imager imager = new Imager("");
            imager.OpenFile(Data("picture.png"));
            // The same instance opens the next picture after CleanUp.
            imager.CleanUp();

            imager.OpenFile(Data("picture.png"));
            imager.SavePicture(png);

            Assert.Equal(Pixels(Data("picture.png"), out _, out _), Pixels(png, out _, out _));
        }

        [Fact]
        public void OpeningAFileOfNoPictureFormatThrows()
        {
            string file = Path.Combine(Directory.CreateTempSubdirectory("imager").FullName, "note.png");
            File.WriteAllText(file, "not a picture");
            // ThrowsAny accepts any exception type, so only the message text is checked.
            Exception ex = Assert.ThrowsAny<Exception>(() => new Imager("").OpenFile(file));
            Assert.Contains("OpenFile", ex.Message);
        }
    }
}
