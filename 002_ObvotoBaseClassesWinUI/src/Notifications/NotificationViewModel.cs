using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Ui.Resources;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// A queued notification as the info bar shows it: closing it (by its button, or by the user setting
/// <see cref="IsOpen"/> to false) closes the notification; with <see cref="DontShowAgain"/> the user also turns
/// the notification's name off.
/// </summary>
public sealed partial class NotificationViewModel : ObservableObject
{
    private readonly INotificationCenterModel _center;

    public NotificationViewModel(NotificationModel model, INotificationCenterModel center)
    {
        Model = model;
        _center = center;
    }

    public NotificationModel Model { get; }

    public Guid Id => Model.Id;

    public string Name => Model.Name;

    public NotificationContext Context => Model.Context;

    public IReadOnlyCollection<INotificationSource> Sources => Model.Sources;

    public IconType Severity => Model.Icon;

    public bool IsUserClosable => Model.Data.IsClosable;

    public bool HasAction => Model.Action is not null;

    public bool AllowDisable => Model.Data.AllowDisable;

    public bool HasTeachingTip => Context.TeachingTipArgs is { Length: > 0 };

    [ObservableProperty]
    public partial bool IsOpen { get; set; } = true;

    /// <summary>Turns the notification's name off when the user closes it.</summary>
    [ObservableProperty]
    public partial bool DontShowAgain { get; set; }

    partial void OnIsOpenChanged(bool value)
    {
        if (!value)
        {
            Close(CloseSource.User);
        }
    }

    [RelayCommand]
    private void Close(CloseSource? closeSource)
    {
        if (DontShowAgain)
        {
            _center.DisableNotification(Name);
        }
        Model.Close(closeSource ?? CloseSource.User);
    }

    [RelayCommand]
    private async Task ExecuteActionAsync()
    {
        if (Model.Action is { } action)
        {
            await action.ExecuteAsync(Model);
        }
        if (Model.Data.CloseOnExecute)
        {
            Model.Close(CloseSource.User);
        }
    }

    /// <summary>Turns notifications of this name off for good, which closes this one.</summary>
    [RelayCommand]
    private void DisableForever() => _center.DisableNotification(Name);
}
