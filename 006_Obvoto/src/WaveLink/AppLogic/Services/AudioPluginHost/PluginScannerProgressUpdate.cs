/*
 * Scan progress payload: a progress value, the format being scanned, and the current plugin name.
 */
namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
    public record PluginScannerProgressUpdate(float scanProgress, string scanPluginFormat, string currentPluginName);
}
