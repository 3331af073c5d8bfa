/*
 * Describes an input by name plus an async image source, built either directly or from an audio
 * input model.
 */
namespace Obvoto.WaveLink.ViewModels.MixingTable;

using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.DataTypes;

public record AsyncInputDescription(string Name, IAsyncImageSource AsyncImage) : IAsyncInputDescription
{
    /// <summary>
    /// Takes the model's name and picks the image from its Wave device type.
    /// </summary>
    public AsyncInputDescription(IAudioInputModel model)
        : this(model.Name, new AsyncImageSource(model.WaveDeviceType.ToDeviceImage()))
    {
    }

    public bool IsPresent => true;
}
