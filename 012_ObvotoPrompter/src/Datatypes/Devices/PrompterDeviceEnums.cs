/*
 * Enumerations for prompter content, device kind and window placement. Only PrompterContentMode
 * carries a converter, so only it serializes to JSON by member name.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Datatypes.Devices;

[JsonConverter(typeof(JsonStringEnumConverter<PrompterContentMode>))]
internal enum PrompterContentMode
{
    Display,
    Chat,
    Script
}

public enum PrompterType
{
    PhysicalPrompter,
    VirtualPrompter,
    Invalid
}

public enum PrompterWindowMode
{
    Floating,
    Fullscreen,
    Notch
}
