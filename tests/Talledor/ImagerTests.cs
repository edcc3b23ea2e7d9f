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
            Imager.ImageProperties properties = reader.GetProperties(apx);
            Assert.Equal(Imager.FileTypeEnum.APX_DX, properties.Encoding);
            Assert.Equal(48, properties.hSize);
            Assert.Equal(32, properties.vSize);

            reader.OpenFile(apx);
            reader.SavePicture(png);

            int[] original = Pixels(Data("picture.png"), out int w0, out int h0);
            int[] copy = Pixels(png, out int w1, out int h1);
            Assert.Equal((w0, h0), (w1, h1));
            Assert.Equal(original, copy);
        }

        [Fact]
        public void OpeningAFileOfNoPictureFormatThrows()
        {
            string file = Path.Combine(Directory.CreateTempSubdirectory("imager").FullName, "note.png");
            File.WriteAllText(file, "not a picture");
            Exception ex = Assert.ThrowsAny<Exception>(() => new Imager("").OpenFile(file));
            Assert.Contains("OpenFile", ex.Message);
        }
    }
}
