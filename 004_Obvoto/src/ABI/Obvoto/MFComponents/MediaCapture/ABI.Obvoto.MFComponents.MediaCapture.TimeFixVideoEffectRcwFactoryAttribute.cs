/*
 * Tells the runtime how to create a managed TimeFixVideoEffect wrapper for a native object.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.ComponentModel;

    using global::Windows.Foundation;
    [EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable CA1813 // Avoid unsealed attributes
    internal sealed class TimeFixVideoEffectRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
#pragma warning restore CA1813 // Avoid unsealed attributes
    {
        /// <summary>
        /// The new wrapper is built from the inspectable's object reference alone; nothing else
        /// from the inspectable is used.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => 
            new global::Obvoto.MFComponents.MediaCapture.TimeFixVideoEffect(inspectable.ObjRef);
    }
}
