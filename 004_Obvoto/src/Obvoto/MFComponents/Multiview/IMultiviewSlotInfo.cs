/*
 * Read-only data for one slot: a source id, an active flag, a rectangle given as float X, Y, W and
 * H, and an integer ZOrder. Every member is get-only, so callers cannot change a slot through this
 * interface.
 */
namespace Obvoto.MFComponents.Multiview
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::System.Runtime.InteropServices.Guid("35C13C68-543A-5338-923E-A610A58C449E")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.Multiview.IMultiviewSlotInfo))]
    internal interface IMultiviewSlotInfo
    {
        bool Active { get; }
        float H { get; }
        string SourceId { get; }
        float W { get; }
        float X { get; }
        float Y { get; }
        int ZOrder { get; }
    }
}
