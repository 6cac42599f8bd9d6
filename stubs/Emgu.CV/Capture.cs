// Stand-in for Emgu.CV.Capture (Emgu CV 2.x camera capture): Hardware Setup
// (RaltaTor.HardwareManagement1) only declares a field of this type and calls nothing on it.
namespace Emgu.CV
{
    public class Capture
    {
    }
}
