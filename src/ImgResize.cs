using System.Drawing;
using System.Drawing.Drawing2D;
using RAD.BaseClass;

namespace RAD
{
    /// <summary>resizes an uploaded picture, keeping its proportions</summary>
    public class ImgResize
    {
        /// <summary>a copy of img whose width (or height) is size</summary>
        public Image ConstrainProportions(Image img, int size, Dimensions dim)
        {
            // One scale factor for both sides keeps the ratio. For example, 800x600 to width 200
            // gives 0.25 and 200x150; the casts drop fractions of a pixel.
            float percent = dim == Dimensions.Width ? (float)size / img.Width : (float)size / img.Height;
            int width = (int)(img.Width * percent);
            int height = (int)(img.Height * percent);
            // The caller owns the returned bitmap and disposes it.
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, new Rectangle(0, 0, width, height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            }
            return bmp;
        }
    }
}
