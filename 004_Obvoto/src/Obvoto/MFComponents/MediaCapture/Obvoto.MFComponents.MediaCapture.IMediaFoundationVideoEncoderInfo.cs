/*
 * Describes one video encoder: its name, class ID, hardware flags, adapter, and the subtypes it
 * supports or has verified.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("0943E283-323B-514F-BE13-D0DC7BEB763E")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationVideoEncoderInfo))]
    internal interface IMediaFoundationVideoEncoderInfo
    {
        /// <summary>
        /// Nullable ulong, so a missing value is null and stays distinct from a LUID of zero.
        /// </summary>
        ulong? AdapterLuid { get; }
        Guid Clsid { get; }
        string HardwareUrl { get; }
        bool IsHardware { get; }
        bool IsOnPreferredHardwareAdapter { get; }
        string Name { get; }
        /// <summary>
        /// SupportedSubtypes and VerifiedSubtypes are separate lists of Guids.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<Guid> SupportedSubtypes { get;  }
        System.Collections.Generic.IReadOnlyList<Guid> VerifiedSubtypes { get;  }
    }
}
