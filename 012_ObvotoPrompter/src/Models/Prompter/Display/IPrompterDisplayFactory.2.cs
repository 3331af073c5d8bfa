/*
 * Builds physical displays from name, serial and area, and virtual ones either new or restored
 * from a saved record.
 */
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal interface IPrompterDisplayFactory
{
    IPrompterDisplay CreatePhysicalPrompterDisplay(string displayName, string serial, DisplayAreaInfo displayArea);
    IPrompterDisplay CreateVirtualPrompterDisplay(string displayName, DisplayAreaInfo displayAreay);
    IPrompterDisplay LoadVirtualPrompterDisplay(PrompterRecord prompterRecord);
}
