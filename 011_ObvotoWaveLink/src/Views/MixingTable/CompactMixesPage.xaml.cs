/*
 * Shows, in a compact WinUI page, either the elements of one output mix that are in that mix or,
 * for a selector with no mix, every input channel, using FilteredItems as the shown list.
 * Navigating in resolves the shared view model, has the selection controller build the selectors,
 * preselects one and subscribes to the view model's mix and channel collections. Each change of
 * SelectedMixSelector refills the list through the property's change callback. Each collection
 * change rebuilds the selectors and restores the selection by mix Id. Navigating away unsubscribes
 * and empties all page state.
 */
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.TopBar;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Obvoto.WaveLink.Views.MixingTable;

internal sealed partial class CompactMixesPage : PageWithTopBar
{
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(MixingTableViewModel), typeof(CompactMixesPage), new PropertyMetadata(null));

    /// <summary>
    /// The callback runs only when the value actually changes, so assigning the selector already
    /// held does not refill FilteredItems.
    /// </summary>
    public static readonly DependencyProperty SelectedMixSelectorProperty =
        DependencyProperty.Register(nameof(SelectedMixSelector), typeof(CompactMixSelector), typeof(CompactMixesPage), new PropertyMetadata(null, OnSelectedMixSelectorChanged));

    public MixingTableViewModel ViewModel
    {
        get => (MixingTableViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public CompactMixSelector SelectedMixSelector
    {
        get => (CompactMixSelector)GetValue(SelectedMixSelectorProperty);
        set => SetValue(SelectedMixSelectorProperty, value);
    }

    /// <summary>
    /// Returns the controller's own collection, so clearing it here also empties the controller's
    /// selectors.
    /// </summary>
    public ObservableCollection<CompactMixSelector> MixSelectors => _selectionController.MixSelectors;

    public ObservableCollection<object> FilteredItems { get; } = new ObservableCollection<object>();

    private readonly CompactMixSelectionController _selectionController = new CompactMixSelectionController();

    public CompactMixesPage()
    {
        InitializeComponent();

        TopBar = TopBarInternal;
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        ViewModel = App.Current.Services.GetRequiredService<MixingTableViewModel>();

        _selectionController.Build(ViewModel);

        // If a specific mix was handed over with the navigation, use it.
        // Otherwise fall back to the first selector.
        var requestedMixId = App.Current.Services.GetRequiredService<IWindowNavigationService>().NavigationParameter as string;
        // Only selectors with a Mix are matched, so a selector without a mix is never preselected
        // by Id; a missing or non-string parameter gives null.
        var preselected = string.IsNullOrEmpty(requestedMixId)
            ? null
            : MixSelectors.FirstOrDefault(s => s.Mix != null && s.Mix.Id == requestedMixId);

        // Build must produce at least one selector, or indexing the empty list throws. This
        // assignment performs the first fill through the change callback.
        SelectedMixSelector = preselected ?? MixSelectors[0];

        // The handlers are attached only after the first selection, so the initial fill never
        // comes from these events.
        if (ViewModel != null)
        {
            ViewModel.OutputMixList.CollectionChanged += OnMixOrChannelCollectionChanged;
            ViewModel.InputChannelList.CollectionChanged += OnMixOrChannelCollectionChanged;
        }

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);

        // Handlers are removed before the view model reference is dropped, because they can only
        // be detached through it.
        if (ViewModel != null)
        {
            ViewModel.OutputMixList.CollectionChanged -= OnMixOrChannelCollectionChanged;
            ViewModel.InputChannelList.CollectionChanged -= OnMixOrChannelCollectionChanged;
        }

        _selectionController.Unobserve();

        ViewModel = null;
        // The change callback ignores null, which is why FilteredItems is cleared explicitly next.
        SelectedMixSelector = null;
        FilteredItems.Clear();
        MixSelectors.Clear();
    }

    private void OnMixOrChannelCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Preserve selection by mix Id across collection change
        var previousMixId = SelectedMixSelector?.Mix?.Id;

        _selectionController.Build(ViewModel);

        // The setter triggers OnSelectedMixSelectorChanged, which re-observes the
        // selector's Mix and refills FilteredItems.
        SelectedMixSelector = _selectionController.RestoreOrDefault(previousMixId);
    }

    private void OnExpandRestoreClick(object sender, RoutedEventArgs e)
    {
        // Expanding switches the window back to the main state and passes no navigation parameter.
        App.Current.Services.GetRequiredService<IWindowNavigationService>()
            .SetDesiredState(AppNavigationState.Main, null);
    }

    /// <summary>
    /// A static callback is shared by every page instance, so the page is recovered from d. A null
    /// new value leaves FilteredItems unchanged.
    /// </summary>
    private static void OnSelectedMixSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (CompactMixesPage)d;
        var newValue = (CompactMixSelector)e.NewValue;

        if (newValue != null)
        {
            if (newValue.Mix == null)
            {
                control.UpdateFilteredItemsForAllChannels();
            }
            else
            {
                control.UpdateFilteredItemsForMix(newValue.Mix);
            }
        }
    }

    private void UpdateFilteredItemsForMix(MixingTableOutputMixViewModel selectedMix)
    {
        // The handler is registered on each refill, so toggling IsInMix on any element of this mix
        // rebuilds the list.
        _selectionController.ObserveMix(selectedMix, OnElementPropertyChanged);

        FilteredItems.Clear();
        // A clear-and-refill keeps the order of selectedMix.Elements. For example, with elements
        // A, B and C where only B is out, the list reads A, C.
        foreach (var element in selectedMix.Elements.Where(e => e.IsInMix))
        {
            FilteredItems.Add(element);
        }
    }

    private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Other property changes are ignored, as they do not affect membership.
        if (e.PropertyName == nameof(MixingTableElementViewModel.IsInMix)
            && _selectionController.ObservedMix != null)
        {
            UpdateFilteredItemsForMix(_selectionController.ObservedMix);
        }
    }

    private void UpdateFilteredItemsForAllChannels()
    {
        // All-channels selector has Mix == null; nothing observed directly.
        _selectionController.Unobserve();

        FilteredItems.Clear();
        if (ViewModel != null)
        {
            // A snapshot is taken here. Later additions or removals reach the page through
            // OnMixOrChannelCollectionChanged, which rebuilds the list.
            foreach (var channel in ViewModel.InputChannelList)
            {
                FilteredItems.Add(channel);
            }
        }
    }

    /// <summary>
    /// Returns Visibility.Visible when there are no items (empty state), Visibility.Collapsed otherwise.
    /// </summary>
    private Visibility GetEmptyStateVisibility(int itemsCount) =>
        itemsCount == 0 ? Visibility.Visible : Visibility.Collapsed;
}
