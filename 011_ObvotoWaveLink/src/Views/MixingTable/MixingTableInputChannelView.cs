/*
 * A WinUI control that shows one input channel, keeps two of its visual states in step with the
 * channel's view model, and opens a settings dialog for it. The ViewModel property's change
 * callback moves the PropertyChanged subscription from the old view model to the new one, and
 * Loaded and Unloaded repeat that subscribe or unsubscribe while also starting and stopping the
 * compiled bindings. While subscribed, mute and effect changes are copied onto ChannelItem. Both
 * async commands go through one dialog routine that hands the dialog the view model, a new ducking
 * table and the delete command.
 */
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.Resources;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.WaveLink.Views.MixingTable
{
    public sealed partial class MixingTableInputChannelView : UserControl
    {
        /// <summary>
        /// The change callback moves the event subscription whenever the view model is replaced;
        /// the default is null.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register(nameof(ViewModel), typeof(IInputChannelSettingsViewModel), typeof(MixingTableInputChannelView), new PropertyMetadata(null, OnInputViewModelChanged));

        /// <summary>
        /// No change callback: the command is only passed on to the dialog when it opens.
        /// </summary>
        public static readonly DependencyProperty DeleteCommandProperty =
            DependencyProperty.Register(nameof(DeleteCommand), typeof(ICommand), typeof(MixingTableInputChannelView), null);

        /// <summary>
        /// The one flag shared by subscribe and unsubscribe, so the handler is attached at most
        /// once even when both Loaded and the property callback try to subscribe.
        /// </summary>
        bool _isSubscribedToViewModelEvents;

        public IAsyncRelayCommand OnInputChannelEditClickCommand { get; private set; }

        public IAsyncRelayCommand OnOpenChannelEffectsClickCommand { get; private set; }

        public IInputChannelSettingsViewModel ViewModel
        {
            get => (IInputChannelSettingsViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        public ICommand DeleteCommand
        {
            get => (ICommand)GetValue(DeleteCommandProperty);
            set => SetValue(DeleteCommandProperty, value);
        }

        public MixingTableInputChannelView()
        {
            InitializeComponent();

            OnInputChannelEditClickCommand = new AsyncRelayCommand(OpenChannelEditAsync);
            OnOpenChannelEffectsClickCommand = new AsyncRelayCommand(OpenChannelEffectsAsync);
        }

        async Task OpenChannelEditAsync()
        {
            // The effects tab is used only when the flag is exactly true; false or a missing view
            // model opens the Apps tab.
            await OpenInputDialogAsync(ViewModel?.OpensDialogOnEffectsTab == true ? ChannelTab.SoundEffects : ChannelTab.Apps);
        }

        async Task OpenChannelEffectsAsync()
        {
            await OpenInputDialogAsync(ChannelTab.SoundEffects);
        }

        async Task OpenInputDialogAsync(ChannelTab channelTab)
        {
            var window = ApplicationBase.Current.MainWindow;
            // With no view model or no main window, no dialog is shown and the task completes at
            // once.
            if (ViewModel == null || window == null)
            {
                return;
            }

            await ApplicationBase.Current.Services.GetRequiredService<IDialogService>()
                .ShowDialogAsync<MixingTableInputChannelDialog>(window,
                    d =>
                    {
                        // Initialize is called only after the view model, ducking table, delete
                        // command and tab have all been set.
                        d.ViewModel = ViewModel;
                        // A fresh ducking table is built on every opening.
                        d.DuckingTableViewModel = ViewModel.BuildDuckingTable();
                        d.DeleteCommand = DeleteCommand;
                        d.SetChannelTab(channelTab);
                        d.Initialize();
                    });
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Paired with StopTracking in OnUnloaded, so a control that is unloaded and loaded
            // again resumes updating.
            Bindings.Initialize();
            SubscribeToViewModelEvents(ViewModel);
        }

        void OnUnloaded(object sender, RoutedEventArgs e)
        {
            Bindings.StopTracking();
            UnsubscribeFromViewModelEvents(ViewModel);
        }

        static void OnInputViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not MixingTableInputChannelView view)
            {
                return;
            }

            // Unsubscribing first clears the flag; without it, the guard in
            // SubscribeToViewModelEvents would skip the new view model.
            if (e.OldValue is IInputChannelSettingsViewModel oldInputViewModel)
            {
                view.UnsubscribeFromViewModelEvents(oldInputViewModel);
            }

            if (e.NewValue is IInputChannelSettingsViewModel newInputViewModel)
            {
                view.SubscribeToViewModelEvents(newInputViewModel);
            }
        }

        void SubscribeToViewModelEvents(IInputChannelSettingsViewModel viewModel)
        {
            // A second call while already subscribed adds no duplicate handler and does not
            // refresh the state again.
            if (viewModel == null || _isSubscribedToViewModelEvents)
            {
                return;
            }

            _isSubscribedToViewModelEvents = true;
            viewModel.PropertyChanged += OnViewModelPropertyChanged;

            // Pushes the current state right away, because the handler only reacts to later
            // changes.
            UpdateAudioEffectButtonState();
            UpdateMuteState();
        }

        void UnsubscribeFromViewModelEvents(IInputChannelSettingsViewModel viewModel)
        {
            if (viewModel == null || !_isSubscribedToViewModelEvents)
            {
                return;
            }

            _isSubscribedToViewModelEvents = false;
            viewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }

        void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Either mute flag triggers the same recomputation; other property names are
                // ignored.
                case nameof(IInputChannelSettingsViewModel.IsMuted):
                case nameof(IInputChannelSettingsViewModel.IsObvotoDeviceHardwareInputMuted):
                    UpdateMuteState();
                    break;
                case nameof(IInputChannelSettingsViewModel.IsAnyEffectActive):
                    UpdateAudioEffectButtonState();
                    break;
            }
        }

        void UpdateMuteState()
        {
            if (ViewModel == null)
            {
                return;
            }

            // Example: IsMuted false and the hardware input muted true gives true, so the channel
            // is shown as muted.
            ChannelItem.IsMutedOrHardwareMuted = ViewModel.IsMuted || ViewModel.IsObvotoDeviceHardwareInputMuted;
        }

        void UpdateAudioEffectButtonState()
        {
            if (ViewModel == null)
            {
                return;
            }

            ChannelItem.IsEffectsActive = ViewModel.IsAnyEffectActive;
        }
    }
}
