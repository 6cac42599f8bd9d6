
/*
 * Defines a public class with no members beyond a parameterless constructor that does nothing.
 */
namespace RaltaTor
{
    public class DeviceCommEty
    {
        public DeviceCommEty()
        {
        }
    }
}
