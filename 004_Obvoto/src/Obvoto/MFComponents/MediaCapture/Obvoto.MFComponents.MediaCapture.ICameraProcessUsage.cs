/*
 * Describes how one process uses a camera: whether it controls the camera, whether it streams, and
 * its process ID.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("270145CC-84DE-56E5-AF1A-311D0D7A4D0F")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.ICameraProcessUsage))]
    internal interface ICameraProcessUsage
    {
        bool IsController { get; }
        bool IsStreaming { get; }
        /// <summary>
        /// Unsigned 32-bit, matching the uint process IDs in ICameraUsageChangedEventArgs.
        /// </summary>
        uint ProcessId { get; }
    }
}
