namespace Windows.Win32.System.Com;

/// <summary>The header of an OLE safe array; rgsabound holds cDims bounds, of which only the first is declared.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public unsafe partial struct SAFEARRAY
{
    public ushort cDims;
    public ADVANCED_FEATURE_FLAGS fFeatures;
    public uint cbElements;
    public uint cLocks;
    public void* pvData;
    public VariableLengthInlineArray<SAFEARRAYBOUND> rgsabound;
}
