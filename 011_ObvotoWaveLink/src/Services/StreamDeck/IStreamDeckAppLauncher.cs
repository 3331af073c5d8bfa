using System;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.Services.StreamDeck;

/// <summary>
/// Opens the Obvoto Stream Deck app.
/// </summary>
internal interface IStreamDeckAppLauncher
{
    /// <summary>
    /// Reports whether the Stream Deck app is installed.
    /// </summary>
    Task<bool> IsInstalledAsync();

    /// <summary>
    /// Opens the Stream Deck app.
    /// </summary>
    Task OpenAsync();
}

/// <summary>
/// Packages a soundboard sound as a WaveLink action file.
/// </summary>
internal interface ISoundboardStreamDeckExporter
{
    /// <summary>
    /// Writes the soundboard action file for a sound.
    /// </summary>
    Task<Windows.Storage.StorageFile> CreateActionFileAsync(Guid soundId, string nameHint);
}
