// SFC3KCSharpSample.Constants: sizes the SFC3K terminal calls (sfc3k.SFC3KPCDLL) use, as Hardware
// Setup (RaltaTor.HardwareManagement1) reads them. Written from its callers.
namespace SFC3KCSharpSample
{
    public static class Constants
    {
        /// <summary>Bytes of one user's enroll data (GetEnrollData/SetEnrollData buffer; a TSG row's FPData1).</summary>
        public const int ENROLL_DATA_SIZE = 1680;
    }
}
