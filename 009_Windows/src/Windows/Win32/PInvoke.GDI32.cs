/*
 * Declares the GDI memory context pair: CreateCompatibleDC makes a context compatible with hdc,
 * and each such context is freed with one DeleteDC.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32;

/// <summary>Imports from GDI32.dll.</summary>
public static partial class PInvoke
{
    [DllImport("GDI32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern HDC CreateCompatibleDC(HDC hdc);

    [DllImport("GDI32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern BOOL DeleteDC(HDC hdc);
}
