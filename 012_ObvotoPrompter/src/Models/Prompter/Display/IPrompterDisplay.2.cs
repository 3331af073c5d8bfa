/*
 * A prompter screen with an id, name, physical or virtual type and display area; name and area can
 * change after creation.
 */
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Keys;
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal interface IPrompterDisplay
{
    PrompterDisplayId PrompterDisplayId { get; }
    string Name { get; }
    PrompterType Type { get; }
    DisplayAreaInfo DisplayArea { get; }

    void UpdateDisplayArea(DisplayAreaInfo displayArea);
    void Rename(string name);
}
