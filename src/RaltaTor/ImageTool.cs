// ImageTool: prepares a person's photo for a face terminal (Hardware Setup's FCard upload from
// EnrollPhoto\<id>.jpg): scaled to fit the size the device takes and saved as a JPEG no larger than
// its byte limit. Written from its caller, over System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace RaltaTor
{
    public static class ImageTool
    {
        /// <summary>
        /// Returns the photo as a JPEG of at most maxBytes, scaled down to fit width x height (never
        /// scaled up). With keepRatio the picture keeps its proportions inside that box, else it is
        /// stretched to it. The JPEG quality is lowered step by step until the size fits; the last
        /// try is returned when even the lowest quality is larger.
        /// </summary>
        public static byte[] ConvertImage(byte[] photo, int width, int height, int maxBytes, bool keepRatio)
        {
            using (MemoryStream input = new MemoryStream(photo))
            using (Image source = Image.FromStream(input))
            {
                int w = source.Width;
                int h = source.Height;
                if (w > width || h > height)
                {
                    if (keepRatio)
                    {
                        double scale = Math.Min((double)width / w, (double)height / h);
                        w = Math.Max(1, (int)(w * scale));
                        h = Math.Max(1, (int)(h * scale));
                    }
                    else
                    {
                        w = width;
                        h = height;
                    }
                }

                using (Bitmap scaled = new Bitmap(w, h))
                {
                    using (Graphics g = Graphics.FromImage(scaled))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(source, 0, 0, w, h);
                    }

                    ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                    byte[] result = null;
                    for (long quality = 90; quality >= 10; quality -= 10)
                    {
                        using (MemoryStream output = new MemoryStream())
                        {
                            EncoderParameters parameters = new EncoderParameters(1);
                            parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                            scaled.Save(output, jpeg, parameters);
                            result = output.ToArray();
                        }
                        if (result.Length <= maxBytes) break;
                    }
                    return result;
                }
            }
        }
    }
}
