/*
 * Sealed exception type carrying only a caller-supplied message, no inner exception.
 */
namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

public sealed class SoundboardDownloadException(string message) : Exception(message);
