// Stand-in for Emgu.CV.UI.ImageBox (Emgu CV 2.x): a PictureBox that shows the Image it is given,
// as Hardware Setup (RaltaTor.HardwareManagement1) uses it.
using System.Windows.Forms;

namespace Emgu.CV.UI
{
    public class ImageBox : PictureBox
    {
        private IImage mImage;

        public new IImage Image
        {
            get { return mImage; }
            set
            {
                mImage = value;
                base.Image = value == null ? null : value.Bitmap;
            }
        }
    }
}
