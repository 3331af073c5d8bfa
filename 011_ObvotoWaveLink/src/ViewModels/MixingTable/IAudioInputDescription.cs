/*
 * Same shape as the other input descriptions, but it exposes a hardware audio input model instead
 * of a device or app.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public interface IAudioInputDescription : IAsyncInputDescription, IGroupableItem
{
	IHardwareAudioInputModel AudioInput { get; }
}
