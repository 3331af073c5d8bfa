/*
 * Describes a prompter display by id, name, type, nullable device model and the display area it
 * uses. It can be renamed or given a new display area.
 */
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Keys;
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal interface IPrompterDisplay
{
    PrompterDisplayId PrompterDisplayId { get; }
    string Name { get; }
    PrompterType Type { get; }
    PROMPTER_DEVICE_TYPE? Model { get; }
    DisplayAreaInfo DisplayArea { get; }

    void UpdateDisplayArea(DisplayAreaInfo displayArea);
    void Rename(string name);
}
