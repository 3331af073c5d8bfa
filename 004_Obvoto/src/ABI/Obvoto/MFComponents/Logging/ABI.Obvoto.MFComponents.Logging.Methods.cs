// ABI *Methods of the Obvoto.MFComponents projection that no file of this part held: each interface's IID and the
// vtable calls that the projected classes make, in CsWinRT's generated shape. The component's metadata is not in
// the tree, so the vtable slot of each member follows the order in which the C# projection declares it (methods,
// then properties, as CsWinRT emits them from metadata order; where the interface lists fewer members than its
// class, the class's order), after the six IInspectable slots; the event slots already known from the files are
// kept. The native component behind these calls is not rebuilt here.
namespace ABI.Obvoto.MFComponents.Logging
{
    internal static unsafe partial class ILibraryLoggerMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xD5, 0x75, 0xD6, 0xF3, 0x34, 0x9E, 0xD6, 0x58, 0xBF, 0x8A, 0x27, 0xB5, 0x52, 0xB4, 0xEC, 0x16 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }
    }

    internal static unsafe partial class ILibraryLoggerStaticsMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0xEF, 0xB6, 0x0F, 0xD1, 0x2E, 0x29, 0x9A, 0x55, 0xAA, 0x57, 0xD4, 0xFA, 0x3B, 0x55, 0xC2, 0xC7 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        public static unsafe global::Obvoto.MFComponents.Logging.ILogger get_Logger(global::WinRT.IObjectReference _obj)
        {
            var ThisPtr = _obj.ThisPtr;
            global::System.IntPtr __retval = default;
            try
            {
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, &__retval));
                global::System.GC.KeepAlive(_obj);
                return global::WinRT.MarshalInterface<global::Obvoto.MFComponents.Logging.ILogger>.FromAbi(__retval);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
        }
        public static unsafe void set_Logger(global::WinRT.IObjectReference _obj, global::Obvoto.MFComponents.Logging.ILogger value)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.ObjectReferenceValue __value = default;
            try
            {
                __value = global::WinRT.MarshalInterface<global::Obvoto.MFComponents.Logging.ILogger>.CreateMarshaler2(value, global::ABI.Obvoto.MFComponents.Logging.ILoggerMethods.IID);
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[7](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__value)));
                global::System.GC.KeepAlive(_obj);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__value);
            }
        }
    }

    public static unsafe partial class ILoggerMethods
    {
        public static ref readonly global::System.Guid IID
        {
            get
            {
                global::System.ReadOnlySpan<byte> data = new byte[] { 0x8C, 0x4E, 0xD3, 0x60, 0x7A, 0x24, 0x56, 0x5C, 0x9E, 0x4D, 0xE1, 0x26, 0x4F, 0xE3, 0xA8, 0x76 };
                return ref global::System.Runtime.CompilerServices.Unsafe.As<byte, global::System.Guid>(ref global::System.Runtime.InteropServices.MemoryMarshal.GetReference(data));
            }
        }

        public static unsafe void Log(global::WinRT.IObjectReference _obj, global::Obvoto.MFComponents.Logging.LogLevel logLevel, string moduleName, string message)
        {
            var ThisPtr = _obj.ThisPtr;
            global::WinRT.MarshalString.Pinnable __moduleName = new(moduleName);
            global::WinRT.MarshalString.Pinnable __message = new(message);
            fixed (void* ___moduleName = __moduleName)
            {
                fixed (void* ___message = __message)
                {
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Obvoto.MFComponents.Logging.LogLevel, global::System.IntPtr, global::System.IntPtr, int>**)ThisPtr)[6](ThisPtr, logLevel, global::WinRT.MarshalString.GetAbi(ref __moduleName), global::WinRT.MarshalString.GetAbi(ref __message)));
                    global::System.GC.KeepAlive(_obj);
                }
            }
        }
    }
}
