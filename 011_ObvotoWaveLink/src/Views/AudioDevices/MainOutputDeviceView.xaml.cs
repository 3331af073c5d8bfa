/*
 * Keeps the main output device selection button in step with the active view model. It follows the
 * selected device's presence and the auto mode flag, writes the button's automation name, and
 * shows or hides named elements inside the button's content template. Subscriptions are made on
 * Loaded, or when the dependency property changes while the control is loaded, and they are
 * removed on Unloaded. Template elements exist only after layout, so a temporary LayoutUpdated
 * handler waits for ContentTemplateRoot, then refreshes state and makes the button's text blocks
 * wrap with ellipsis. The view also opens the priority dialog, either from a button click or when
 * the view model requests it.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace Obvoto.WaveLink.Views.AudioDevices;

internal sealed partial class MainOutputDeviceView : UserControl
{
	public static readonly DependencyProperty MainOutputDeviceViewModelProperty =
		DependencyProperty.Register(
			nameof(MainOutputDeviceViewModel),
			typeof(MainOutputDeviceViewModel),
			typeof(MainOutputDeviceView),
			new PropertyMetadata(null, OnMainOutputDeviceViewModelChanged));

	/// <summary>
	/// Set on load and on each content change, and cleared once FixButtonContentTextBlocks has run
	/// on the newly applied template.
	/// </summary>
	private bool _buttonNeedsTextFix;
	/// <summary>
	/// Token from RegisterPropertyChangedCallback, needed to remove the content callback in
	/// OnUnloaded.
	/// </summary>
	private long _buttonContentCallbackToken;
	/// <summary>
	/// True while OnButtonLayoutUpdated is attached, so the handler is never added twice.
	/// </summary>
	private bool _isWaitingForTemplate;
	private MainOutputDeviceViewModel? _viewModel;
	/// <summary>
	/// Device whose PropertyChanged handler is attached, kept so the handler can be removed from
	/// the old device after the selection moves on.
	/// </summary>
	private GenericOutputDeviceViewModel? _selectedDevice;
	/// <summary>
	/// Last ContentTemplateRoot the named elements were looked up in; a different root triggers a
	/// fresh lookup.
	/// </summary>
	private FrameworkElement? _templateRoot;
	private FontIcon? _unavailableIcon;
	private TextBlock? _presentText;
	private TextBlock? _unavailableText;
	/// <summary>
	/// Last (presence, auto mode) pair written to the automation name; null forces the next refresh
	/// to write it.
	/// </summary>
	private (bool isPresent, bool autoMode)? _appliedAccessibleNameState;
	/// <summary>
	/// Last presence value applied to the template element visibilities; null forces the next
	/// refresh to apply it again.
	/// </summary>
	private bool? _appliedIsPresent;

	public MainOutputDeviceViewModel? MainOutputDeviceViewModel
	{
		get => (MainOutputDeviceViewModel?)GetValue(MainOutputDeviceViewModelProperty);
		set => SetValue(MainOutputDeviceViewModelProperty, value);
	}

	public MainOutputDeviceView()
	{
		InitializeComponent();

		Loaded   += OnLoaded;
		Unloaded += OnUnloaded;
	}

	private static void OnMainOutputDeviceViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		// Tie the per-device change handlers to the new active view model. Before the control is
		// loaded, the subscription is done by the Loaded handler instead.
		if (d is MainOutputDeviceView view && view.IsLoaded)
		{
			view.SubscribeToViewModel(e.NewValue as MainOutputDeviceViewModel);
		}
	}

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		// Defer the visual update until the button's template is applied, so the named
		// template elements can be resolved safely.
		_buttonNeedsTextFix = true;
		_buttonContentCallbackToken = MainOutputDeviceSelectionButton.RegisterPropertyChangedCallback(
			ContentControl.ContentProperty, OnButtonContentChanged);
		WaitForTemplate();

		// Force a re-evaluation on every load, so state cached from a previous load cycle
		// is never left applied.
		_appliedAccessibleNameState = null;
		_appliedIsPresent = null;

		// Passing the current property value also covers a view model assigned before loading,
		// which the change callback skipped.
		SubscribeToViewModel(MainOutputDeviceViewModel);
	}

	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		// Detach the pending layout wait first, so it cannot fire on an unloaded control.
		StopWaitingForTemplate();
		MainOutputDeviceSelectionButton.UnregisterPropertyChangedCallback(
			ContentControl.ContentProperty, _buttonContentCallbackToken);

		// Unsubscribe from the active view model + inner device.
		SubscribeToViewModel(viewModel: null);
	}

	/// <summary>
	/// Event handlers are swapped only when the instance changes, but the selected device is always
	/// re-synced and state refreshed, so a selection made while unloaded is picked up on reload;
	/// null detaches from both the view model and the device.
	/// </summary>
	private void SubscribeToViewModel(MainOutputDeviceViewModel? viewModel)
	{
		if (!ReferenceEquals(_viewModel, viewModel))
		{
			if (_viewModel is not null)
			{
				_viewModel.SelectedOutputDeviceChanged -= OnSelectedOutputDeviceChanged;
				_viewModel.RequestManagePriorityDialog -= OnRequestManagePriorityDialog;
				_viewModel.PropertyChanged -= OnViewModelPropertyChanged;
			}

			_viewModel = viewModel;

			if (_viewModel is not null)
			{
				_viewModel.SelectedOutputDeviceChanged += OnSelectedOutputDeviceChanged;
				_viewModel.RequestManagePriorityDialog += OnRequestManagePriorityDialog;
				_viewModel.PropertyChanged += OnViewModelPropertyChanged;
			}
		}

		SubscribeToSelectedDevice(viewModel?.SelectedOutputDevice);
		RefreshUnavailableState();
	}

	private void SubscribeToSelectedDevice(GenericOutputDeviceViewModel? device)
	{
		// Returning on the same reference keeps a device from getting the handler twice.
		if (ReferenceEquals(_selectedDevice, device))
		{
			return;
		}

		if (_selectedDevice is not null)
		{
			_selectedDevice.PropertyChanged -= OnSelectedDevicePropertyChanged;
		}

		_selectedDevice = device;

		if (_selectedDevice is not null)
		{
			_selectedDevice.PropertyChanged += OnSelectedDevicePropertyChanged;
		}
	}

	private void OnRequestManagePriorityDialog(object? sender, EventArgs e) => OpenPriorityDialog();

	private void OnSelectedOutputDeviceChanged(object? sender, GenericOutputDeviceViewModel? selectedDevice)
	{
		// Rewire to the new device before refreshing, so later IsPresent changes on it are
		// observed.
		SubscribeToSelectedDevice(selectedDevice);
		RefreshUnavailableState();
	}

	private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		// Only auto mode affects what this view shows; other view model properties are ignored
		// here.
		if (string.Equals(e.PropertyName, nameof(MainOutputDeviceViewModel.IsAutoModeEnabled), StringComparison.Ordinal))
		{
			RefreshUnavailableState();
		}
	}

	private void OnSelectedDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (string.Equals(e.PropertyName, nameof(GenericOutputDeviceViewModel.IsPresent), StringComparison.Ordinal))
		{
			RefreshUnavailableState();
		}
	}

	private void RefreshUnavailableState()
	{
		MainOutputDeviceViewModel? viewModel = _viewModel;
		if (viewModel is null)
		{
			return;
		}

		// With no selected device, the state counts as present, so no unavailable indicator
		// appears when nothing is selected.
		bool isSelectedDevicePresent = viewModel.SelectedOutputDevice?.IsPresent ?? true;
		bool isAutoModeEnabled = viewModel.IsAutoModeEnabled;

		// Accessible name is only re-assigned when the underlying state actually changes.
		if (!_appliedAccessibleNameState.HasValue
			|| _appliedAccessibleNameState.Value.isPresent != isSelectedDevicePresent
			|| _appliedAccessibleNameState.Value.autoMode != isAutoModeEnabled)
		{
			AutomationProperties.SetName(
				MainOutputDeviceSelectionButton,
				ComputeAccessibleName(isSelectedDevicePresent, isAutoModeEnabled));
			_appliedAccessibleNameState = (isSelectedDevicePresent, isAutoModeEnabled);
		}

		// The automation name is set even before the template exists; visibilities wait until a
		// root is found, and OnButtonLayoutUpdated calls this method again later.
		if (!ResolveTemplateElements())
		{
			return;
		}

		// Example: two IsPresent=true notifications in a row leave the visibilities untouched the
		// second time.
		if (_appliedIsPresent == isSelectedDevicePresent)
		{
			return;
		}

		// Each element may be missing, because FindName may not find the name and the "as" cast
		// yields null for another type.
		if (_unavailableIcon is not null)
		{
			_unavailableIcon.Visibility = isSelectedDevicePresent ? Visibility.Collapsed : Visibility.Visible;
		}

		if (_presentText is not null)
		{
			_presentText.Visibility = isSelectedDevicePresent ? Visibility.Visible : Visibility.Collapsed;
		}

		if (_unavailableText is not null)
		{
			_unavailableText.Visibility = isSelectedDevicePresent ? Visibility.Collapsed : Visibility.Visible;
		}

		_appliedIsPresent = isSelectedDevicePresent;
	}

	/// <summary>
	/// Resolves the named template children that carry the IsPresent visual state. Re-resolves
	/// them whenever the button's <see cref="ContentControl.ContentTemplateRoot"/> changes.
	/// </summary>
	private bool ResolveTemplateElements()
	{
		// Returns false until the button's content template has produced a root element.
		if (MainOutputDeviceSelectionButton.ContentTemplateRoot is not FrameworkElement newRoot)
		{
			return false;
		}

		if (!ReferenceEquals(newRoot, _templateRoot))
		{
			_templateRoot       = newRoot;
			_unavailableIcon    = newRoot.FindName("MainOutputUnavailableIcon") as FontIcon;
			_presentText        = newRoot.FindName("MainOutputPresentText")    as TextBlock;
			_unavailableText    = newRoot.FindName("MainOutputUnavailableText") as TextBlock;
			// New elements start with default visibilities, so the presence state must be applied
			// again even if it has not changed.
			_appliedIsPresent   = null;
		}

		return true;
	}

	private void OnButtonContentChanged(DependencyObject sender, DependencyProperty dp)
	{
		// The Content binding may have been re-evaluated; resolve named template elements again
		// once a fresh ButtonContent template is applied.
		_buttonNeedsTextFix = true;
		// A new Content value can bring a new template root, so wait for layout again.
		WaitForTemplate();
	}

	private void WaitForTemplate()
	{
		// Called from both OnLoaded and OnButtonContentChanged, which can overlap before a layout
		// pass completes.
		if (_isWaitingForTemplate)
		{
			return;
		}

		_isWaitingForTemplate            = true;
		MainOutputDeviceSelectionButton.LayoutUpdated += OnButtonLayoutUpdated;
	}

	private void StopWaitingForTemplate()
	{
		if (!_isWaitingForTemplate)
		{
			return;
		}

		_isWaitingForTemplate            = false;
		MainOutputDeviceSelectionButton.LayoutUpdated -= OnButtonLayoutUpdated;
	}

	private void OnButtonLayoutUpdated(object? sender, object e)
	{
		// LayoutUpdated fires on every layout pass, so keep listening until a template root
		// exists.
		if (MainOutputDeviceSelectionButton.ContentTemplateRoot is not FrameworkElement)
		{
			return;
		}

		// One-shot LayoutUpdated handler: this fires on every layout pass until template is
		// ready, so unsubscribe up-front to avoid redundant work.
		StopWaitingForTemplate();

		// Resolves the template elements and applies presence before the text fix walks the
		// subtree.
		RefreshUnavailableState();

		if (!_buttonNeedsTextFix)
		{
			return;
		}

		_buttonNeedsTextFix = false;
		FixButtonContentTextBlocks(MainOutputDeviceSelectionButton);
	}

	private string ComputeAccessibleName(bool isSelectedDevicePresent, bool isAutoModeEnabled)
	{
		// Absent device gives the unavailable format, present with auto mode off gives the plain
		// label, and present with auto mode on gives the auto mode format.
		string selectionLabel = LocalizedString.Get("MainOutputDevice_SelectionButtonText");

		// An unavailable device takes precedence over the auto mode hint, so screen readers are
		// always informed about changes in the device availability.
		if (!isSelectedDevicePresent)
		{
			return LocalizedString.GetFormatted("MainOutputDevice_UnavailableAccessibleName", selectionLabel);
		}

		if (!isAutoModeEnabled)
		{
			return selectionLabel;
		}

		return LocalizedString.GetFormatted("MainOutputDevice_AutoModeAccessibleName", selectionLabel);
	}

	private void OnOutputDeviceItemClick(object sender, ItemClickEventArgs e)
	{
		// Clicked items of any other type are ignored.
		if (e.ClickedItem is GenericOutputDeviceViewModel device)
		{
			MainOutputDeviceViewModel.SelectManualDevice(device);
		}
	}

	private void OnManagePriorityButtonClick(object sender, RoutedEventArgs e)
	{
		// Without an owner window nothing happens: the flyout stays open and auto mode is left
		// unchanged.
		if (ResolveDialogOwner() is not var (dialogService, ownerWindow))
		{
			return;
		}

		OutputSelectionFlyout.Hide();

		// Opening the priority dialog implies the user wants the auto-priority feature active,
		// so flip auto-mode on first.
		MainOutputDeviceViewModel.EnsureAutoModeEnabled();
		// The flyout is hidden again inside ShowPriorityDialog, which is harmless here.
		ShowPriorityDialog(dialogService, ownerWindow);
	}

	private void OpenPriorityDialog()
	{
		if (ResolveDialogOwner() is var (dialogService, ownerWindow))
		{
			ShowPriorityDialog(dialogService, ownerWindow);
		}
	}

	private (IDialogService Service, IWindowBase Owner)? ResolveDialogOwner()
	{
		// Resolved on each call from the application's service container; GetRequiredService
		// throws if no IDialogService is registered.
		IDialogService dialogService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();
		IWindowBase? ownerWindow = dialogService.GetRecommendedOwnerWindow(this);

		// The tuple is returned only when both parts exist, which lets callers deconstruct it with
		// a pattern.
		return ownerWindow is null ? null : (dialogService, ownerWindow);
	}

	private void ShowPriorityDialog(IDialogService dialogService, IWindowBase ownerWindow)
	{
		// Needed for the view model request path, which reaches here without the click handler
		// hiding the flyout.
		OutputSelectionFlyout.Hide();

		// The dialog shares this view's view model instance rather than creating its own.
		dialogService.ShowDialog<OutputDevicePriorityDialog>(
			ownerWindow,
			initAction: d => d.ViewModel = MainOutputDeviceViewModel);
	}

	/// <summary>
	/// Walks the button's visual subtree and forces every <see cref="TextBlock"/> to wrap
	/// with ellipsis.
	/// </summary>
	private static void FixButtonContentTextBlocks(DependencyObject node)
	{
		// Properties are only written when they differ, so repeated passes change nothing that is
		// already set.
		if (node is TextBlock tb)
		{
			if (tb.TextWrapping != TextWrapping.Wrap)
			{
				tb.TextWrapping = TextWrapping.Wrap;
			}

			if (tb.TextTrimming != TextTrimming.CharacterEllipsis)
			{
				tb.TextTrimming = TextTrimming.CharacterEllipsis;
			}
		}

		// Depth-first recursion through every visual child, so nested text blocks in the template
		// are reached too.
		for (var i = 0; i < VisualTreeHelper.GetChildrenCount(node); i++)
		{
			FixButtonContentTextBlocks(VisualTreeHelper.GetChild(node, i));
		}
	}
}
