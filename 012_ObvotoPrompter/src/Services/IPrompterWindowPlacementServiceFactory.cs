namespace Obvoto.Prompter.Services;

/// <summary>
/// Factory for per-device <see cref="IPrompterWindowPlacementService"/>
/// instances, keyed by device serial number.
/// </summary>
internal interface IPrompterWindowPlacementServiceFactory
{
    /// <summary>
    /// Returns a placement service for one device serial number; each instance is IDisposable and
    /// belongs to the caller.
    /// </summary>
    IPrompterWindowPlacementService Create(string serialNumber);
}
