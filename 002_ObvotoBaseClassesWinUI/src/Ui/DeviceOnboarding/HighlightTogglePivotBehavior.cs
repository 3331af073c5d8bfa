/*
 * Keeps a page's highlight toggle buttons and a Pivot in step. Checking a button stores its Tag
 * string in SelectedHighlight and selects the PivotItem with the same Tag; unchecking it returns
 * the Pivot to index 0. Handlers are added from the host's Loaded event or from Attach, and
 * removed from Unloaded or Detach, with two flags so neither path adds them twice. When the Pivot
 * changes items, media players in the items that were left are paused and those in the item now
 * shown are played.
 */
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

public sealed class HighlightTogglePivotBehavior
{
    private readonly Page _host;
    /// <summary>
    /// Called again at both subscribe and unsubscribe time, so the buttons that lose handlers are
    /// the ones found in whatever container it returns then.
    /// </summary>
    private readonly Func<DependencyObject> _highlightButtonContainerSelector;
    private bool _areHighlightToggleHandlersSubscribed;
    private bool _isPivotSelectionSubscribed;
    /// <summary>
    /// Stays null if the page has no Pivot; toggles then still update SelectedHighlight and button
    /// states, but nothing is selected.
    /// </summary>
    private Pivot? _pivotHighlights;

    public HighlightTogglePivotBehavior(Page host, Func<DependencyObject>? highlightButtonContainerSelector = null)
    {
        _host = host;
        _highlightButtonContainerSelector = highlightButtonContainerSelector ?? (() => _host);

        // These hooks let subscription follow the page being loaded and unloaded even when Attach
        // and Detach are never called.
        _host.Loaded += OnLoaded;
        _host.Unloaded += OnUnloaded;
    }

    /// <summary>
    /// Tag string of the checked button, or null when no button is checked or after Detach.
    /// </summary>
    public string? SelectedHighlight { get; private set; }

    public void Attach()
    {
        // The Pivot is looked up once and kept; if none is found yet, Loaded tries again.
        _pivotHighlights ??= FindPivotControl(_host);
        SubscribeToHighlightEvents();
    }

    public void Detach()
    {
        UnsubscribeFromHighlightEvents();
        // Only the stored selection is cleared; button check states and the Pivot's selected item
        // are left as they are.
        SelectedHighlight = null;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        _pivotHighlights ??= FindPivotControl(_host);
        SubscribeToHighlightEvents();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Resets both flags, so the next Loaded adds the handlers again.
        UnsubscribeFromHighlightEvents();
    }

    private void SubscribeToHighlightEvents()
    {
        // The flags keep Attach and Loaded from adding the same handler twice, which would run it
        // twice per click. The buttons wait for the page to be loaded, as Attach can run from
        // OnNavigatedTo before the page's tree is built.
        if (!_areHighlightToggleHandlersSubscribed && _host.IsLoaded)
        {
            UpdateEventHandlersToHighlightToggleButtons(_highlightButtonContainerSelector(), add: true);
            _areHighlightToggleHandlersSubscribed = true;
        }

        if (!_isPivotSelectionSubscribed && _pivotHighlights != null)
        {
            _pivotHighlights.SelectionChanged += PivotHighlights_SelectionChanged;
            _isPivotSelectionSubscribed = true;
        }
    }

    private void UnsubscribeFromHighlightEvents()
    {
        if (_areHighlightToggleHandlersSubscribed)
        {
            UpdateEventHandlersToHighlightToggleButtons(_highlightButtonContainerSelector(), add: false);
            _areHighlightToggleHandlersSubscribed = false;
        }

        if (_isPivotSelectionSubscribed && _pivotHighlights != null)
        {
            _pivotHighlights.SelectionChanged -= PivotHighlights_SelectionChanged;
            _isPivotSelectionSubscribed = false;
        }
    }

