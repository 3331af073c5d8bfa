/*
 * Bit flags for presenting a frame. Each value is one bit, so TEST|DO_NOT_WAIT gives 9.
 */
using System;

namespace Windows.Win32.Graphics.Dxgi;
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXGI_PRESENT : uint
{
    DXGI_PRESENT_TEST = 1u,
    DXGI_PRESENT_DO_NOT_SEQUENCE = 2u,
    DXGI_PRESENT_RESTART = 4u,
    DXGI_PRESENT_DO_NOT_WAIT = 8u,
    DXGI_PRESENT_STEREO_PREFER_RIGHT = 16u,
    DXGI_PRESENT_STEREO_TEMPORARY_MONO = 32u,
    DXGI_PRESENT_RESTRICT_TO_OUTPUT = 64u,
    DXGI_PRESENT_USE_DURATION = 256u,
    DXGI_PRESENT_ALLOW_TEARING = 512u,
}
