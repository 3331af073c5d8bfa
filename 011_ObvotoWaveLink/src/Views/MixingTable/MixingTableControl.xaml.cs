using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Windows.Graphics;

namespace Obvoto.WaveLink.Views.MixingTable;

/// <summary>
///     Defines a control that contains the mixing table elements.
/// </summary>
public sealed partial class MixingTableControl
{
	/// <summary>
	///     The minimum width of a mixing table element.
	/// </summary>
	private const int MinMixingTableElementWidth = 200;

	/// <summary>
	///     The identifier for the <see cref="MixingTableViewModelProperty" /> dependency property.
	/// </summary>
	public static readonly DependencyProperty MixingTableViewModelProperty = DependencyProperty.Register(nameof(MixingTableViewModel),
		typeof(MixingTableViewModel),
		typeof(MixingTableControl),
		new PropertyMetadata(null, ViewModelChanged));

	/// <summary>
	///     The default min size of the main window.
	/// </summary>
	private SizeInt32 _defaultMinSize;

	/// <summary>
	///     Whether the control is subscribed to the viewmodel events.
	/// </summary>
	private bool _isSubscribedToViewModelEvents;

	/// <summary>
	///     The mixing table view model.
	/// </summary>
	public MixingTableViewModel MixingTableViewModel
	{
		get => (MixingTableViewModel)GetValue(MixingTableViewModelProperty);
		set => SetValue(MixingTableViewModelProperty, value);
	}

	/// <summary>
	///     The input device list.
	/// </summary>
	public ObservableCollection<IAsyncInputDescription> InputDevices { get; } = new();

	/// <summary>
	///     The input app list.
	/// </summary>
	public ObservableCollection<IAsyncInputDescription> InputApps { get; } = new();

	/// <summary>
	///     Initializes a new instance of the <see cref="MixingTableControl" /> class.
	/// </summary>
	public MixingTableControl()
	{
		InitializeComponent();
		// Captured once so OnUnloaded can restore it; 800 by 600 is used when no main window
		// exists yet.
		_defaultMinSize = App.Current.MainWindow?.MinSize ?? new SizeInt32(800, 600);
	}

	/// <summary>
	///     Calculates the width of the mix view based on changes.
	/// </summary>
	private void CalculateWidth()
	{
		if (MixingTableViewModel is null)
		{
			return;
		}

		ItemCollection columnCollection = MixView.Items;
		// With no mixes Count is zero, so the division gives infinity (or NaN when ActualWidth is
		// also zero); the Max below then keeps the element width at 200 or higher.
		double scrollViewerExtendedSize = MixView.ActualWidth / columnCollection.Count;
		// The 8 is taken off per column and also added per column in UpdateMinWidthOfMainWindow,
		// so both calculations use the same per-column spacing.
		scrollViewerExtendedSize -= 8;
		// Each column shares the view width but never drops below the minimum, e.g. 900 px across
		// 3 mixes gives 292, while 300 px across 3 gives 200.
		scrollViewerExtendedSize = double.Max(MinMixingTableElementWidth, scrollViewerExtendedSize);

		foreach (MixingTableOutputMixViewModel mix in MixingTableViewModel.OutputMixList)
		{
			mix.Width = scrollViewerExtendedSize;
		}

		// Runs after the widths are set so the window minimum follows the current mix count.
		UpdateMinWidthOfMainWindow();
	}

	/// <summary>
	///     Updates the min width based on the currently visible elements.
	/// </summary>
	private void UpdateMinWidthOfMainWindow()
	{
		var columnCollection = MixView.Items;
		var window = App.Current.MainWindow;

		if (window is null)
		{
			return;
		}

		var windowSize = window.AppWindow.Size;
		double scaleFactor = window.DpiScale;
		// Example: a 250 px channel panel with 3 mixes gives 250 + 600 + 24 + 400 = 1274.
		var minTableWidth = InputChannelListPanel.ActualWidth
		                    + columnCollection.Count * MinMixingTableElementWidth
		                    + columnCollection.Count * 8
		                    + 400d;

		var expandedSize = new SizeInt32((int)(minTableWidth * scaleFactor), windowSize.Height);
		// The minimum width only grows past the default, and the height stays at the default
		// minimum.
		var minSize = new SizeInt32(int.Max((int)minTableWidth, _defaultMinSize.Width), _defaultMinSize.Height);

		// Apply min size.
		window.MinSize = minSize;

		// Apply width if needed.
		if (windowSize.Width < expandedSize.Width)
		{
			window.AppWindow.ResizeClient(expandedSize);
		}
	}

	/// <summary>
	///     Occurs when the control is loaded.
	/// </summary>
	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		SubscribeToViewModelEvents(MixingTableViewModel);
		CalculateWidth();
	}

	/// <summary>
	///     Occurs when the control is unloaded.
	/// </summary>
	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		// Leaving the events attached would keep this control resizing the window after unload.
		UnsubscribeFromViewModelEvents(MixingTableViewModel);
		if (App.Current.MainWindow is null)
		{
			return;
		}

		// Resets the window to its default min size.
		App.Current.MainWindow.MinSize = _defaultMinSize;
	}

	/// <summary>
	///     Occurs when the size has changed.
	/// </summary>
	private void OnSizeChanged(object sender, SizeChangedEventArgs e)
	{
		CalculateWidth();
	}

	/// <summary>
	///     Subscribes to viewmodel events.
	/// </summary>
	/// <param name="viewModel">The viewmodel to subscribe to.</param>
	private void SubscribeToViewModelEvents(MixingTableViewModel viewModel)
	{
		// The flag stops a second subscription when both OnLoaded and ViewModelChanged run for the
		// same view model.
		if (viewModel == null || _isSubscribedToViewModelEvents)
		{
			return;
		}

		_isSubscribedToViewModelEvents = true;
		viewModel.InputChannelList.CollectionChanged += UpdateWidthOnCollectionChange;
		viewModel.OutputMixList.CollectionChanged += UpdateWidthOnCollectionChange;
	}

	/// <summary>
	///     Unsubscribes from viewmodel events.
	/// </summary>
	/// <param name="viewModel">The viewmodel to unsubscribe from.</param>
	private void UnsubscribeFromViewModelEvents(MixingTableViewModel viewModel)
	{
		if (viewModel == null || !_isSubscribedToViewModelEvents)
		{
			return;
		}

		// The flag is cleared before detaching so a later Subscribe can attach again.
		_isSubscribedToViewModelEvents = false;
		viewModel.InputChannelList.CollectionChanged -= UpdateWidthOnCollectionChange;
		viewModel.OutputMixList.CollectionChanged -= UpdateWidthOnCollectionChange;
	}

	/// <summary>
	///     Fires when the view models changed.
	/// </summary>
	private static void ViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is not MixingTableControl control)
		{
			return;
		}

		// Handlers move from the old view model to the new one so that only one view model's lists
		// drive the width.
		if (e.OldValue is MixingTableViewModel oldViewModel)
		{
			control.UnsubscribeFromViewModelEvents(oldViewModel);
		}

		if (e.NewValue is MixingTableViewModel newViewModel)
		{
			control.SubscribeToViewModelEvents(newViewModel);
		}
	}

	/// <summary>
	///     Fires when the input or output list changes.
	/// </summary>
	private void UpdateWidthOnCollectionChange(object sender, NotifyCollectionChangedEventArgs e)
	{
		CalculateWidth();
	}
}
