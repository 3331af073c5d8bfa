namespace Obvoto.Prompter;

/// <summary>
/// Specifies the initialization mode for the physical prompter.
/// This can be used to determine how the physical prompter should behave when it is initialized.
/// </summary>
internal enum PhysicalPrompterInitializationMode
{
    /// <summary>
    /// Normal is 0, so default(PhysicalPrompterInitializationMode) is Normal.
    /// </summary>
    Normal,
    Reconnect,
    AfterDriverInstall
}
