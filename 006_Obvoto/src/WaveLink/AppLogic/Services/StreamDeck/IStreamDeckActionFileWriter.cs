
namespace Obvoto.WaveLink.AppLogic.Services.StreamDeck;

/// <summary>
/// Writes a Stream Deck action file for a Wave Link action.
/// </summary>
public interface IStreamDeckActionFileWriter
{
    string Write(StreamDeckActionDefinition action, string directory, string fileNameHint);
}
