namespace ABI.Obvoto.MFComponents.Logging
{
    // The helper types that the interfaces' WindowsRuntimeHelperType attributes name. These
    // interfaces belong to one runtime class each, whose members call the matching *Methods class
    // directly, so the helper types only carry the interface's IID.
    internal static class ILibraryLoggerStatics { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.Logging.ILibraryLoggerStatics).GUID; }
}
