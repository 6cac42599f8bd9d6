// Stand-in for Emgu.CV.Structure (Emgu CV 2.x): only the types and members that Hardware Setup
// (RaltaTor.HardwareManagement1) uses.
using System.Drawing;
using Emgu.CV.CvEnum;

namespace Emgu.CV.Structure
{
    /// <summary>The blue-green-red colour type of Image&lt;Bgr, byte&gt;.</summary>
    public struct Bgr
    {
    }

    /// <summary>One detected object: its rectangle in the image.</summary>
    public struct MCvAvgComp
    {
        public Rectangle rect;
    }

    /// <summary>Font settings for drawing text on an image (the stand-in draws none).</summary>
    public struct MCvFont
    {
        public FONT font;
        public double hscale;
        public double vscale;

        public MCvFont(FONT font, double hscale, double vscale)
        {
            this.font = font;
            this.hscale = hscale;
            this.vscale = vscale;
        }
    }
}
