// Stand-in for Emgu.CV.CvEnum (Emgu CV 2.x, .NET wrapper of OpenCV): only the enum members that
// Hardware Setup (RaltaTor.HardwareManagement1) names. Values are OpenCV's.
namespace Emgu.CV.CvEnum
{
    public enum FONT
    {
        CV_FONT_HERSHEY_TRIPLEX = 4
    }

    public enum INTER
    {
        CV_INTER_CUBIC = 2
    }

    public enum HAAR_DETECTION_TYPE
    {
        DO_CANNY_PRUNING = 1
    }
}
