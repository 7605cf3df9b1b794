using System.Drawing;

using System.Windows.Forms;

namespace Whiskers.GPS
{
    class GPSPlot
    {
        Bitmap map;
        Graphics plotGraphics;
                
        double xBoxScaleRatio;
        double yBoxScaleRatio;

        public GPSPlot(PictureBox pictureBox)
        {
            // Drawing goes onto this copy, so the PictureBox image is never altered, and each
            // plotted dot stays on the map for later calls.
            map = new Bitmap(pictureBox.Image);
            plotGraphics = Graphics.FromImage(map);

            xBoxScaleRatio = (double)map.Width / pictureBox.Width;
            yBoxScaleRatio = (double)map.Height / pictureBox.Height;
        }

        public Image ImageFromCardinal(double latitude, double longitude,
                                        Color pointColor)
        {
            // Lat/Long translated to corresponding image coordinate.
            // - The map's (0, width) on the x-axis corresponds to
            //   longitude (-180, 180), its (0, height) on the y-axis
            //   to latitude (90, -90).
            // - The map's upper left hand corner is (0, 0) while the lower 
            //   right corner is (width, height).
            
            int xImage = (int)(map.Width * longitude / 360.0 + (map.Width / 2));
            // A map 360 pixels wide and 180 high puts longitude 90 at x = 90 + 180 = 270 and
            // latitude 45 at y = 90 - 45 = 45.
            int yImage = (int)(map.Height / 2 - map.Height * latitude / 180.0);

            // The ellipse box ends at the computed pixel rather than being centred on it.
            using (SolidBrush brush = new SolidBrush(pointColor))
                plotGraphics.FillEllipse(brush,
                                            (float)(xImage - xBoxScaleRatio),
                                            (float)(yImage - yBoxScaleRatio),
                                            (float)xBoxScaleRatio,
                                            (float)yBoxScaleRatio);
            
            // The caller gets a copy, so later dots do not change an image already handed out.
            return (Image)(map.Clone());
        }
    }
}
