/*
 * Supplies the factory that creates a managed PassthroughEncoder when the runtime needs a wrapper
 * for a native object of that class.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.ComponentModel;

    using global::Windows.Foundation;
    [EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable CA1813
    internal sealed class PassthroughEncoderRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
#pragma warning restore CA1813
    {
        /// <summary>
        /// Only the inspectable's object reference reaches the new wrapper.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => 
            new global::Obvoto.MFComponents.MediaCapture.PassthroughEncoder(inspectable.ObjRef);
    }
}
