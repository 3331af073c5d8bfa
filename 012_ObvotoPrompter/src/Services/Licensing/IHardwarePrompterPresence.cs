namespace Obvoto.Prompter.Services.Licensing;

/// <summary>
/// Tracks whether the signed-in account's Prompter hardware is connected.
/// </summary>
internal interface IHardwarePrompterPresence
{
    /// <summary>True while the Prompter hardware reports connected.</summary>
    bool IsConnected { get; }

    /// <summary>True once the Prompter hardware was connected at any point this session.</summary>
    bool WasConnectedThisSession { get; }

    /// <summary>
    /// True once device enumeration has completed at least once.
    /// </summary>
    bool HasEnumerated { get; }
}
