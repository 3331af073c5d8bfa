namespace Windows.Win32.System.Ole;

/// <summary>
/// Only the first bound is declared in the struct; the remaining cDims - 1 bounds follow it in the
/// same memory block.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct ARRAYDESC
{
    public global::Windows.Win32.System.Com.TYPEDESC tdescElem;

    public ushort cDims;

    /// <summary>
    /// Holds cDims entries inline, so the real size grows with cDims and must come from SizeOf
    /// rather than sizeof.
    /// </summary>
    public VariableLengthInlineArray<global::Windows.Win32.System.Com.SAFEARRAYBOUND> rgbounds;

    /// <summary>Gets the size, in bytes, required to store the specified number of elements.</summary>
    /// <param name="count">The number of elements.</param>
    /// <returns>The size, in bytes, required to store the specified number of elements.</returns>
    public static unsafe int SizeOf(int count)
    {
        var size = sizeof(ARRAYDESC);

        if (count > 1)
        {
            // One bound is already counted in sizeof(ARRAYDESC), so only the extra ones are added;
            // for 3 dimensions that is 2 more SAFEARRAYBOUND sizes. Checked throws on int overflow
            // instead of returning a wrapped size.
            size += checked((count - 1) * sizeof(global::Windows.Win32.System.Com.SAFEARRAYBOUND));
        }
        else if (count < 0)
        {
            // A count of 0 or 1 returns the plain struct size, while a negative count has no
            // meaningful size and is rejected.
            throw new global::System.ArgumentOutOfRangeException();
        }

        return size;
    }
}
