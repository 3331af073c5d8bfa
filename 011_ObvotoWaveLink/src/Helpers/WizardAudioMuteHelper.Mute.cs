using System;
using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Helpers
{
    internal static partial class WizardAudioMuteHelper
    {
        /// <summary>
        /// Mutes all active output mixes, capturing their original mute states for later restoration.
        /// Safe to call multiple times without a matching restore: the first capture is preserved so
        /// that the eventual restore always returns to the true pre-wizard state.
        /// </summary>
        internal static void MuteAllOutputMixes(IAudioMixer audioMixer, Guid contextId)
        {
            _logger.LogInformation("WizardAudioMuteHelper: MuteAllOutputMixes called. ContextId={ContextId}.", contextId);

            lock (_lock)
            {
                // The last caller wins, so a later session's context replaces the earlier one and
                // only the newer context can restore.
                _activeContextId = contextId;

                Dictionary<AudioMixId, bool> capturedStates;
                // A repeat call must not re-read IsMuted, because the mixes are already muted and
                // the reading would record true for all of them.
                if (_pendingOriginalMuteStates is not null)
                {
                    // Already have a pending capture — reuse it to keep the original (un-muted) states.
                    capturedStates = _pendingOriginalMuteStates;
                    foreach (var mix in audioMixer.Mixes)
                    {
                        if (!capturedStates.ContainsKey(mix.AudioMixId))
                        {
                            // A mix that appeared after the first capture is assumed unmuted, so
                            // restore unmutes it even if it was muted before.
                            capturedStates[mix.AudioMixId] = false;
                        }
                    }
                }
                else
                {
                    capturedStates = new Dictionary<AudioMixId, bool>();
                    foreach (var mix in audioMixer.Mixes)
                    {
                        capturedStates[mix.AudioMixId] = mix.Device.IsMuted;
                    }
                }

                var mutedCount = 0;
                // Already-muted mixes are left alone and not counted; with three mixes and one
                // already muted, the log reports 2.
                foreach (var mix in audioMixer.Mixes)
                {
                    if (!mix.Device.IsMuted)
                    {
                        mix.Device.IsMuted = true;
                        mutedCount++;
                    }
                }

                // Stored last, so a throw while muting leaves the earlier pending state, or none
                // on a first call, in place.
                _pendingOriginalMuteStates = capturedStates;
                _logger.LogInformation("WizardAudioMuteHelper: Muted {MutedCount} output mix(es) ({CapturedCount} state(s) captured).", mutedCount, capturedStates.Count);
            }
        }
    }
}
