/*
 * Bit flags telling how a surface will be used. The values start at 16, so
 * RENDER_TARGET_OUTPUT|SHADER_INPUT gives 48.
 */
using System;

namespace Windows.Win32.Graphics.Dxgi;
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXGI_USAGE : uint
{
    DXGI_USAGE_SHADER_INPUT = 16u,
    DXGI_USAGE_RENDER_TARGET_OUTPUT = 32u,
    DXGI_USAGE_BACK_BUFFER = 64u,
    DXGI_USAGE_SHARED = 128u,
    DXGI_USAGE_READ_ONLY = 256u,
    DXGI_USAGE_DISCARD_ON_PRESENT = 512u,
    DXGI_USAGE_UNORDERED_ACCESS = 1024u,
}
