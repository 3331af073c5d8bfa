using Obvoto.WaveLink.AppLogic.Datatypes;

// ReSharper disable once CheckNamespace
namespace Obvoto.WaveLink.DataTypes;

/// <summary>
/// One record is published per change of drag state for the channel with ChannelId.
/// </summary>
internal record ChannelVolumeSliderDrag(string ChannelId, bool IsDragging);
