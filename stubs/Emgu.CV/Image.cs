// Stand-in for Emgu.CV.Image<TColor, TDepth> and Emgu.CV.IImage (Emgu CV 2.x, .NET wrapper of
// OpenCV): only the members Hardware Setup (RaltaTor.HardwareManagement1) calls, over a
// System.Drawing bitmap. The pixels are kept as a 24-bit blue-green-red bitmap, the layout of
// Image<Bgr, byte>, the only kind the callers use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public interface IImage
    {
        Bitmap Bitmap { get; }
    }

    public class Image<TColor, TDepth> : IImage
    {
        private readonly Bitmap mBitmap;

        /// <summary>Reads an image file (any format System.Drawing reads).</summary>
        public Image(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            using (System.Drawing.Image picture = System.Drawing.Image.FromStream(fs))
            {
                mBitmap = To24Bit(picture, picture.Width, picture.Height);
            }
        }

        internal Image(Bitmap bitmap)
        {
            mBitmap = bitmap;
        }

        public Bitmap Bitmap
        {
            get { return mBitmap; }
        }

        /// <summary>A copy of the part of the image inside roi.</summary>
        public Image<TColor, TDepth> Copy(Rectangle roi)
        {
            Rectangle part = Rectangle.Intersect(roi, new Rectangle(0, 0, mBitmap.Width, mBitmap.Height));
            return new Image<TColor, TDepth>(mBitmap.Clone(part, PixelFormat.Format24bppRgb));
        }

        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>()
        {
            return new Image<TOtherColor, TOtherDepth>(To24Bit(mBitmap, mBitmap.Width, mBitmap.Height));
        }

        /// <summary>A copy scaled to width x height (bicubic, as CV_INTER_CUBIC asks).</summary>
        public Image<TColor, TDepth> Resize(int width, int height, INTER interpolationType)
        {
            return new Image<TColor, TDepth>(To24Bit(mBitmap, width, height));
        }

        /// <summary>Runs the cascade over each colour channel (blue, green, red) and returns the objects
        /// found in each. The Canny pruning flag only speeds the real detector up and is not applied.</summary>
        public MCvAvgComp[][] DetectHaarCascade(HaarCascade haarObj, double scaleFactor, int minNeighbors, HAAR_DETECTION_TYPE flag, Size minSize)
        {
            int width = mBitmap.Width, height = mBitmap.Height;
            BitmapData data = mBitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] pixels = new byte[data.Stride * height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            int stride = data.Stride;
            mBitmap.UnlockBits(data);

            MCvAvgComp[][] result = new MCvAvgComp[3][];
            byte[] plane = new byte[width * height];
            for (int channel = 0; channel < 3; channel++)
            {
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        plane[y * width + x] = pixels[y * stride + x * 3 + channel];
                Rectangle[] found = haarObj.Detect(plane, width, height, scaleFactor, minNeighbors, minSize);
                result[channel] = new MCvAvgComp[found.Length];
                for (int i = 0; i < found.Length; i++) result[channel][i].rect = found[i];
            }
            return result;
        }

        private static Bitmap To24Bit(System.Drawing.Image source, int width, int height)
        {
            Bitmap copy = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(copy))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(source, new Rectangle(0, 0, width, height));
            }
            return copy;
        }
    }
}
