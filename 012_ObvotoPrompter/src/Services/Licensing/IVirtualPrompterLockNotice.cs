namespace Obvoto.Prompter.Services.Licensing;

internal enum VirtualPrompterLockReason
{
    /// <summary>
    /// None means unlocked; the other values name why access is withheld.
    /// </summary>
    None,
    CheckingAccess,
    PrompterDisconnected,
    SignedOut,
    PurchaseNotConfirmed,
    NoPurchase,
}

/// <summary>
/// Records which license-locked prompter instances are currently locked.
/// </summary>
internal interface IVirtualPrompterLockNotice
{
    /// <summary>
    /// Locks are tracked per serial number, with a reason attached to each.
    /// </summary>
    void ReportLocked(string serialNumber, VirtualPrompterLockReason reason);
    void ReportUnlocked(string serialNumber);
}
