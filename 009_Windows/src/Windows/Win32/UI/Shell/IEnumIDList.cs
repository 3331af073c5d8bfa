using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.UI.Shell;

[ComImport]
[Guid("000214F2-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe interface IEnumIDList
{
    /// <summary>
    /// PreserveSig keeps HRESULT so S_FALSE, returned when fewer than celt items remain, is visible
    /// rather than ignored.
    /// </summary>
    [PreserveSig]
    Windows.Win32.Foundation.HRESULT Next(uint celt, Windows.Win32.UI.Shell.Common.ITEMIDLIST** rgelt, [Optional] uint* pceltFetched);

    /// <summary>
    ///   <para>Skips over the specified number of elements in the enumeration sequence.</para>
    /// </summary>
    /// <param name="celt">
    ///   <para>Type: <b>ULONG</b></para>
    ///   <para>Number of item identifiers to skip.</para>
    /// </param>
    /// <returns>
    ///   <para>Type: <b>HRESULT</b></para>
    ///   <para>This method returns one of the following values.</para>
    /// </returns>
    /// <remarks>
    ///   <para>If there are fewer than the specified number of elements in the sequence, then Skip skips over all the remaining elements and returns S_FALSE.</para>
    /// </remarks>
    [PreserveSig]
    Windows.Win32.Foundation.HRESULT Skip(uint celt);

    /// <summary>
    ///   <para>Resets the enumeration sequence to the beginning.</para>
    /// </summary>
    /// <returns>
    ///   <para>Type: <b>HRESULT</b></para>
    ///   <para>Returns S_OK.</para>
    /// </returns>
    [PreserveSig]
    Windows.Win32.Foundation.HRESULT Reset();

    /// <summary>
    ///   <para>Creates a new item enumeration object with the same contents and state as the current one.</para>
    /// </summary>
    /// <param name="ppenum">
    ///   <para>Type: <b>IEnumIDList**</b></para>
    ///   <para>When this method returns, contains the interface pointer to the new enumeration object.</para>
    /// </param>
    /// <returns>
    ///   <para>Type: <b>HRESULT</b></para>
    ///   <para>Returns S_OK if successful, or an error value otherwise.</para>
    /// </returns>
    [PreserveSig]
    Windows.Win32.Foundation.HRESULT Clone(out IEnumIDList ppenum);
}
