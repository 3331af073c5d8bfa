/*
 * A hardware input whose sink endpoint can be detached and attached, with a check and a try-call
 * for reserving a sink slot.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

public interface IExternalHardwareAudioInputModel : IHardwareAudioInputModel
{
    void DetachSinkEndpoint();

    bool CanReserveSinkSlot { get; }

    bool TryReserveSinkSlot();

    void AttachSinkEndpoint();
}
