namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// The icons that mixes and inputs show when the user chose none; the program supplies them.
/// </summary>
public interface IMixIconDefaultsProvider
{
    Guid GetDefaultMixIconId(string mixId);

    Guid DefaultInputIconId { get; }
}
