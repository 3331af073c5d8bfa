/*
 * Flags for creating a factory. The one bit, 1, asks for the debug layer.
 */
using System;

namespace Windows.Win32.Graphics.Dxgi;
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXGI_CREATE_FACTORY_FLAGS : uint
{
    DXGI_CREATE_FACTORY_DEBUG = 1u,
}
