using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Gdi
{
    /// <summary>Whether a DIB's color table holds RGB values or palette indexes.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum DIB_USAGE : uint
    {
        /// <summary>
        /// DIB_RGB_COLORS reads color-table entries as RGBQUADs; DIB_PAL_COLORS reads them as
        /// 16-bit indexes into the selected palette.
        /// </summary>
        DIB_RGB_COLORS = 0U,
        DIB_PAL_COLORS = 1U,
    }

    /// <summary>
    /// biSize must hold this struct's size, 40 bytes, so GDI knows the header version. A negative
    /// biHeight makes the DIB top-down, a positive one bottom-up.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct BITMAPINFOHEADER
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public uint biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;
    }

    /// <summary>
    /// Blue comes first, so a little-endian 32-bit pixel reads as 0xAARRGGBB.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct RGBQUAD
    {
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    }

    /// <summary>A DIB header followed by its color table (declared with one entry, as in wingdi.h).</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct BITMAPINFO
    {
        public BITMAPINFOHEADER bmiHeader;
        /// <summary>
        /// Declares one entry; a larger color table needs a buffer sized for the header plus every
        /// entry.
        /// </summary>
        public RGBQUAD bmiColors;
    }

    /// <summary>How UpdateLayeredWindow/AlphaBlend blend source over destination.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct BLENDFUNCTION
    {
        /// <summary>
        /// BlendOp must be AC_SRC_OVER (0) and BlendFlags 0; AlphaFormat AC_SRC_ALPHA (1) uses
        /// per-pixel alpha, which must be premultiplied.
        /// </summary>
        public byte BlendOp;
        public byte BlendFlags;
        /// <summary>
        /// 255 applies the per-pixel alpha unchanged; 0 makes the whole source transparent.
        /// </summary>
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }

    /// <summary>Owns a GDI object (bitmap, brush, region, ...) and deletes it with DeleteObject.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public class DeleteObjectSafeHandle : SafeHandle
    {
        /// <summary>
        /// Passed to the base as its invalid value; IsInvalid also rejects zero, and SafeHandle
        /// never calls ReleaseHandle on an invalid handle.
        /// </summary>
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1L);

        /// <summary>
        /// The parameterless constructor lets P/Invoke create the handle and fill it from a return
        /// value.
        /// </summary>
        public DeleteObjectSafeHandle() : base(INVALID_HANDLE_VALUE, true)
        {
        }

        /// <summary>
        /// With ownsHandle false, disposing leaves the GDI object alive.
        /// </summary>
        public DeleteObjectSafeHandle(IntPtr preexistingHandle, bool ownsHandle = true) : base(INVALID_HANDLE_VALUE, ownsHandle)
        {
            this.SetHandle(preexistingHandle);
        }

        public override bool IsInvalid => this.handle.ToInt64() == -1L || this.handle.ToInt64() == 0L;

        /// <summary>
        /// DeleteObject returns nonzero on success; false reports the failed release to the runtime
        /// instead of throwing.
        /// </summary>
        protected override bool ReleaseHandle() => DeleteObject(this.handle) != 0;

        [DllImport("GDI32.dll", ExactSpelling = true)]
        private static extern int DeleteObject(IntPtr ho);
    }
}

namespace Windows.Win32.UI.Controls
{
    /// <summary>Frame margins (DwmExtendFrameIntoClientArea).</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MARGINS
    {
        /// <summary>
        /// Setting every edge negative, e.g. -1, extends the frame across the whole client area.
        /// </summary>
        public int cxLeftWidth;
        public int cxRightWidth;
        public int cyTopHeight;
        public int cyBottomHeight;
    }
}

