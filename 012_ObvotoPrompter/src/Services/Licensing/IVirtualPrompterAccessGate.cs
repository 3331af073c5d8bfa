namespace Obvoto.Prompter.Services.Licensing;

/// <summary>
/// Gates license-locked prompters on an active Prompter License.
/// </summary>
internal interface IVirtualPrompterAccessGate
{
    /// <summary>
    /// LockReason is None when unlocked; StateChanged reports changes to either value.
    /// </summary>
    bool IsUnlocked { get; }
    VirtualPrompterLockReason LockReason { get; }
    event EventHandler StateChanged;

    /// <summary>
    /// Check the server entitlement once and update the lock state now.
    /// </summary>
    Task CheckNowAsync();
}
