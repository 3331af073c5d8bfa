/*
 * Gives the WinRT runtime a way to build a managed CameraUsageChangedEventArgs from a native
 * inspectable object by passing that object's reference to the projected class's constructor.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture;

#nullable enable

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] internal sealed class CameraUsageChangedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
{
    /// <inheritdoc cref="global::WinRT.WinRTImplementationTypeRcwFactoryAttribute.CreateInstance"/>
    public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs(inspectable.ObjRef);
}
