using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Studio.DataTypes;
using System.Linq;

namespace Obvoto.Studio.ViewModels.Settings.Format;

/// <param name="Format">
/// The concrete output format, or <see langword="null"/> for the camera's default.
/// </param>
/// <param name="DisplayName">Human-readable name shown in the picker.</param>
/// <param name="GroupName">Grouping key (the resolution) shared with sibling options.</param>
/// <param name="GroupHeader">Header shown above the group; null for the automatic entry.</param>
/// <param name="SdrTag">
/// Inline SDR tag; null when HDR is not supported for the device.
/// </param>
/// <param name="HdrTag">
/// Inline HDR tag for HDR-capable formats; null in all other cases.
/// </param>
internal sealed record CameraFormatOption(
    VideoFormat? Format,
    string DisplayName,
    string GroupName,
    string? GroupHeader,
    string? SdrTag = null,
    string? HdrTag = null) : IGroupableItem
{
    /// <summary>
    /// Both IsSdr and IsHdr can be true for the same option. The Auto option has neither.
    /// </summary>
    public bool IsSdr => SdrTag is not null;

    public bool IsHdr => HdrTag is not null;

    public override string ToString()
    {
        // Null tags are dropped. An option without an HDR tag shows only the name and the SDR tag.
        return string.Join(", ",
            new[] { DisplayName, SdrTag, HdrTag }.OfType<string>());
    }
}
