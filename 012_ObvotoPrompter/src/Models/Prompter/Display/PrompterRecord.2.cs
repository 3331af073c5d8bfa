using Obvoto.Prompter.Datatypes.Devices;

namespace Obvoto.Prompter.Models.Prompter.Display;

/// <summary>
///     Persistent identity for a prompter (physical devices can be moved between displays, so identity is based on serial
///     number).
/// </summary>
public record PrompterRecord(
    string Id,
    string Name,
    PrompterType Type);
