/*
 * Puts the mute states captured by MuteAllOutputMixes back onto the mixer's mixes and then clears
 * the shared session fields. One method first checks the caller's context id against the active
 * session; the other skips that check. Both take the same lock as the mute call, so a capture and
 * a restore cannot interleave.
 */
using System;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Helpers
{
    internal static partial class WizardAudioMuteHelper
    {
        /// <summary>
        /// Restores previously captured output mix mute states exactly once. The restore is ignored
        /// if the context no longer matches the active wizard session (e.g. a second restore attempt
        /// after the first already ran).
        /// </summary>
        internal static void RestoreOutputMixMuteStates(IAudioMixer audioMixer, Guid contextId)
        {
            lock (_lock)
            {
                // Both restore paths reset the active id, so a second call with the session's id
                // no longer matches and leaves the mixes alone.
                if (contextId != _activeContextId)
                {
                    _logger.LogInformation(
                        "WizardAudioMuteHelper: RestoreOutputMixMuteStates rejected. ContextId={ContextId} does not match active={ActiveContextId}.",
                        contextId,
                        _activeContextId);
                    return;
                }

                if (_pendingOriginalMuteStates is null)
                {
                    _logger.LogDebug("WizardAudioMuteHelper: RestoreOutputMixMuteStates called with no pending states — no-op.");
                    return;
                }

                _logger.LogInformation(
                    "WizardAudioMuteHelper: Restoring mute states for {Count} output mix(es). ContextId={ContextId}.",
                    _pendingOriginalMuteStates.Count,
                    contextId);

                // The loop walks the mixer's current mixes, not the dictionary. For example, with
                // captured {A: unmuted, B: muted} and current mixes A and C, A is unmuted, C keeps
                // whatever state it has, and B's entry is simply dropped.
                foreach (var mix in audioMixer.Mixes)
                {
                    if (_pendingOriginalMuteStates.TryGetValue(mix.AudioMixId, out var originalState))
                    {
                        mix.Device.IsMuted = originalState;
                    }
                }

                // Clearing the capture ends the session, so the next MuteAllOutputMixes takes a
                // fresh snapshot instead of reusing this one.
                _pendingOriginalMuteStates = null;
                _activeContextId = Guid.Empty;
            }
        }

        /// <summary>
        /// Restores any pending mute states regardless of context and clears the active context.
        /// </summary>
        internal static void RestorePendingOutputMixMuteStates(IAudioMixer audioMixer)
        {
            // With no context check, this can end a session whose id the caller does not hold,
            // such as during shutdown cleanup.
            lock (_lock)
            {
                if (_pendingOriginalMuteStates is null)
                {
                    _logger.LogDebug("WizardAudioMuteHelper: RestorePendingOutputMixMuteStates called. HasPendingStates=False.");
                    return;
                }

                _logger.LogInformation(
                    "WizardAudioMuteHelper: RestorePendingOutputMixMuteStates called. HasPendingStates=True. Restoring {Count} mix(es).",
                    _pendingOriginalMuteStates.Count);

                foreach (var mix in audioMixer.Mixes)
                {
                    if (_pendingOriginalMuteStates.TryGetValue(mix.AudioMixId, out var originalState))
                    {
                        mix.Device.IsMuted = originalState;
                    }
                }

                _pendingOriginalMuteStates = null;
                _activeContextId = Guid.Empty;
            }
        }
    }
}
