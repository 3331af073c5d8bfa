using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>
/// The trailing array of a Win32 struct whose length is known only at run time: the struct declares
/// the first element, and the rest follow it in the same allocation.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct VariableLengthInlineArray<T>
    where T : unmanaged
{
    public T e0;

    [UnscopedRef]
    public ref T this[int index] => ref Unsafe.Add(ref this.e0, index);

    [UnscopedRef]
    public Span<T> AsSpan(int length) => MemoryMarshal.CreateSpan(ref this.e0, length);
}
