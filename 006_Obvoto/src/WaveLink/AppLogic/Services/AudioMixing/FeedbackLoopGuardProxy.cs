/*
 * Passes feedback-loop checks and Changed subscriptions through to the guard given at
 * construction, adding no logic of its own.
 */
using System;

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

/// <summary>
/// Forwards every <see cref="IFeedbackLoopGuard"/> member to an inner guard.
/// </summary>
internal sealed class FeedbackLoopGuardProxy : IFeedbackLoopGuard
{
    private IFeedbackLoopGuard _inner;

    public FeedbackLoopGuardProxy(IFeedbackLoopGuard inner) => _inner = inner;

    public event EventHandler Changed
    {
        // Handlers are stored on the inner guard, so events it raises reach them directly.
        add => _inner.Changed += value;
        remove => _inner.Changed -= value;
    }

    public bool ClosesFeedbackLoop(string inputId, string mixId) => _inner.ClosesFeedbackLoop(inputId, mixId);
}
