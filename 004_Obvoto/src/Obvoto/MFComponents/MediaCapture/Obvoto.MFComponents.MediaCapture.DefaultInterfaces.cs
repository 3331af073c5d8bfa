namespace Obvoto.MFComponents.MediaCapture
{
    /// <summary>
    /// Default interface of CameraUsageMonitor. Its members are reached through the class and the ABI *Methods
    /// classes, so none is declared here. The component's metadata is not in the tree: the IID is
    /// the name-based one (UUID v5 over the full name, in WinRT's namespace).
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("5824289B-DE5E-586A-816C-B99B336BFF89")]
    internal interface ICameraUsageMonitor
    {
    }
    /// <summary>
    /// Default interface of PassthroughEncoder. Its members are reached through the class and the ABI *Methods
    /// classes, so none is declared here. The component's metadata is not in the tree: the IID is
    /// the name-based one (UUID v5 over the full name, in WinRT's namespace).
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("04C499E8-D3CA-59C5-BBC4-F6A16E7A3BFF")]
    internal interface IPassthroughEncoder
    {
    }
    /// <summary>
    /// Default interface of TimeFixAudioEffect. Its members are reached through the class and the ABI *Methods
    /// classes, so none is declared here. The component's metadata is not in the tree: the IID is
    /// the name-based one (UUID v5 over the full name, in WinRT's namespace).
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("61A3FA27-7E21-56B1-ACF5-5CB9D2036FEB")]
    internal interface ITimeFixAudioEffect
    {
    }
    /// <summary>
    /// Default interface of TimeFixVideoEffect. Its members are reached through the class and the ABI *Methods
    /// classes, so none is declared here. The component's metadata is not in the tree: the IID is
    /// the name-based one (UUID v5 over the full name, in WinRT's namespace).
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("3DD9BE76-85F2-5A78-923A-348DFF8EDDFC")]
    internal interface ITimeFixVideoEffect
    {
    }
}
