using Obvoto.BaseClasses.Core.AppInfo;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services;

/// <summary>
/// Turns the camera usage monitor's samples into the <see cref="CameraUsage"/> the capture service
/// reports: the app behind the first streaming process, whether any other process streams, and
/// whether one holds the camera exclusively (and so controls its format). It raises
/// <see cref="AppChanged"/> and <see cref="IsControlledByOtherAppChanged"/> only on a change, and
/// remembers the names of the processes seen using the device for the log.
/// </summary>
internal sealed class CameraUsageTracker(TimeProvider timeProvider, ILogger log) : IDisposable
{
    private readonly Lock _lock = new();
    private readonly Dictionary<uint, string> _processNames = [];
    private CameraUsage _usage = CameraUsage.None;
    private uint _appProcessId;
    private long _appSinceTimestamp;

    public event EventHandler? AppChanged;

    public event EventHandler? IsControlledByOtherAppChanged;

    public CameraUsage Usage
    {
        get
        {
            using (_lock.EnterScope())
                return _usage;
        }
    }

    /// <summary>Remembers the names of the processes that hold the device open.</summary>
    public void NoteProcesses(IReadOnlyList<uint> processIds)
    {
        foreach (var processId in processIds)
        {
            using (_lock.EnterScope())
            {
                if (_processNames.ContainsKey(processId))
                    continue;
            }

            var name = AppInfo.FromProcessId(processId)?.DisplayName ?? string.Empty;
            using (_lock.EnterScope())
                _processNames[processId] = name;
        }
    }

    /// <summary>
    /// Takes one sample: the first streaming process (0 for none), how many processes stream, and
    /// whether another app holds the camera exclusively.
    /// </summary>
    public void Sample(uint primaryProcessId, int streamingProcessCount, bool isInExclusiveUseByOtherApp)
    {
        bool appChanged;
        bool controlChanged;
        using (_lock.EnterScope())
        {
            appChanged = primaryProcessId != _appProcessId;
            if (appChanged && _appProcessId != 0)
            {
                log.LogInformation("{Process} stopped using the camera after {Duration}",
                    DescribeProcessCore(_appProcessId), timeProvider.GetElapsedTime(_appSinceTimestamp));
            }

            var app = appChanged
                ? primaryProcessId == 0 ? null : AppInfo.FromProcessId(primaryProcessId)
                : _usage.App;
            if (appChanged)
            {
                _appProcessId = primaryProcessId;
                _appSinceTimestamp = timeProvider.GetTimestamp();
            }

            controlChanged = _usage.IsControlledByOtherApp != isInExclusiveUseByOtherApp;
            _usage = new CameraUsage(app, streamingProcessCount > 0, isInExclusiveUseByOtherApp);
        }

        if (appChanged)
            AppChanged?.Invoke(this, EventArgs.Empty);
        if (controlChanged)
            IsControlledByOtherAppChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The process for the log: its name when known, and its id.</summary>
    public string DescribeProcess(uint processId)
    {
        using (_lock.EnterScope())
            return DescribeProcessCore(processId);
    }

    private string DescribeProcessCore(uint processId) =>
        _processNames.TryGetValue(processId, out var name) && !string.IsNullOrEmpty(name)
            ? $"{name} (process {processId})"
            : $"process {processId}";

    public void Dispose()
    {
        AppChanged = null;
        IsControlledByOtherAppChanged = null;
    }
}
