/*
 * Wraps a COM collection of IUnknown elements that can be counted, read, appended, inserted,
 * removed one at a time, or cleared. Elements cross as plain object, marshaled as IUnknown, so any
 * COM object fits and callers cast the results to the interface they expect.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("5BC8A76B-869A-46A3-9B03-FA218A66AEBE")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFCollection
{
    void GetElementCount(out uint pcElements);

    /// <summary>
    /// The returned pointer comes back inside a runtime wrapper. Indexes are zero-based up to one
    /// less than GetElementCount, so with three elements they run from 0 to 2.
    /// </summary>
    void GetElement(uint dwElementIndex, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppUnkElement);

    void AddElement([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkElement);

    /// <summary>
    /// RemoveElement also hands back the removed element, so the caller keeps a reference to it
    /// after it leaves the collection.
    /// </summary>
    void RemoveElement(uint dwElementIndex, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppUnkElement);

    void InsertElementAt(uint dwIndex, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnknown);

    void RemoveAllElements();
}
