/*
 * Queries which video encoder subtypes are available through Media Foundation.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.CompilerServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("12BF05AB-E1D6-55C9-B5EB-20DE7AFCD239")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaFoundationCodecInfo))]
    internal interface IMediaFoundationCodecInfo
    {
        /// <summary>
        /// The answer depends on the selection mode as well as the subtype Guid, so the same
        /// subtype can give different results under different modes.
        /// </summary>
        bool IsVideoEncodingSupported(Guid subtype, global::Obvoto.MFComponents.MediaCapture.VideoEncoderSelectionMode selectionMode);
        System.Collections.Generic.IReadOnlyList<Guid> GetSupportedVideoEncoderSubtypes();
    }
}
