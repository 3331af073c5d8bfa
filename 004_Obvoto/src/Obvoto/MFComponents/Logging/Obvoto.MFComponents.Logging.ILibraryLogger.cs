namespace Obvoto.MFComponents.Logging
{
    /// <summary>
    /// Default interface of LibraryLogger. Its members are reached through the class and the ABI *Methods
    /// classes, so none is declared here. The component's metadata is not in the tree: the IID is
    /// the name-based one (UUID v5 over the full name, in WinRT's namespace).
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("F3D675D5-9E34-58D6-BF8A-27B552B4EC16")]
    internal interface ILibraryLogger
    {
    }
}
