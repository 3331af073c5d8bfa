/*
 * Internal interface with two void calls keyed by composition id strings. One disposes a
 * composition; the other sets a single source in it active or inactive. Neither returns a result.
 */
namespace Obvoto.MFComponents.Multiview
{
    [global::System.Runtime.InteropServices.Guid("E74CA8E9-5D82-5740-9DED-054C895EE747")]
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.Multiview.IMultiviewService))]
    internal interface IMultiviewService
    {
        void DisposeComposition(string compositionId);
        void SetSourceActive(string compositionId, string sourceId, bool isActive);
    }
}
