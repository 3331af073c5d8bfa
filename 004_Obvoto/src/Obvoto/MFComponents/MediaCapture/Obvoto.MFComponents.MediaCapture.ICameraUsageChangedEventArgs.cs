/*
 * Carries camera usage details for a change notification: an exclusive owner, flags for other
 * apps, and lists of process IDs.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("FB2693A7-BF87-502E-B119-C43599A246D1")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.ICameraUsageChangedEventArgs))]
    internal interface ICameraUsageChangedEventArgs
    {
        uint ExclusiveProcessId { get; }
        bool IsInExclusiveUseByOtherApp { get; }
        bool IsStreamingInOtherApp { get; }
        /// <summary>
        /// Both lists are read-only views of uint process IDs, comparable with ExclusiveProcessId
        /// and ICameraProcessUsage.ProcessId.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<uint> ProcessIdsUsing { get; }
        System.Collections.Generic.IReadOnlyList<uint> StreamingProcessIds { get; }
    }
}
