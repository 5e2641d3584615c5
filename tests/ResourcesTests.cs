/*
 * Tests a bitmap resource repository: embedded bitmaps looked up by name and size string, optional
 * transparency for the corner colour, a generated bordered bitmap and an embedded cursor.
 */
using System.Drawing;
using System.Drawing.Imaging;
using BribeRia.Resources;
using Xunit;

namespace Security.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own repository.
        /// </summary>
        readonly BitmapResourceRepository repository = new BitmapResourceRepository();

        [Fact]
        public void GetFindsEmbeddedBitmapsBySizeAndKeysOutTheCornerColour()
        {
            Bitmap plain = repository.Get("Blank.bmp", repository.SIZE16x16, false);
            Assert.Equal(new Size(16, 16), plain.Size);
            Assert.Equal(new Size(48, 16), repository.Get("Blank.bmp", repository.SIZE48x16, false).Size);
            // The untouched bitmap's top-left pixel matches TransparentColor, and asking for
            // transparency changes that pixel.
            Assert.Equal(repository.TransparentColor.ToArgb(), plain.GetPixel(0, 0).ToArgb());

            Bitmap transparent = repository.Get("Blank.bmp", repository.SIZE16x16, true);
            Assert.NotEqual(plain.GetPixel(0, 0).ToArgb(), transparent.GetPixel(0, 0).ToArgb());

            // An empty name or an unsupported size string gives null rather than an exception.
            Assert.Null(repository.Get("", repository.SIZE16x16, false));
            Assert.Null(repository.Get("Blank.bmp", "32x32", false));
        }

        [Fact]
        public void BorderedBitmapPaintsTheBorderAroundTheInterior()
        {
            // For a 10x10 bitmap with border 2, rows and columns 0–1 and 8–9 are blue and 2–7 stay
            // red, which is what the sampled points check.
            Bitmap bitmap = repository.GetBorderedBitmap(Color.Red, 10, 10, PixelFormat.Format32bppArgb, Color.Blue, 2);
            foreach (Point p in new[] { new Point(0, 0), new Point(1, 5), new Point(8, 8), new Point(5, 9) })
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(p.X, p.Y).ToArgb());
            foreach (Point p in new[] { new Point(2, 2), new Point(7, 7), new Point(5, 2) })
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(p.X, p.Y).ToArgb());
        }

        [Fact]
        public void GetCursorLoadsTheEmbeddedCursor()
        {
            Assert.Equal(new Size(32, 32), repository.GetCursor("Blank.cur").Size);
        }
    }
}
