/*
 * Supplies the factory that turns a runtime IInspectable into a managed LibraryLogger.
 */
namespace ABI.Obvoto.MFComponents.Logging
{
    using global::System;
    using global::System.ComponentModel;

    using global::Windows.Foundation;
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#pragma warning disable CA1813 // Avoid unsealed attributes
    internal sealed class LibraryLoggerRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
#pragma warning restore CA1813 // Avoid unsealed attributes
    {
        /// <summary>
        /// Builds the managed wrapper from the inspectable's object reference; the inspectable
        /// itself is not passed on.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => 
            new global::Obvoto.MFComponents.Logging.LibraryLogger(inspectable.ObjRef);
    }
}
