
/*
 * Clamps scanProgress into 0 to 1, so the finished update's 100 becomes 1.
 */
namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

public static class PluginScannerProgressUpdateExtensions
{
    public static double NormalizedProgress(this PluginScannerProgressUpdate update)
    {
        return Math.Clamp(update.scanProgress, 0, 1);
    }
}
