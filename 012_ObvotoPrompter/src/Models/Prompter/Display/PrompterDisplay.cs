/*
 * Holds one prompter display: its id, name, type, optional device model and the display area it
 * shows on. Id, type and model are fixed at construction; afterwards only the name and the display
 * area change, through Rename and UpdateDisplayArea, which replace the stored values without
 * checks.
 */
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Keys;
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal sealed class PrompterDisplay : IPrompterDisplay
{
    public PrompterDisplay(string uniqueId, string name, DisplayAreaInfo displayAreaInfo, PrompterType prompterType, PROMPTER_DEVICE_TYPE? model)
    {
        PrompterDisplayId = new PrompterDisplayId(uniqueId);
        Name = name;
        Type = prompterType;
        Model = model;
        DisplayArea = displayAreaInfo;
    }

    public PrompterDisplayId PrompterDisplayId { get; }

    public string Name { get; private set; }

    public PrompterType Type { get; }

    /// <summary>
    /// Null when the prompter was built without a device model.
    /// </summary>
    public PROMPTER_DEVICE_TYPE? Model { get; }

    public DisplayAreaInfo DisplayArea { get; private set; }

    public void UpdateDisplayArea(DisplayAreaInfo displayArea)
    {
        DisplayArea = displayArea;
    }

    public void Rename(string name)
    {
        Name = name;
    }
}
