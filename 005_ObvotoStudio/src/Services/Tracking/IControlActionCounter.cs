using Obvoto.EventTracking;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Counts a successfully executed device control action.
/// </summary>
internal interface IControlActionCounter
{
    /// <summary>
    /// Tallies the action.
    /// </summary>
    /// <param name="source">The origin of the control action.</param>
    /// <param name="deviceClass">The device's class, e.g. "StreamDeck" or "XBoxController".</param>
    /// <param name="kind">The kind of the action.</param>
    /// <param name="actionId">The device-local action identifier.</param>
    void Count(ControlSource source, string deviceClass, ControlActionKind kind, string actionId);
}
