namespace Obvoto.Prompter.Datatypes.Devices;

/// <summary>
/// The hardware/driver type of a prompter device.
/// </summary>
public enum PrompterType
{
    PhysicalPrompter,
    VirtualPrompter,
    /// <summary>
    /// Invalid is 2, so default(PrompterType) is PhysicalPrompter, not Invalid.
    /// </summary>
    Invalid,
}
