/*
 * Holds one prompter display. Its ID, built from the given unique ID, and its type are fixed at
 * construction. Its name and display area can be replaced later through Rename and
 * UpdateDisplayArea.
 */
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Keys;
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal sealed class PrompterDisplay : IPrompterDisplay
{
    public PrompterDisplay(
        string uniqueId,
        string name,
        DisplayAreaInfo displayAreaInfo,
        PrompterType prompterType)
    {
        PrompterDisplayId = new PrompterDisplayId(uniqueId);
        Name = name;
        Type = prompterType;
        DisplayArea = displayAreaInfo;
    }

    /// <inheritdoc />
    public PrompterDisplayId PrompterDisplayId { get; }

    /// <inheritdoc />
    public string Name { get; private set; }

    /// <inheritdoc />
    public PrompterType Type { get; }

    /// <inheritdoc />
    public DisplayAreaInfo DisplayArea { get; private set; }

    /// <inheritdoc />
    public void UpdateDisplayArea(DisplayAreaInfo displayArea)
    {
        // The new area is stored as given, with no comparison against the previous one.
        DisplayArea = displayArea;
    }

    /// <inheritdoc />
    public void Rename(string name)
    {
        Name = name;
    }
}
