/*
 * Declares the COM interface that maps a point on the output back to a point on an input stream.
 * Coordinates go in and come out as floats, and the output and input streams are chosen by index.
 * The mapped point arrives through the two out parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("1F6A9F17-E70B-4E24-8AE4-0B2C3BA7A4AE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoPositionMapper
    {
        void MapOutputCoordinateToInputStream(float xOut, float yOut, uint dwOutputStreamIndex, uint dwInputStreamIndex, out float pxIn, out float pyIn);
    }
}
