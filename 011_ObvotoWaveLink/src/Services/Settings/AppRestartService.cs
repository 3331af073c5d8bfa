using Microsoft.Extensions.Logging;
using Microsoft.Windows.AppLifecycle;

namespace Obvoto.WaveLink.Services.Settings;

/// <summary>
/// WinUI implementation of <see cref="IAppRestartService" /> that delegates to Windows App SDK's
/// <see cref="AppInstance.Restart(string?)" />.
/// </summary>
internal sealed class AppRestartService(ILogger<AppRestartService> log) : IAppRestartService
{
    /// <inheritdoc />
    public void Restart()
    {
        // A successful restart ends the process, so reaching the next line means the request
        // failed.
        var result = AppInstance.Restart(string.Empty);
        log.LogWarning(
            "App restart request did not terminate the process; result was {Result}", result);
    }
}
