using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Datatypes.Devices;

/// <summary>
/// Content rendering modes for the prompter overlay.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterContentMode>))]
internal enum PrompterContentMode
{
    /// <summary>
    /// Serialized by member name, so renaming a member changes the JSON text.
    /// </summary>
    Display,

    Chat,

    Script,
}
