/*
 * Wraps one resource barrier as a type tag, flags and a union holding a transition, aliasing or
 * UAV barrier. The fields follow the native layout, so arrays of this struct can be handed to
 * native code.
 */
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.Graphics.Direct3D12
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct D3D12_RESOURCE_BARRIER
    {
        /// <summary>
        /// Type picks the union member to read: TRANSITION means Anonymous.Transition, ALIASING
        /// means Anonymous.Aliasing, and UAV means Anonymous.UAV.
        /// </summary>
        public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER_TYPE Type;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER_FLAGS Flags;

        public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_BARRIER._Anonymous_e__Union Anonymous;

        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        public partial struct _Anonymous_e__Union
        {
            /// <summary>
            /// All three members share offset 0, so filling one overwrites the others, and the
            /// union takes the size of its largest member.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_TRANSITION_BARRIER_unmanaged Transition;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_ALIASING_BARRIER_unmanaged Aliasing;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public global::Windows.Win32.Graphics.Direct3D12.D3D12_RESOURCE_UAV_BARRIER_unmanaged UAV;
        }
    }
}
