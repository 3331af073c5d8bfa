namespace ABI.Obvoto.MFComponents.Multiview
{
    // The helper types that the interfaces' WindowsRuntimeHelperType attributes name. These
    // interfaces belong to one runtime class each, whose members call the matching *Methods class
    // directly, so the helper types only carry the interface's IID.
    internal static class IMultiviewCompositionInfo { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.Multiview.IMultiviewCompositionInfo).GUID; }
    internal static class IMultiviewService { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.Multiview.IMultiviewService).GUID; }
    internal static class IMultiviewSlotInfo { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.Multiview.IMultiviewSlotInfo).GUID; }
    internal static class IMultiviewSourceStateChangedEventArgs { public static global::System.Guid IID => typeof(global::Obvoto.MFComponents.Multiview.IMultiviewSourceStateChangedEventArgs).GUID; }
}
