/*
 * Points to compiled shader bytes and gives their length, so the pair describes one unmanaged byte
 * range.
 */
namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_SHADER_BYTECODE
    {
        public unsafe void* pShaderBytecode;

        public nuint BytecodeLength;
    }
}
