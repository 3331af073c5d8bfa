/*
 * Allows the WinRT runtime to create a managed MultiviewSourceStateChangedEventArgs from a native
 * inspectable object by wrapping that object's reference in a new projected instance.
 */
namespace ABI.Obvoto.MFComponents.Multiview;

#nullable enable

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] internal sealed class MultiviewSourceStateChangedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
{
    /// <inheritdoc cref="global::WinRT.WinRTImplementationTypeRcwFactoryAttribute.CreateInstance"/>
    public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Obvoto.MFComponents.Multiview.MultiviewSourceStateChangedEventArgs(inspectable.ObjRef);
}
