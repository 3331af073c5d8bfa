/*
 * Tracks which prompter serials are currently locked, and mirrors that set onto a single
 * Notification Center entry whose button launches the "prompter.virtual" upgrade flow.
 * ReportLocked records each serial's latest reason and either posts the entry or rewrites its
 * body. ReportUnlocked removes serials and dismisses the entry only when the set becomes empty.
 * Both methods share `_locked` and `_entryId` without synchronization, so callers need to
 * serialize calls. For example, A locks, then B locks, then A unlocks: the entry stays up. Only B
 * unlocking dismisses it.
 */
using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.Licensing;

/// <summary>
/// Posts, revises, and clears the Notification Center entry that tells the user Virtual Prompter has locked and gives them the way back
/// </summary>
/// <remarks>
/// - Keyed per serial so several prompters locking together collapse into one entry
/// - Pushed as posted, revised, and cleared, and dismissed only once no prompter is locked any more
/// </remarks>
internal sealed partial class VirtualPrompterLockNotice : IVirtualPrompterLockNotice
{
    internal const string TitleKey              = "NotificationCenter_VirtualPrompterLocked_Title";
    internal const string NoPurchaseKey         = "NotificationCenter_VirtualPrompterLocked_NoPurchase_Desc";
    internal const string SignedOutKey          = "NotificationCenter_VirtualPrompterLocked_SignedOut_Desc";
    internal const string PurchaseNotConfirmedKey = "NotificationCenter_VirtualPrompterLocked_PurchaseNotConfirmed_Desc";
    internal const string PrompterDisconnectedKey = "NotificationCenter_VirtualPrompterLocked_PrompterDisconnected_Desc";
    internal const string ButtonKey             = "NotificationCenter_VirtualPrompter_Button";

    private readonly INotificationFeedService _feed;
    private readonly IEntitlementUpgradeLauncher _upgradeLauncher;
    private readonly ILocalizationManager _localization;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<VirtualPrompterLockNotice> _log;
    /// <summary>
    /// Maps each locked serial to its most recent lock reason, with exact case-sensitive matching.
    /// Its emptiness is what decides whether the entry is dismissed.
    /// </summary>
    private readonly Dictionary<string, VirtualPrompterLockReason> _locked;
    /// <summary>
    /// Id of the posted feed entry. It is non-null while any serial is locked, and is shared by
    /// every serial.
    /// </summary>
    private Guid? _entryId;

    public VirtualPrompterLockNotice(INotificationFeedService feed,
                                IEntitlementUpgradeLauncher upgradeLauncher,
                                ILocalizationManager localization,
                                TimeProvider timeProvider,
                                ILogger<VirtualPrompterLockNotice> log)
    {
        _feed = feed;
        _upgradeLauncher = upgradeLauncher;
        _localization = localization;
        _timeProvider = timeProvider;
        _log = log;
        _locked = new Dictionary<string, VirtualPrompterLockReason>(StringComparer.Ordinal);
    }

    /// <inheritdoc />
    public void ReportLocked(string serialNumber, VirtualPrompterLockReason reason)
    {
        // Checked before the write below, so a repeat report for the same serial counts as a
        // revision rather than a new lock.
        var firstLock = !_locked.ContainsKey(serialNumber);
        _locked[serialNumber] = reason;
        // A serial already locked with a live entry only has its body replaced. The body shows
        // this call's reason, even when other serials locked for different reasons.
        if (_entryId is { } id && !firstLock)
        {
            _feed.UpdateAppNotification(id, item => item with { Body = Describe(reason) });
            return;
        }

        // A second, different serial reuses the existing id, so it re-adds under the same id
        // rather than creating a fresh one.
        _entryId ??= Guid.NewGuid();
        _feed.AddAppNotification(new()
        {
            Id        = _entryId.Value,
            Category  = NotificationCategory.General,
            Title     = _localization.Get(TitleKey),
            Body      = Describe(reason),
            PublishTime = _timeProvider.GetUtcNow(),
            CtaLabel  = _localization.Get(ButtonKey),
            CtaAction = () => _upgradeLauncher.LaunchUpgradeAsync("prompter.virtual"),
        });
        LogPosted(serialNumber, reason);
    }
    /// <inheritdoc />
    public void ReportUnlocked(string serialNumber)
    {
        // Exits when the serial was never locked, when other serials remain locked, or when
        // nothing was posted.
        if (!_locked.Remove(serialNumber) || _locked.Count > 0 || _entryId is not { } id)
        {
            return;
        }

        // Cleared first so a later ReportLocked generates a new id and posts again.
        _entryId = null;
        _feed.Dismiss(id);
        LogCleared();
    }
    /// <summary>
    /// Any reason not matched below, including NoPurchase or a future value, falls back to the
    /// no-purchase text.
    /// </summary>
    private string Describe(VirtualPrompterLockReason reason) => _localization.Get(reason switch
    {
        VirtualPrompterLockReason.SignedOut           => SignedOutKey,
        VirtualPrompterLockReason.PurchaseNotConfirmed => PurchaseNotConfirmedKey,
        VirtualPrompterLockReason.PrompterDisconnected => PrompterDisconnectedKey,
        _                                             => NoPurchaseKey,
    });
    [LoggerMessage(Level = LogLevel.Information, Message = "Virtual prompter {SerialNumber} locked because access ended ({Reason}); Notification Center entry posted")]
    private partial void LogPosted(string serialNumber, VirtualPrompterLockReason reason);
    [LoggerMessage(Level = LogLevel.Information, Message = "No virtual prompter is locked by lost access any more; Notification Center entry cleared")]
    private partial void LogCleared();
}
