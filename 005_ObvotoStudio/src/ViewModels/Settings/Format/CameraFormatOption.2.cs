/*
 * One entry in the grouped camera format list; its value equality lets whole lists be compared.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Studio.DataTypes;

namespace Obvoto.Studio.ViewModels.Settings.Format;

internal sealed record CameraFormatOption(VideoFormat? Format, string DisplayName, string GroupName, string GroupHeader) : IGroupableItem;
