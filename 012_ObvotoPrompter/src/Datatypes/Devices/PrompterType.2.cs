namespace Obvoto.Prompter.Datatypes.Devices;

/// <summary>
/// Tells whether the marker's host monitor is a real attached screen or a host-chosen display.
/// </summary>
internal enum PrompterType
{
    /// <summary>
    /// Represents a virtual prompter (eg XSplit, AR Glasses, etc)
    /// </summary>
    VirtualPrompter,

    /// <summary>
    /// Represents a physical prompter (eg Prompter, Prompter XL, etc)
    /// </summary>
    Prompter,
}
