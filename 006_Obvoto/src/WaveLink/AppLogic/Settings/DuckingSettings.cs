/*
 * Mutable records holding ducking configuration: a string-keyed map of flags, a list of ducking
 * flags per key input and input pair, a list per input and mix pair, and three level settings that
 * all start at Medium, with collections starting empty rather than null.
 */
#nullable disable

using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;

namespace Obvoto.WaveLink.AppLogic.Settings
{
    public record DuckingEnabledStates(string InputId, string MixId, bool IsDucking);

    public record InputDucking(string KeyInputId, string InputId, bool IsDucking);

    public record DuckingSettings
    {
        public IDictionary<string, bool> KeyInputs { get; set; } = new Dictionary<string, bool>();
        public IList<InputDucking> DuckingElements { get; set; } = new List<InputDucking>();
        public IList<DuckingEnabledStates> EnabledDuckingElements { get; set; } = new List<DuckingEnabledStates>();

        public DuckingSensitivity Sensitivity { get; set; } = DuckingSensitivity.Medium;
        /// <summary>
        /// Amount reuses the DuckingSensitivity enum instead of a type of its own.
        /// </summary>
        public DuckingSensitivity Amount { get; set; } = DuckingSensitivity.Medium;
        public DuckingSpeed Speed { get; set; } = DuckingSpeed.Medium;
    }
}
