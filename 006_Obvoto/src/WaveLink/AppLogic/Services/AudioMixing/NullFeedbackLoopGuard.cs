using System;

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

/// <summary>
/// A guard that never reports a feedback loop and never raises <see cref="Changed"/>.
/// </summary>
internal sealed class NullFeedbackLoopGuard : IFeedbackLoopGuard
{
    /// <summary>
    /// Empty accessors drop subscriptions, since this guard's answer never changes.
    /// </summary>
    public event EventHandler? Changed
    {
        add { }
        remove { }
    }

    public bool ClosesFeedbackLoop(string inputId, string mixId) => false;
}
