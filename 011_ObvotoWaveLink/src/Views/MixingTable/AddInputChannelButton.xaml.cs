/*
 * Shows a flyout of inputs that can be added as mixer channels, grouped by kind and filtered by a
 * search box. Opening the flyout clears the search, subscribes once to the aggregator's
 * AvailableInputsChanged event, builds the input list through AddInputListBuilder and regroups it.
 * Closing the flyout unsubscribes again. Every rebuild and every keystroke goes through
 * UpdateGroupedSource, which filters, groups and orders the inputs, then publishes them to
 * GroupedCollectionView. Clicking an item that is not blocked runs the bound command and hides the
 * flyout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Input;

using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.Resources;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;

namespace Obvoto.WaveLink.Views.MixingTable;

internal sealed partial class AddInputChannelButton : Button
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(AddInputChannelButton), new PropertyMetadata(string.Empty));
    public static readonly DependencyProperty AddInputChannelCommandProperty = DependencyProperty.Register(nameof(AddInputChannelCommand), typeof(ICommand), typeof(AddInputChannelButton), null);
    public static readonly DependencyProperty InputAggregatorProperty = DependencyProperty.Register(nameof(InputAggregator), typeof(IAsyncInputAggregator), typeof(AddInputChannelButton), null);

    /// <summary>
    /// Sets the display order of the groups. A group type missing from this list sorts after every
    /// listed one.
    /// </summary>
    private static readonly List<InputGroupType> GroupOrder =
    [
        InputGroupType.HardwareDevices,
        InputGroupType.WaveCastPeers,
        InputGroupType.WaveLinkFeatures,
        InputGroupType.ActiveApps,
        InputGroupType.SuggestedApps,
        InputGroupType.InstalledApps,
        InputGroupType.TransferFromOtherChannel,
    ];

    /// <summary>
    /// Maps each group type to the resource key that InputGroup receives for its header.
    /// </summary>
    private static readonly Dictionary<InputGroupType, string> GroupLocalizationKeys = new()
    {
        { InputGroupType.WaveLinkFeatures, "InputGroup_WaveLinkFeatures" },
        { InputGroupType.HardwareDevices, "InputGroup_HardwareDevices" },
        { InputGroupType.ActiveApps, "InputGroup_ActiveApps" },
        { InputGroupType.SuggestedApps, "InputGroup_SuggestedApps" },
        { InputGroupType.InstalledApps, "InputGroup_InstalledApps" },
        { InputGroupType.WaveCastPeers, "InputGroup_WaveCastPeers" },
        { InputGroupType.TransferFromOtherChannel, "InputGroup_TransferFromOtherChannel" },
    };

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public ICommand AddInputChannelCommand
    {
        get => (ICommand)GetValue(AddInputChannelCommandProperty);
        set => this.SetValue(AddInputChannelCommandProperty, value);
    }

    public IAsyncInputAggregator InputAggregator
    {
        get => (IAsyncInputAggregator)GetValue(InputAggregatorProperty);
        set => this.SetValue(InputAggregatorProperty, value);
    }

    /// <summary>
    /// Created with IsSourceGrouped so that each InputGroup shows as a headed section. Each update
    /// replaces Source as a whole rather than editing it.
    /// </summary>
    public CollectionViewSource GroupedCollectionView { get; private set; }

    private string _searchText = string.Empty;
    /// <summary>
    /// Holds the inputs from the last build. It starts empty, so the constructor's first update
    /// yields no groups and shows the no-results text.
    /// </summary>
    private List<IAsyncInputDescription> _inputList = [];

    public AddInputChannelButton()
    {
        this.InitializeComponent();
        this.GroupedCollectionView = new CollectionViewSource { IsSourceGrouped = true };
        this.UpdateGroupedSource();
    }

    private void UpdateGroupedSource()
    {
        // An empty search keeps every input. Otherwise the match is a case-insensitive substring
        // in the current culture, so "dis" matches "Discord". Groups are ordered by their index in
        // GroupOrder, and an unlisted type maps to int.MaxValue so it lands last.
        List<Views.MixingTable.InputGroup> groups = this._inputList
            .Where(item => string.IsNullOrEmpty(this._searchText) || item.Name.Contains(this._searchText, StringComparison.CurrentCultureIgnoreCase))
            .GroupBy(item => item.GroupType)
            .OrderBy(g =>
            {
                int idx = GroupOrder.IndexOf(g.Key);
                return idx < 0 ? int.MaxValue : idx;
            })
            .Select(g => new Views.MixingTable.InputGroup(g.Key, g, GroupLocalizationKeys))
            .ToList();

        this.GroupedCollectionView.Source = groups;
        // Counts as having results only when at least one group holds an item. With zero groups,
        // the no-results text becomes visible.
        bool hasResults = groups.Count > 0 && groups.Any(g => g.Count > 0);
        this.NoAppsFoundText.Visibility = hasResults ? Visibility.Collapsed : Visibility.Visible;
    }

    private void OnFlyoutOpening(object sender, object e)
    {
        this.SearchTextBox.Text = string.Empty;
        this._searchText = string.Empty;

        if (this.InputAggregator == null)
        {
            return;
        }

        // Removing the handler before adding it keeps exactly one subscription if the flyout opens
        // twice without closing in between.
        this.InputAggregator.AvailableInputsChanged -= this.OnAvailableInputsChanged;
        this.InputAggregator.AvailableInputsChanged += this.OnAvailableInputsChanged;

        // Builds from the aggregator's current state right away, so the list shows before the
        // refresh below finishes.
        this._inputList = this.BuildInputList();
        this.UpdateGroupedSource();

        // The refresh task is discarded, not awaited. Any change it causes reaches the list only
        // if the aggregator raises AvailableInputsChanged, which the handler above rebuilds from.
        _ = this.InputAggregator.RefreshInstalledApplicationsAsync(true);

        // Empty inputs are listed separately. Their add button shows only when at least one
        // exists.
        ICollection<IAsyncInputDescription> emptyInputs = this.InputAggregator.EmptyInputs;
        this.EmptyChannelList.ItemsSource = emptyInputs;
        this.AddEmptyChannelButton.Visibility = emptyInputs.Any() ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OnFlyoutClosed(object sender, object e)
    {
        if (this.InputAggregator != null)
        {
            // Stops rebuilds while the flyout is hidden. The next opening subscribes again.
            this.InputAggregator.AvailableInputsChanged -= this.OnAvailableInputsChanged;
        }
    }

    /// <summary>
    /// Rebuilds from scratch but keeps the current search text, so the filtered view stays
    /// consistent.
    /// </summary>
    private void OnAvailableInputsChanged(object sender, EventArgs e)
    {
        this._inputList = this.BuildInputList();
        this.UpdateGroupedSource();
    }

    private List<IAsyncInputDescription> BuildInputList()
    {
        return AddInputListBuilder.Build(this.InputAggregator);
    }

    [SuppressMessage("Major Bug", "S1172:Unused method parameters should be removed", Justification = "event handler expects those parameters")]
    private void OnInputListContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // Called as the list prepares each row container. Items that are not blocked, or not an
        // IAsyncInputDescription, pass null instead of the cannot-add text.
        SelectorItem container = args.ItemContainer;
        IAsyncInputDescription item = args.Item as IAsyncInputDescription;
        FeedbackLoopPresentation.ApplyToRow(container, item is { IsAddBlocked: true } ? FeedbackLoopPresentation.CannotAddText : null);
    }

    [SuppressMessage("Major Bug", "S1172:Unused method parameters should be removed", Justification = "event handler expects those parameters")]
    private void InputSelectionChanged(object sender, ItemClickEventArgs e)
    {
        // A click on a blocked item does nothing and leaves the flyout open.
        if (e.ClickedItem is IAsyncInputDescription { IsAddBlocked: true })
        {
            return;
        }

        if (e.ClickedItem is IAsyncInputDescription item)
        {
            this.AddInputChannelClick(item);
        }
    }

    private void AddInputChannelClick(IAsyncInputDescription item)
    {
        // When CanExecute returns false the command does not run, but the flyout still hides.
        AddInputArguments arguments = new AddInputArguments(item);
        if (this.AddInputChannelCommand.CanExecute(arguments))
        {
            this.AddInputChannelCommand.Execute(arguments);
        }

        this.InputChannelFlyout.Hide();
    }

    [SuppressMessage("Major Bug", "S1172:Unused method parameters should be removed", Justification = "event handler expects those parameters")]
    private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Every text change re-filters and regroups the whole stored list. No new build is
        // requested.
        this._searchText = this.SearchTextBox.Text;
        this.UpdateGroupedSource();
    }
}
