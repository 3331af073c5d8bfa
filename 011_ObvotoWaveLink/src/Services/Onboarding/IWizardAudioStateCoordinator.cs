using System;

namespace Obvoto.WaveLink.Services.Onboarding
{
    /// <summary>
    /// The signals the mic setup wizard routes through the shared coordinator.
    /// </summary>
    public interface IWizardAudioStateCoordinator
    {
        /// <summary>
        /// Saves each mix input's source select and switches it to post-DSP.
        /// </summary>
        void SaveAndSetMixInputsSourceSelectToPostDSP();

        /// <summary>
        /// Restores each mix input's saved source select.
        /// </summary>
        void RestoreMixInputsSourceSelect();

        /// <summary>
        /// Mutes every output mix.
        /// </summary>
        void MuteAllOutputMixes();

        /// <summary>
        /// Restores the mute states of the output mixes.
        /// </summary>
        void RestoreOutputMixMuteStates();

        /// <summary>
        /// The mute-context cookie of the shared wizard mute.
        /// </summary>
        Guid MuteContextId { get; }
    }
}
