using System;
using System.Reflection;

namespace Zaltezo.Tests
{
    /// <summary>
    /// The forms' own members that the tests reach by name, as the designer and the program reach them.
    /// </summary>
    static class Members
    {
        /// <summary>A field of the object by name, of any visibility, instance or static.</summary>
        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
        }

        /// <summary>Runs a form's event handler by name, as its control would.</summary>
        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }
    }
}
