// Stand-in for the helpgen8 COM server, which is a Windows program and is not rebuilt here.
// Register gives COM a class factory for each coclass, as a registered server does, and every
// stand-in member writes one line to Log: its name and the arguments it received.
namespace helpgen8.Stubs
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;

    public static class StandInServer
    {
        private const uint CLSCTX_LOCAL_SERVER = 4;
        private const uint REGCLS_MULTIPLEUSE = 1;

        public static TextWriter Log = Console.Out;

        [DllImport("ole32")]
        private static extern int CoRegisterClassObject(ref Guid rclsid, [MarshalAs(UnmanagedType.IUnknown)] object pUnk, uint dwClsContext, uint flags, out uint lpdwRegister);

        public static void Register()
        {
            Register(typeof(CHelpGenServerClass), () => new CHelpGenServerStandIn());
            Register(typeof(CHelpGenPopupMenuClass), () => new CHelpGenPopupMenuStandIn());
            Register(typeof(CHelpGenServerProxyClass), () => new CHelpGenServerProxyStandIn());
            Register(typeof(CHelpPrjSourceItemClass), () => new CHelpPrjSourceItemStandIn());
            Register(typeof(CTraceLogClass), () => new CTraceLogStandIn());
        }

        private static void Register(Type coclass, Func<object> create)
        {
            Guid clsid = coclass.GUID;
            uint cookie;
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, new ClassFactory(create), CLSCTX_LOCAL_SERVER, REGCLS_MULTIPLEUSE, out cookie));
        }

        /// <summary>
        /// Writes the member's name and its arguments: strings quoted, VARIANTs with their .NET type.
        /// </summary>
        internal static void Write(string member, params object[] args)
        {
            Log.WriteLine(member + "(" + string.Join(", ", args.Select(Format)) + ")");
        }

        /// <summary>
        /// Not a string, so Write does not quote it.
        /// </summary>
        internal static FormattableString Variant(object value)
        {
            return value == null ? null : (FormattableString)$"{Format(value)} as {value.GetType().Name}";
        }

        private static string Format(object value)
        {
            return value is string ? "\"" + value + "\"" : value == null ? "null" : value.ToString();
        }
    }

    [ComImport, Guid("00000001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClassFactory
    {
        [PreserveSig]
        int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);
        [PreserveSig]
        int LockServer(bool fLock);
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class ClassFactory : IClassFactory
    {
        private readonly Func<object> create;

        public ClassFactory(Func<object> create)
        {
            this.create = create;
        }

        public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(this.create());
            int hr = Marshal.QueryInterface(unknown, ref riid, out ppvObject);
            Marshal.Release(unknown);
            return hr;
        }

        public int LockServer(bool fLock)
        {
            return 0;
        }
    }
}
