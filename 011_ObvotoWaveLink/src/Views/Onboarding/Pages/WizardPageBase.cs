/*
 * Serves as the shared base for onboarding wizard pages. It takes a WizardViewModel from the
 * navigation parameter and exposes device-type checks and localized descriptions built from it. It
 * also links HighlightToggleButtons to a Pivot: checking a button stores its Tag as
 * SelectedHighlight, selects the PivotItem with the same Tag, and resyncs every button. Pivot
 * selection changes pause media in the item being left and play media in the item being entered.
 * Handlers are attached on navigation or load and removed on unload or navigation away, with two
 * flags keeping repeated calls from attaching them twice.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public class WizardPageBase : Page
{
	/// <summary>
	/// Holds the first Pivot found depth-first in the page's visual tree, cached for the page
	/// instance, or null if the page has none.
	/// </summary>
	private Pivot? PivotHighlights;
	/// <summary>
	/// These two flags make subscribing and unsubscribing idempotent across OnNavigatedTo,
	/// OnLoaded, OnUnloaded and OnNavigatedFrom, which can run in varying combinations.
	/// </summary>
	private bool _areHighlightToggleHandlersSubscribed;
	private bool _isPivotSelectionSubscribed;

	protected bool IsWave3Mk2 => WaveDeviceType == WaveDeviceType.Gen2;

	protected bool IsWaveXlr => WaveDeviceType == WaveDeviceType.WaveXlr;

	protected bool IsWaveXlrMk2 => WaveDeviceType == WaveDeviceType.WaveXlrMk2;

	protected bool IsXlrDockMk2 => WaveDeviceType == WaveDeviceType.XlrDockMk2;

	protected bool IsWaveXlrPro => WaveDeviceType == WaveDeviceType.WaveXlrPro;

	/// <summary>
	/// True for WaveXlr, WaveXlrMk2 or XlrDockMk2, and false for every other type, including
	/// WaveXlrPro.
	/// </summary>
	protected bool IsWaveXlrOrWaveXlrMk2OrXlrDockMk2
	{
		get
		{
			if (!IsWaveXlr && !IsWaveXlrMk2)
			{
				return IsXlrDockMk2;
			}
			return true;
		}
	}

	/// <summary>
	/// True only for Gen2 and WaveXlrMk2.
	/// </summary>
	protected bool ShowConnectionStatesOnConnectHeadphonesPage
	{
		get
		{
			WaveDeviceType waveDeviceType = WaveDeviceType;
			if (waveDeviceType != WaveDeviceType.Gen2)
			{
				return waveDeviceType == WaveDeviceType.WaveXlrMk2;
			}
			return true;
		}
	}

	/// <summary>
	/// Without a view model this falls back to the enum's default value, so the device checks still
	/// return a result instead of throwing.
	/// </summary>
	protected WaveDeviceType WaveDeviceType => ViewModel?.WaveDeviceType ?? default(WaveDeviceType);

	/// <summary>
	/// Subclasses can override this to narrow where toggle buttons are wired. Adding and removing
	/// both walk this container, so it should not change while handlers are attached.
	/// </summary>
	protected virtual DependencyObject HighlightButtonContainer => this;

	protected WizardViewModel? ViewModel { get; set; }

	/// <summary>
	/// When ViewModel is null the device name argument is null, which string.Format renders as
	/// empty text.
	/// </summary>
	protected string ExploreDeviceDescription => string.Format(LocalizedString.Get("OnboardingWizard_ExploreDevice_Description"), ViewModel?.WizardDeviceInfo.DeviceName);

	protected string ExploreDeviceOutputVolumeDescription => string.Format(LocalizedString.Get("OnboardingWizard_OutputVolume_Description"), ViewModel?.WizardDeviceInfo.DeviceName);

	public string MuteMicOnTopDescription => string.Format(LocalizedString.Get("OnboardingWizard_MuteMicTop_Description"), ViewModel?.WizardDeviceInfo.DeviceName);

	protected string? SelectedHighlight { get; set; }

	public WizardPageBase()
	{
		base.Loaded += OnLoaded;
		base.Unloaded += OnUnloaded;
	}

	protected override void OnNavigatedTo(NavigationEventArgs e)
	{
		base.OnNavigatedTo(e);
		if (e.Parameter is WizardViewModel wizardViewModel)
		{
			ViewModel = wizardViewModel;
			// The Welcome and Finish pages leave the current page index unchanged.
			if (!(this is WizardPageWelcome || this is WizardPageFinish))
			{
				ViewModel.UpdateCurrentPageIndex(GetType());
			}
			ViewModel.UpdateButtonStates();
		}
		// The Pivot is searched for only once per page instance; if the visual tree has not been
		// built yet the search returns null, and OnLoaded searches again once the tree exists.
		if (PivotHighlights == null)
		{
			PivotHighlights = FindPivotControl(this);
		}
		// If the page is not loaded yet, only the Pivot handler can be attached here, and the
		// toggle handlers wait for OnLoaded.
		SubscribeToHighlightEvents();
	}

	protected override void OnNavigatedFrom(NavigationEventArgs e)
	{
		UnsubscribeFromHighlightEvents();
		// Clearing these releases the view model between visits; OnNavigatedTo supplies it again
		// on return.
		ViewModel = null;
		SelectedHighlight = null;
		base.OnNavigatedFrom(e);
	}

	protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
	{
		// Media cleanup runs before navigation completes, while the page's media elements are
		// still reachable.
		MediaPlayerHelper.CleanupMediaPlayerElements(this);
	}

	protected virtual void OnUnloaded(object sender, RoutedEventArgs e)
	{
		// OnLoaded re-subscribes if the same page instance is shown again.
		UnsubscribeFromHighlightEvents();
	}

	protected virtual void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (PivotHighlights == null)
		{
			PivotHighlights = FindPivotControl(this);
		}
		SubscribeToHighlightEvents();
	}

	private void SubscribeToHighlightEvents()
	{
		// Before the page is loaded the tree has no buttons to walk, so the flag is not set until
		// a walk has actually happened.
		if (!_areHighlightToggleHandlersSubscribed && base.IsLoaded)
		{
			UpdateEventHandlersToHighlightToggleButtons(HighlightButtonContainer, add: true);
			_areHighlightToggleHandlersSubscribed = true;
		}
		if (!_isPivotSelectionSubscribed && PivotHighlights != null)
		{
			PivotHighlights.SelectionChanged += PivotHighlights_SelectionChanged;
			_isPivotSelectionSubscribed = true;
		}
	}

	private void UnsubscribeFromHighlightEvents()
	{
		if (_areHighlightToggleHandlersSubscribed)
		{
			UpdateEventHandlersToHighlightToggleButtons(HighlightButtonContainer, add: false);
			_areHighlightToggleHandlersSubscribed = false;
		}
		if (_isPivotSelectionSubscribed && PivotHighlights != null)
		{
			PivotHighlights.SelectionChanged -= PivotHighlights_SelectionChanged;
			_isPivotSelectionSubscribed = false;
		}
	}

	private void HighlightToggleButton_CheckedChanged(object sender, RoutedEventArgs e)
	{
		// Senders that are not ToggleButtons, or whose Tag is not a string, are ignored.
		if (!(sender is ToggleButton { IsChecked: var isChecked } toggleButton) || !(toggleButton.Tag is string value))
		{
			return;
		}
		// IsChecked is a bool?, so the indeterminate null state is treated like unchecked and
		// clears the selection.
		if (isChecked == true)
		{
			SelectedHighlight = value;
		}
		else
		{
			SelectedHighlight = null;
		}
		UpdateHighlights();
	}

	private void PivotHighlights_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		// For example, moving from item A to item B pauses the players inside A and then plays the
		// players inside B; elements without a MediaPlayer are skipped.
		foreach (object removedItem in e.RemovedItems)
		{
			if (!(removedItem is PivotItem parent))
			{
				continue;
			}
			{
				foreach (MediaPlayerElement childrenOfType in FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(parent))
				{
					if (childrenOfType.MediaPlayer != null)
					{
						childrenOfType.MediaPlayer.Pause();
					}
				}
				continue;
			}
		}
		foreach (object addedItem in e.AddedItems)
		{
			if (!(addedItem is PivotItem parent2))
			{
				continue;
			}
			{
				foreach (MediaPlayerElement childrenOfType2 in FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(parent2))
				{
					if (childrenOfType2.MediaPlayer != null)
					{
						childrenOfType2.MediaPlayer.Play();
					}
				}
				continue;
			}
		}
	}

	private void UpdateHighlights()
	{
		if (PivotHighlights != null)
		{
			// If no PivotItem's Tag matches, the Pivot selection is left as it was.
			if (!string.IsNullOrEmpty(SelectedHighlight))
			{
				foreach (object item in PivotHighlights.Items)
				{
					if (item is PivotItem pivotItem && pivotItem.Tag is string text && text == SelectedHighlight)
					{
						PivotHighlights.SelectedItem = pivotItem;
						break;
					}
				}
			}
			else
			{
				// An empty selection sends the Pivot back to its first item.
				PivotHighlights.SelectedIndex = 0;
			}
		}
		// Button states are resynced even when the page has no Pivot. This walk always starts at
		// the page itself, not at HighlightButtonContainer.
		UpdateHighlightToggleButtonStates(this);
	}

	/// <summary>
	/// Recurses through the whole subtree, including the children of each matched button.
	/// </summary>
	protected void UpdateEventHandlersToHighlightToggleButtons(DependencyObject dependencyObject, bool add)
	{
		for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); i++)
		{
			DependencyObject child = VisualTreeHelper.GetChild(dependencyObject, i);
			if (child == null)
			{
				continue;
			}
			if (child is HighlightToggleButton highlightToggleButton)
			{
				if (add)
				{
					highlightToggleButton.Checked += HighlightToggleButton_CheckedChanged;
					highlightToggleButton.Unchecked += HighlightToggleButton_CheckedChanged;
				}
				else
				{
					highlightToggleButton.Checked -= HighlightToggleButton_CheckedChanged;
					highlightToggleButton.Unchecked -= HighlightToggleButton_CheckedChanged;
				}
			}
			UpdateEventHandlersToHighlightToggleButtons(child, add);
		}
	}

	private void UpdateHighlightToggleButtonStates(DependencyObject dependencyObject)
	{
		for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); i++)
		{
			DependencyObject child = VisualTreeHelper.GetChild(dependencyObject, i);
			if (child == null)
			{
				continue;
			}
			if (child is HighlightToggleButton highlightToggleButton)
			{
				// The handlers are detached while IsChecked is set, so this programmatic change
				// cannot re-enter CheckedChanged and UpdateHighlights. For example, selecting one
				// Tag turns that button on and turns every other button off.
				highlightToggleButton.Checked -= HighlightToggleButton_CheckedChanged;
				highlightToggleButton.Unchecked -= HighlightToggleButton_CheckedChanged;
				highlightToggleButton.IsChecked = highlightToggleButton.Tag.ToString() == SelectedHighlight;
				highlightToggleButton.Checked += HighlightToggleButton_CheckedChanged;
				highlightToggleButton.Unchecked += HighlightToggleButton_CheckedChanged;
			}
			UpdateHighlightToggleButtonStates(child);
		}
	}

	/// <summary>
	/// Searches depth-first in child order and returns the first Pivot found, without looking
	/// inside it.
	/// </summary>
	private static Pivot? FindPivotControl(DependencyObject dependencyObject)
	{
		for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); i++)
		{
			DependencyObject child = VisualTreeHelper.GetChild(dependencyObject, i);
			if (child == null)
			{
				continue;
			}
			if (child is Pivot result)
			{
				return result;
			}
			Pivot? foundChild = FindPivotControl(child);
			if (foundChild != null)
			{
				return foundChild;
			}
		}
		return null;
	}
}
