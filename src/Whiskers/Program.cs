using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Whiskers.GPS;

namespace Whiskers
{
	static class Program
	{
		/// <summary>
		/// Plots each "latitude,longitude" argument in red on a blank 360x180 map (no map art ships)
		/// and shows it in a window.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Bitmap map = new Bitmap(360, 180);
			// At the origin and the map's own size, so GPSPlot's box scale is one map pixel.
			PictureBox pictureBox = new PictureBox { Image = map, Bounds = new Rectangle(Point.Empty, map.Size) };
			GPSPlot plot = new GPSPlot(pictureBox);

			LocationChangedEventHandler locationChanged = (sender, e) =>
				pictureBox.Image = plot.ImageFromCardinal(e.Latitude, e.Longitude, Color.Red);

			foreach (string position in args)
			{
				string[] degrees = position.Split(',');
				locationChanged(null, new LocationChangedEventArgs(
					double.Parse(degrees[0], CultureInfo.InvariantCulture),
					double.Parse(degrees[1], CultureInfo.InvariantCulture)));
			}

			Form form = new Form { Text = "Whiskers", ClientSize = pictureBox.Size };
			form.Controls.Add(pictureBox);
			Application.Run(form);
		}
	}
}
