using System;
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Turns interface pointers that native methods hand out into managed objects, for the CsWin32 friendly overloads.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class ComOrWinRTObjectMarshaller
{
    /// <summary>The interface id of <typeparamref name="T"/>: its Guid attribute.</summary>
    public static Guid GetIID<T>() => typeof(T).GUID;

    /// <summary>The runtime callable wrapper of the object behind <paramref name="pointer"/>; null for a null pointer. The caller keeps its own reference.</summary>
    public static object? ConvertToManaged(nint pointer) => pointer == 0 ? null : Marshal.GetObjectForIUnknown(pointer);
}
