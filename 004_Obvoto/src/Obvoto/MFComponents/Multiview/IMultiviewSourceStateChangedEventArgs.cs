/*
 * Carries a source id string and an active flag, the same pair of values that
 * IMultiviewService.SetSourceActive takes as sourceId and isActive.
 */
namespace Obvoto.MFComponents.Multiview
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("2BCA68C1-9010-5206-AABA-BC61364D3061")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSourceStateChangedEventArgs))]
    internal interface IMultiviewSourceStateChangedEventArgs
    {
        bool IsActive { get; }
        string SourceId { get; }
    }
}
