namespace Obvoto.Prompter.Datatypes.Devices;

/// <summary>
/// Window presentation mode for the prompter.
/// </summary>
public enum PrompterWindowMode
{
    /// <summary>
    /// Floating is value 0, so an unset mode is Floating.
    /// </summary>
    Floating,
    Fullscreen,
    Notch
}
