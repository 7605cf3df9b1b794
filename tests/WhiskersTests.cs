/*
 * Checks GPSPlot and the fixType enum by reading back pixels from returned bitmaps and XML text
 * from XmlSerializer.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using Whiskers.GPS;
using Xunit;

namespace Whiskers.Tests
{
	public class WhiskersTests
	{
		[Fact]
		public void PlotKeepsEachDotOnItsOwnCopyOfTheMap()
		{
			Bitmap map = new Bitmap(360, 180);
			PictureBox pictureBox = new PictureBox { Image = map, Bounds = new Rectangle(Point.Empty, map.Size) };
			GPSPlot plot = new GPSPlot(pictureBox);

			// Each call returns a new bitmap; the asserts show the second still carries the first
			// red dot, while the source map stays blank.
			Bitmap first = (Bitmap)plot.ImageFromCardinal(45, 90, Color.Red);
			Bitmap second = (Bitmap)plot.ImageFromCardinal(-45, -90, Color.Blue);

			// With a 360x180 map in a box of the same size, latitude 45, longitude 90 is expected
			// at pixel (269, 44).
			Assert.Equal(Color.Red.ToArgb(), first.GetPixel(269, 44).ToArgb());
			Assert.Equal(0, first.GetPixel(89, 134).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), second.GetPixel(269, 44).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), second.GetPixel(89, 134).ToArgb());
			Assert.Equal(0, map.GetPixel(269, 44).ToArgb());

			// A map smaller than its box, with the box away from the origin, still gets its dot.
			GPSPlot small = new GPSPlot(new PictureBox { Image = new Bitmap(270, 135), Bounds = new Rectangle(90, 0, 360, 180) });
			// The same point lands at (201, 32), scaled to the 270x135 map rather than the box.
			Assert.Equal(Color.Red.ToArgb(), ((Bitmap)small.ImageFromCardinal(45, 90, Color.Red)).GetPixel(201, 32).ToArgb());
		}

		[Fact]
		public void FixTypeUsesGpxNames()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(fixType));
			StringWriter written = new StringWriter();
			serializer.Serialize(written, fixType.Item2d);

			// The XML holds the GPX spelling 2d and 3d, not the member names.
			Assert.Contains(">2d</fixType>", written.ToString());
			Assert.Equal(fixType.Item3d, serializer.Deserialize(new StringReader("<fixType>3d</fixType>")));
		}
	}
}
