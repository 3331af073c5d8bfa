/*
 * Shows which output mix is currently being listened to and lets the user pick another mix or none
 * from a flyout. The Mixes property feeds a collection of IMixingTableOutputMixViewModel items.
 * The control subscribes to collection changes and to each item's PropertyChanged so the label,
 * list selection, warning icon and accessible name stay current. UpdateCurrentMixDisplay also
 * watches the listening state move between "some mix" and "none" and raises NotListeningToAnyMix
 * (deferred) or NotListeningToAnyMixResolved. The "none" option sets a one-shot flag so the user's
 * own choice of none does not raise the warning event.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.Views.MixingTable
{
    public sealed partial class ListeningToMixSelector : UserControl
    {
        /// <summary>
        /// Typed as object so any IEnumerable can be bound. A change moves the item and collection
        /// subscriptions from the old value to the new one and refreshes the display.
        /// </summary>
        public static readonly DependencyProperty MixesProperty =
            DependencyProperty.Register(nameof(Mixes), typeof(object), typeof(ListeningToMixSelector),
                new PropertyMetadata(null, OnMixesChanged));

        /// <summary>
        /// Holds the mix found by the last refresh. Only whether it is null is used, to detect
        /// moving into or out of the "none" state.
        /// </summary>
        private IMixingTableOutputMixViewModel? _currentlyListeningMix;

        /// <summary>
        /// Set when the user picks "none" so that the resulting
        /// "became non-selected" change caused by the same user gesture
        /// does not raise <see cref="NotListeningToAnyMix"/>.
        /// </summary>
        private bool _suppressNotListeningNotification;

        public ListeningToMixSelector()
        {
            InitializeComponent();
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        public object? Mixes
        {
            get => GetValue(MixesProperty);
            set => SetValue(MixesProperty, value);
        }

        public event EventHandler? NotListeningToAnyMix;

        public event EventHandler? NotListeningToAnyMixResolved;

        /// <summary>
        /// A null or non-enumerable Mixes gives an empty sequence. Items are cast, so an item of
        /// another type throws when enumerated.
        /// </summary>
        private IEnumerable<IMixingTableOutputMixViewModel> TypedMixes =>
            (Mixes as IEnumerable)?.Cast<IMixingTableOutputMixViewModel>()
            ?? Array.Empty<IMixingTableOutputMixViewModel>();

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Detaching first means a repeated Loaded does not attach the same handlers twice.
            UnsubscribeFromMixes(TypedMixes);
            SubscribeToMixes(TypedMixes);
            UpdateCurrentMixDisplay();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Only the handlers are removed. Mixes is kept so the next Loaded can subscribe again.
            UnsubscribeFromMixes(TypedMixes);
        }

        private static void OnMixesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selector = (ListeningToMixSelector)d;
            selector.UnsubscribeFromMixes(e.OldValue);
            selector.SubscribeToMixes(e.NewValue);
            selector.UpdateCurrentMixDisplay();
        }

        private void SubscribeToMixes(object? mixes)
        {
            // Null or non-enumerable values are ignored.
            if (mixes is not IEnumerable enumerable)
            {
                return;
            }

            if (mixes is INotifyCollectionChanged notifyCollection)
            {
                notifyCollection.CollectionChanged += Mixes_CollectionChanged;
            }

            // Item handlers are attached even when the collection does not raise change
            // notifications.
            foreach (var mix in enumerable.Cast<IMixingTableOutputMixViewModel>())
            {
                mix.PropertyChanged += Mix_PropertyChanged;
            }
        }

        private void UnsubscribeFromMixes(object? mixes)
        {
            if (mixes is not IEnumerable enumerable)
            {
                return;
            }

            if (mixes is INotifyCollectionChanged notifyCollection)
            {
                notifyCollection.CollectionChanged -= Mixes_CollectionChanged;
            }

            foreach (var mix in enumerable.Cast<IMixingTableOutputMixViewModel>())
            {
                mix.PropertyChanged -= Mix_PropertyChanged;
            }
        }

        private void Mixes_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // OfType skips items of other types here, unlike the Cast used elsewhere.
            foreach (var oldMix in e.OldItems?.OfType<IMixingTableOutputMixViewModel>()
                         ?? Enumerable.Empty<IMixingTableOutputMixViewModel>())
            {
                oldMix.PropertyChanged -= Mix_PropertyChanged;
            }

            foreach (var newMix in e.NewItems?.OfType<IMixingTableOutputMixViewModel>()
                         ?? Enumerable.Empty<IMixingTableOutputMixViewModel>())
            {
                // Removing before adding keeps an item that was already subscribed at exactly one
                // handler.
                newMix.PropertyChanged -= Mix_PropertyChanged;
                newMix.PropertyChanged += Mix_PropertyChanged;
            }

            UpdateCurrentMixDisplay();
        }

        private void Mix_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only these two properties affect what the control shows.
            if (e.PropertyName is nameof(IMixingTableOutputMixViewModel.IsMainOutputDeviceSelected)
                or nameof(IMixingTableOutputMixViewModel.Name))
            {
                UpdateCurrentMixDisplay();
            }
        }

        private void UpdateCurrentMixDisplay()
        {
            // If several mixes have the flag set, the first one in collection order is shown.
            var listeningMix = TypedMixes.FirstOrDefault(m => m.IsMainOutputDeviceSelected);

            CurrentMixNameRun.Text = listeningMix?.Name ?? LocalizedString.Get("MixingTable_ListeningTo_NoneSelected");
            MixesListView.SelectedItem = listeningMix;

            NoMixWarningIcon.Visibility = listeningMix is null ? Visibility.Visible : Visibility.Collapsed;

            // With no mix, the accessible name is the button text formatted into the "no mix"
            // string. Otherwise it is the button text alone.
            var unset = LocalizedString.Get("MixingTable_ListeningTo_SelectionButtonText");
            AutomationProperties.SetName(MixSelectionButton,
                listeningMix is null
                    ? LocalizedString.GetFormatted("MixingTable_ListeningTo_NoMixAccessibleName", unset)
                    : unset);

            // Because the field starts as null, the first refresh that finds a mix raises
            // Resolved. A first refresh that finds none raises nothing.
            var wasListening = _currentlyListeningMix is not null;
            _currentlyListeningMix = listeningMix;

            if (wasListening && listeningMix is null)
            {
                // The flag is read and cleared at once, so it applies only to this one transition.
                var suppress = _suppressNotListeningNotification;
                _suppressNotListeningNotification = false;
                // The event is raised later on the UI queue, not during the property change that
                // cleared the selection.
                DispatcherQueue.TryEnqueue(() =>
                {
                    if (suppress)
                    {
                        return;
                    }

                    // Re-check after the deferred dispatch in case the user
                    // reselected something else during the gap.
                    var stillNone = !TypedMixes.Any(m => m.IsMainOutputDeviceSelected);
                    if (stillNone)
                    {
                        NotListeningToAnyMix?.Invoke(this, EventArgs.Empty);
                    }
                });
            }
            else if (!wasListening && listeningMix is not null)
            {
                NotListeningToAnyMixResolved?.Invoke(this, EventArgs.Empty);
            }
        }

        private void NoneOptionButton_Click(object sender, RoutedEventArgs e)
        {
            var listeningMix = TypedMixes.FirstOrDefault(m => m.IsMainOutputDeviceSelected);
            // The suppress flag is set before toggling, so the refresh that follows the toggle
            // skips the warning event.
            if (listeningMix is not null)
            {
                _suppressNotListeningNotification = true;
                listeningMix.ToggleIsSelectedForMainOutputDevice();
            }

            // Raised whether or not a mix was selected, because the user has now chosen none on
            // purpose.
            NotListeningToAnyMixResolved?.Invoke(this, EventArgs.Empty);
            MixSelectionButton.Flyout.Hide();
        }

        public void OpenFlyout()
        {
            // Public so callers can open the picker in code, anchored to the selection button.
            MixSelectionButton.Flyout.ShowAt(MixSelectionButton);
        }

        private void MixesListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.ClickedItem is IMixingTableOutputMixViewModel mix)
            {
                // The display is not updated here. It follows from the mix's PropertyChanged
                // notifications.
                mix.SelectAsListeningMix();
            }

            MixSelectionButton.Flyout.Hide();
        }
    }
}
