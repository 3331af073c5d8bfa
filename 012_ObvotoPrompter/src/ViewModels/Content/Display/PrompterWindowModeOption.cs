using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.Prompter.Datatypes.Devices;

namespace Obvoto.Prompter.ViewModels.Content.Display;

/// <summary>
/// <see cref="EnumViewModel{TEnum}"/> specialization that lets a window-mode entry show either its
/// default display name or a supplied locked name.
/// <para><b>Lockout.</b> <see cref="DisplaySettingsViewModel.SetWindowModeLockedName"/> writes a name into
/// <see cref="LockedName"/>; <c>ToString()</c> then returns that name instead of <see cref="Label"/> and
/// <see cref="IsLocked"/> becomes <see langword="true"/>. Writing <see langword="null"/> restores the
/// default rendering.
/// </para>
/// </summary>
public sealed partial class PrompterWindowModeOption : EnumViewModel<PrompterWindowMode>
{
    /// <summary>
    /// Labels come from the base enum view model, and LockedName starts unset, so the option begins
    /// unlocked.
    /// </summary>
    public PrompterWindowModeOption(PrompterWindowMode value) : base(value)
    {
    }

    /// <summary>
    /// Default display name from the base <see cref="EnumViewModel{TEnum}"/>.
    /// </summary>
    public string Label => base.ToString()!;

    /// <summary>
    /// Name shown for this mode while it is locked, or <see langword="null"/> when the mode is not locked.
    /// Changing it also raises the change notification for <see cref="IsLocked"/>.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsLocked))]
    public partial string? LockedName { get; set; }

    /// <summary>
    /// Whether the mode is locked, i.e. <see cref="LockedName"/> is set.
    /// </summary>
    public bool IsLocked => LockedName is not null;

    /// <summary>
    /// Returns <see cref="LockedName"/> when set, otherwise <see cref="Label"/>.
    /// </summary>
    public override string ToString() => LockedName ?? Label;
}
