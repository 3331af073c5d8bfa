/*
 * Holds the state shared by the wizard mute and restore calls: one lock serializing them, the
 * active session id, and the captured original mute states, which are null when nothing is
 * pending.
 */
using System;
using System.Collections.Generic;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Helpers
{
    internal static partial class WizardAudioMuteHelper
    {
        private static readonly ILogger _logger = Log.LoggerFactory.CreateLogger(typeof(WizardAudioMuteHelper));
        private static readonly object _lock = new();

        private static Guid _activeContextId;
        private static Dictionary<AudioMixId, bool>? _pendingOriginalMuteStates;
    }
}
