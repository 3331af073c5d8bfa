using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.MFComponents.MediaCapture;
using Obvoto.Studio.DataTypes;
using System.Collections.Generic;

namespace Obvoto.Studio.Services;

/// <summary>
/// Defines an abstraction for a class / service, which provides information about the current Media Foundation
/// environment.
/// </summary>
/// <remarks>
/// In particular, this means: Supported video encoders and special subtypes.
/// </remarks>
internal interface IMediaFoundationInfo
{
    /// <summary>
    /// Video encoders that Media Foundation reports as installed; SubtypePreference and
    /// IsEncodingFormatSupported are derived from them.
    /// </summary>
    IReadOnlyList<MediaFoundationVideoEncoderInfo> InstalledEncoders { get; }

    /// <summary>
    /// Gets a list of subtypes in order of preference. This list is dynamically generated with respect to available
    /// video encoders.
    /// Example: If AV1 is unavailable, it won't be included in the list.
    /// </summary>
    /// <remarks>
    /// It is very important that the order of the items in the returned list don't change, since it defines the
    /// preference of video subtypes.
    /// </remarks>
    IReadOnlyList<VideoSubtype> SubtypePreference { get; }

    /// <summary>
    /// Gets a list of "special" subtypes. These are subtypes which won't be selected for the <see cref="SubtypePreference"/>
    /// list for specific reasons.
    /// </summary>
    IReadOnlyList<VideoSubtype> SpecialSubtypes { get; }

    /// <summary>
    /// True only when an installed encoder can produce the given format.
    /// </summary>
    bool IsEncodingFormatSupported(EncodingFormat encodingFormat);
}
