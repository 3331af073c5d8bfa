using System;

namespace Obvoto.WaveLink.ViewModels.Devices;

/// <summary>
/// Event args for XLR Pro connection state changes.
/// </summary>
public class XLRProConnectionStateChangedEventArgs : EventArgs
{
    /// <summary>
    /// The new connection state.
    /// </summary>
    public XLRProConnectionState NewState { get; }

    /// <summary>
    /// The previous connection state.
    /// </summary>
    public XLRProConnectionState OldState { get; }

    /// <summary>
    /// Argument order is new state first, then old, the reverse of a typical old-to-new reading;
    /// swapping them at a call site would silently invert the transition.
    /// </summary>
    public XLRProConnectionStateChangedEventArgs(XLRProConnectionState newState, XLRProConnectionState oldState)
    {
        NewState = newState;
        OldState = oldState;
    }
}
