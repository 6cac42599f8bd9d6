namespace Zaltezo._7
{
    /// <summary>
    /// Values of Program.devicemodel that the attendance code names.
    /// </summary>
    public static class DeviceModel
    {
        /// <summary>
        /// Leave is not looked up day by day for this model (AttendanceProcess_Access_inOut tests the same value as 2).
        /// </summary>
        public const int Biomatric = 2;
    }
}
