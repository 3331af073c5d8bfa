/*
 * Internal interface with one read-only string, CompositionId. It is the same kind of key that
 * IMultiviewService takes for disposing a composition or toggling a source.
 */
namespace Obvoto.MFComponents.Multiview
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("C4A6762B-E56C-55D3-9390-013AF9500D13")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.Multiview.IMultiviewCompositionInfo))]
    internal interface IMultiviewCompositionInfo
    {
        string CompositionId { get; }
    }
}
