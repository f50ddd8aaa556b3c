// Stand-in for XRendering of the commercial ABCpdf 10 library (WebSupergoo.ABCpdf10). The renderer
// is not rebuilt: GetBitmap gives a blank (white) bitmap of the current page's size at the dots
// per inch set.
using System;
using System.Drawing;

namespace WebSupergoo.ABCpdf10
{
    public class XRendering
    {
        private readonly Doc _doc;

        public double DotsPerInchX { get; set; } = 72;

        public double DotsPerInchY { get; set; } = 72;

        internal XRendering(Doc doc)
        {
            _doc = doc;
        }

        public Bitmap GetBitmap()
        {
            var page = _doc.Pdf.Pages[_doc.PageNumber - 1];
            var bitmap = new Bitmap(
                (int)Math.Round(page.Width.Point * DotsPerInchX / 72),
                (int)Math.Round(page.Height.Point * DotsPerInchY / 72));
            bitmap.SetResolution((float)DotsPerInchX, (float)DotsPerInchY);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
            }
            return bitmap;
        }
    }
}
