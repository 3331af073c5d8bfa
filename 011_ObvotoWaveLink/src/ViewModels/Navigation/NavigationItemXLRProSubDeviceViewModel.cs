using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using System;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal partial class NavigationItemXLRProSubDeviceViewModel : NavigationItemClickableViewModel, IObvotoDeviceNavigationItem, INavigationGroupChildItem, IDisposable
{
    #region Events

    /// <summary>
    /// Event raised when the sub-device page gets clicked.
    /// This causes the sub-device page to be shown.
    /// </summary>
    public event EventHandler? SubDeviceSectionClicked = null;

    /// <summary>
    /// Event raised when a parent device gets clicked.
    /// This causes the Parent XLR Pro page to be shown.
    /// </summary>
    public event EventHandler? ParentDeviceClicked = null;
    #endregion

    #region Properties

    /// <summary>
    /// Gets the subdevice from the parent XLR Pro for navigation compatibility.
    /// </summary>
    public ObvotoDeviceViewModel ObvotoDevice => _subDeviceViewModel.ObvotoDeviceViewModel;

    /// <summary>
    /// Gets the subdevice viewmodel for direct access.
    /// </summary>
    public ObvotoDeviceXLRProSubDeviceViewModel SubDeviceViewModel => _subDeviceViewModel;

    /// <summary>
    /// Set once in the constructor; the events subscribed on it are released in Dispose.
    /// </summary>
    private ObvotoDeviceXLRProSubDeviceViewModel _subDeviceViewModel;

    /// <summary>
    /// Gets the parent XLR Pro viewmodel.
    /// Needed as the sound level gauge in the sub device page listens to the audio routing events of the parent device.
    /// </summary>
    public ObvotoDeviceXLRProViewModel ParentXLRProViewModel { get; }

    #endregion
    #region Group Item Properties

    /// <summary>
    /// Gets or sets whether this sub-item should be visible as a sibling.
    /// Controlled by FlatSiblingGroupPresenter through interface implementation.
    /// </summary>
    [ObservableProperty]
    private bool _isVisibleAsSibling = true;

    #endregion

    /// <summary>
    /// Creates a new NavigationItemXLRProSubDeviceViewModel.
    /// </summary>
    /// <param name="subDeviceViewModel">The XLR Pro sub-device viewmodel</param>
    /// <param name="parentXLRProViewModel">The XLR Pro device viewmodel this sub-device belongs to</param>
    public NavigationItemXLRProSubDeviceViewModel(ObvotoDeviceXLRProSubDeviceViewModel subDeviceViewModel, ObvotoDeviceXLRProViewModel parentXLRProViewModel)
    {
        // Subscribing below ties this item to the sub-device's lifetime until Dispose runs.
        _subDeviceViewModel = subDeviceViewModel;
        ParentXLRProViewModel = parentXLRProViewModel;

        // Subscribe to view model events
        _subDeviceViewModel.SubDeviceSectionClicked += OnViewModelSubDeviceSectionClicked;
        // Without Dispose the sub-device view model keeps this item alive through these handlers.
        _subDeviceViewModel.ParentDeviceClicked += OnViewModelParentDeviceClicked;
    }

    /// <summary>
    /// Cleanup method for proper disposal.
    /// </summary>
    public void Dispose()
    {
        // Unsubscribe from view model events
        _subDeviceViewModel.SubDeviceSectionClicked -= OnViewModelSubDeviceSectionClicked;
        // Unsubscribing twice is harmless, so Dispose can be called more than once.
        _subDeviceViewModel.ParentDeviceClicked -= OnViewModelParentDeviceClicked;
    }

    /// <summary>
    /// Handles the SubDeviceSectionClicked event from the view model.
    /// Forwards the event to external listeners.
    /// </summary>
    private void OnViewModelSubDeviceSectionClicked(object? sender, EventArgs e)
    {
        // Forward the event to external listeners
        SubDeviceSectionClicked?.Invoke(this, e);
    }

    /// <summary>
    /// Forwards parent device click events from the view model to external subscribers.
    /// </summary>
    private void OnViewModelParentDeviceClicked(object? sender, EventArgs e)
    {
        // Forward the event to external listeners
        ParentDeviceClicked?.Invoke(this, e);
    }
}
