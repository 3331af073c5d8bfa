/*
 * Holds the current loading status and its format arguments behind a lock, and notifies
 * subscribers after each change.
 */
namespace Obvoto.WaveLink.AppLogic.Services;

internal class LoadingStatusService : ILoadingStatusService
{
    private readonly Lock _lock = new();

    private LoadingStatus _status;
    private object[] _statusFormatArgs = [];

    public LoadingStatus Status
    {
        get
        {
            using (_lock.EnterScope())
            {
                return _status;
            }
        }
    }

    public object[] StatusFormatArgs
    {
        get
        {
            using (_lock.EnterScope())
            {
                return _statusFormatArgs;
            }
        }
    }

    public event EventHandler? StatusChanged;

    public void SetStatus(LoadingStatus status)
    {
        using (_lock.EnterScope())
        {
            _status = status;
            // Cleared so that arguments from an earlier status never pair with the new one.
            _statusFormatArgs = [];
        }

        // Raised after the lock is released, so handlers run without holding it and can read
        // Status and StatusFormatArgs back.
        StatusChanged?.Invoke(this, EventArgs.Empty);
    }

    public void SetStatus(LoadingStatus status, params object[] formatArgs)
    {
        using (_lock.EnterScope())
        {
            _status = status;
            // The array reference is kept as passed, so later changes by the caller show through
            // StatusFormatArgs.
            _statusFormatArgs = formatArgs;
        }

        StatusChanged?.Invoke(this, EventArgs.Empty);
    }
}
