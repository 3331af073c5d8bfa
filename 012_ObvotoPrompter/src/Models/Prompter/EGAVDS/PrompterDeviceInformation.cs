using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Prompter.Models.Prompter.EGAVDS;

/// <summary>
/// Immutable state object containing device information of a Prompter device as
/// provided by the EGAVDeviceSupport component.
/// <para />
/// <b>Warning: never change this class because it's a persisted object!</b>
/// </summary>
internal record PrompterDeviceInformation(
    string Name,
    bool RequiresDisplayLink,
    PROMPTER_DEVICE_TYPE PrompterDeviceType,
    PrompterIdentity PrompterIdentity,
    PrompterDeviceId PrompterDeviceId,
    PrompterState PrompterState,
    string ProductName = "",
    string ModelName = "",
    PROMPTER_DISPLAY_STATE DisplayState = PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_STATE_TURN_OFF)
{
}
