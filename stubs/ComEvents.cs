// Stand-in for the part of the .NET Framework runtime on Windows that routes an event of a coclass
// to the event provider that [ComEventInterface] names; Mono does not do it.
namespace helpgen8.Stubs
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public static class ComEvents
    {
        /// <summary>
        /// Creates the provider of the event interface T for the COM object and returns it as T, so
        /// that +=, -= and Dispose run the provider.
        /// </summary>
        public static T Of<T>(object comObject)
        {
            ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            return (T)Activator.CreateInstance(events.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { comObject }, null);
        }
    }
}