namespace Windows.Win32.UI.WindowsAndMessaging
{
    /// <summary>
    /// SWP_FRAMECHANGED/SWP_DRAWFRAME and SWP_NOOWNERZORDER/SWP_NOREPOSITION share bits, so
    /// ToString can print either name.
    /// </summary>
    [Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum SET_WINDOW_POS_FLAGS : uint
    {
        SWP_NOSIZE = 0x00000001,
        SWP_NOMOVE = 0x00000002,
        SWP_NOZORDER = 0x00000004,
        SWP_NOREDRAW = 0x00000008,
        SWP_NOACTIVATE = 0x00000010,
        SWP_FRAMECHANGED = 0x00000020,
        SWP_DRAWFRAME = 0x00000020,
        SWP_SHOWWINDOW = 0x00000040,
        SWP_HIDEWINDOW = 0x00000080,
        SWP_NOCOPYBITS = 0x00000100,
        SWP_NOOWNERZORDER = 0x00000200,
        SWP_NOREPOSITION = 0x00000200,
        SWP_NOSENDCHANGING = 0x00000400,
        SWP_DEFERERASE = 0x00002000,
        SWP_ASYNCWINDOWPOS = 0x00004000,
    }

    /// <summary>
    /// ULW_ALPHA uses the BLENDFUNCTION, ULW_COLORKEY the color key, and ULW_OPAQUE neither.
    /// </summary>
    [Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum UPDATE_LAYERED_WINDOW_FLAGS : uint
    {
        ULW_COLORKEY = 0x00000001,
        ULW_ALPHA = 0x00000002,
        ULW_OPAQUE = 0x00000004,
        ULW_EX_NORESIZE = 0x00000008,
    }
}

namespace Windows.Win32.System.Registry
{
    /// <summary>A registry key handle.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public readonly partial struct HKEY : IEquatable<HKEY>
    {
        public readonly IntPtr Value;

        public HKEY(IntPtr value) => this.Value = value;

        public static HKEY Null => default;

        /// <summary>
        /// Compares against zero only; predefined root keys are not null.
        /// </summary>
        public bool IsNull => this.Value == default;

        public static implicit operator IntPtr(HKEY value) => value.Value;

        public static explicit operator HKEY(IntPtr value) => new HKEY(value);

        public static bool operator ==(HKEY left, HKEY right) => left.Value == right.Value;

        public static bool operator !=(HKEY left, HKEY right) => !(left == right);

        public bool Equals(HKEY other) => this.Value == other.Value;

        public override bool Equals(object? obj) => obj is HKEY other && this.Equals(other);

        public override int GetHashCode() => this.Value.GetHashCode();

        public override string ToString() => $"0x{this.Value:x}";
    }

    /// <summary>
    /// Aliases share values, such as REG_DWORD with REG_DWORD_LITTLE_ENDIAN and REG_QWORD with
    /// REG_QWORD_LITTLE_ENDIAN, so ToString can print either.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum REG_VALUE_TYPE : uint
    {
        REG_NONE = 0U,
        REG_SZ = 1U,
        REG_EXPAND_SZ = 2U,
        REG_BINARY = 3U,
        REG_DWORD = 4U,
        REG_DWORD_LITTLE_ENDIAN = 4U,
        REG_DWORD_BIG_ENDIAN = 5U,
        REG_LINK = 6U,
        REG_MULTI_SZ = 7U,
        REG_RESOURCE_LIST = 8U,
        REG_FULL_RESOURCE_DESCRIPTOR = 9U,
        REG_RESOURCE_REQUIREMENTS_LIST = 10U,
        REG_QWORD = 11U,
        REG_QWORD_LITTLE_ENDIAN = 11U,
    }
}

namespace Windows.Win32.System.WinRT
{
    /// <summary>
    /// No member is 0, so default(DISPATCHERQUEUE_THREAD_TYPE) is not one of the listed values.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum DISPATCHERQUEUE_THREAD_TYPE
    {
        DQTYPE_THREAD_DEDICATED = 1,
        DQTYPE_THREAD_CURRENT = 2,
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum DISPATCHERQUEUE_THREAD_APARTMENTTYPE
    {
        DQTAT_COM_NONE = 0,
        DQTAT_COM_ASTA = 1,
        DQTAT_COM_STA = 2,
    }

    /// <summary>Options for CreateDispatcherQueueController.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct DispatcherQueueOptions
    {
        /// <summary>
        /// Must be set to the struct's size before the call: three 4-byte fields, 12 bytes.
        /// </summary>
        public uint dwSize;
        public DISPATCHERQUEUE_THREAD_TYPE threadType;
        public DISPATCHERQUEUE_THREAD_APARTMENTTYPE apartmentType;
    }
}

namespace Windows.Win32.CsWin32.InteropServices
{
    /// <summary>
    /// Marshals a WinRT object returned through an out parameter of a P/Invoke: the cookie names
    /// the projected class (e.g. "Windows.System.DispatcherQueueController"), whose static
    /// FromAbi(IntPtr) builds the managed object.
    /// </summary>
    public sealed class WinRTCustomMarshaler : ICustomMarshaler
    {
        private readonly string _winrtClassName;
        private bool _lookedUp;
        private global::System.Reflection.MethodInfo? _fromAbi;

        private WinRTCustomMarshaler(string cookie) => _winrtClassName = cookie;

        /// <summary>
        /// Each call makes a fresh instance, so the FromAbi lookup is cached per instance, not
        /// shared.
        /// </summary>
        public static ICustomMarshaler GetInstance(string cookie) => new WinRTCustomMarshaler(cookie);

        public void CleanUpManagedData(object ManagedObj)
        {
        }

        /// <summary>
        /// Releases one COM reference on the native pointer; the managed object must hold its own.
        /// </summary>
        public void CleanUpNativeData(IntPtr pNativeData) => Marshal.Release(pNativeData);

        /// <summary>
        /// -1 is what ICustomMarshaler expects when the native data is not a value type.
        /// </summary>
        public int GetNativeDataSize() => -1;

        /// <summary>
        /// Only native-to-managed marshaling is supported; passing an object in throws.
        /// </summary>
        public IntPtr MarshalManagedToNative(object ManagedObj) => throw new NotSupportedException();

        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "The projected class is named by the caller and kept by its own use.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2057")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2075")]
        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            // The lookup runs once per instance, and a failed one is cached too, so later calls go
            // straight to the fallback.
            if (!_lookedUp)
            {
                _lookedUp = true;
                // Tries the Windows SDK projection assembly first, then the bare name, which
                // searches only the calling assembly and the core library.
                var type = Type.GetType(_winrtClassName + ", Microsoft.Windows.SDK.NET")
                           ?? Type.GetType(_winrtClassName);
                // Matches only a public static FromAbi(IntPtr); any other signature leaves
                // _fromAbi null.
                _fromAbi = type?.GetMethod("FromAbi", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static, [typeof(IntPtr)]);
            }

            if (_fromAbi is null)
            {
                // The fallback returns a generic inspectable wrapper, not an instance of the named
                // class.
                return global::WinRT.MarshalInspectable<object>.FromAbi(pNativeData);
            }

            // The target is null because FromAbi is static.
            return _fromAbi.Invoke(null, [pNativeData])!;
        }
    }
}