    private void HighlightToggleButton_CheckedChanged(object sender, RoutedEventArgs e)
    {
        if (sender is not ToggleButton toggleButton)
        {
            return;
        }

        // Use Tag to get identifier string
        var highlight = toggleButton.Tag as string;
        // A button without a string Tag is ignored and leaves SelectedHighlight unchanged.
        if (highlight == null)
        {
            return;
        }

        // IsChecked is a nullable bool; the indeterminate state (null) counts as unchecked and
        // clears the selection.
        if (toggleButton.IsChecked.GetValueOrDefault())
        {
            SelectedHighlight = highlight;
        }
        else
        {
            SelectedHighlight = null;
        }

        UpdateHighlights();
    }

    private void PivotHighlights_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Removed items are handled first, so the old item's players are paused before the new
        // item's players start.
        foreach (var item in e.RemovedItems)
        {
            if (item is PivotItem pivotItem)
            {
                var mediaPlayerElements = FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(pivotItem);
                foreach (var mediaPlayerElement in mediaPlayerElements)
                {
                    // Elements with no MediaPlayer assigned are skipped.
                    if (mediaPlayerElement.MediaPlayer != null)
                    {
                        mediaPlayerElement.MediaPlayer.Pause();
                    }
                }
            }
        }

        foreach (var item in e.AddedItems)
        {
            if (item is PivotItem pivotItem)
            {
                var mediaPlayerElements = FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(pivotItem);
                foreach (var mediaPlayerElement in mediaPlayerElements)
                {
                    if (mediaPlayerElement.MediaPlayer != null)
                    {
                        mediaPlayerElement.MediaPlayer.Play();
                    }
                }
            }
        }
    }

    private void UpdateHighlights()
    {
        if (_pivotHighlights != null)
        {
            // For example, with SelectedHighlight "A" and items tagged "B" then "A", the second
            // item is selected; if no Tag matches, the selection is left unchanged.
            if (!string.IsNullOrEmpty(SelectedHighlight))
            {
                foreach (var itemObj in _pivotHighlights.Items)
                {
                    if (itemObj is PivotItem pivotItem)
                    {
                        var itemHighlight = pivotItem.Tag as string;
                        if (itemHighlight is not null && itemHighlight == SelectedHighlight)
                        {
                            _pivotHighlights.SelectedItem = pivotItem;
                            break;
                        }
                    }
                }
            }
            else
            {
                // A null or empty selection sends the Pivot back to its first item.
                _pivotHighlights.SelectedIndex = 0;
            }
        }

        // Runs even without a Pivot, and searches the whole host page rather than the container
        // from the selector.
        UpdateHighlightToggleButtonStates(_host);
    }

    private void UpdateEventHandlersToHighlightToggleButtons(DependencyObject dependencyObject, bool add)
    {
        foreach (var toggleButton in FindUIElementsHelper.GetChildrenOfType<HighlightToggleButton>(dependencyObject))
        {
            if (add)
            {
                toggleButton.Checked += HighlightToggleButton_CheckedChanged;
                toggleButton.Unchecked += HighlightToggleButton_CheckedChanged;
            }
            else
            {
                toggleButton.Checked -= HighlightToggleButton_CheckedChanged;
                toggleButton.Unchecked -= HighlightToggleButton_CheckedChanged;
            }
        }
    }

    private void UpdateHighlightToggleButtonStates(DependencyObject dependencyObject)
    {
        foreach (var toggleButton in FindUIElementsHelper.GetChildrenOfType<HighlightToggleButton>(dependencyObject))
        {
            // Setting IsChecked raises Checked or Unchecked. Without this removal, the handler
            // would run again for each button; for example, unchecking the previously checked
            // button would set SelectedHighlight to null and call UpdateHighlights again.
            toggleButton.Checked -= HighlightToggleButton_CheckedChanged;
            toggleButton.Unchecked -= HighlightToggleButton_CheckedChanged;

            // Use Tag as identifier
            toggleButton.IsChecked = toggleButton.Tag?.ToString() == SelectedHighlight;

            toggleButton.Checked += HighlightToggleButton_CheckedChanged;
            toggleButton.Unchecked += HighlightToggleButton_CheckedChanged;
        }
    }

    private static Pivot? FindPivotControl(DependencyObject dependencyObject)
    {
        // Returns the first Pivot found under the page, or null if there is none.
        return FindUIElementsHelper.GetChildrenOfType<Pivot>(dependencyObject).FirstOrDefault();
    }
}
