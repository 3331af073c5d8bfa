namespace Obvoto.WaveLink.Views.Resources.AudioEffects {
    
    
    /// <summary>
    /// AudioEffectControl
    /// </summary>
    internal sealed partial class AudioEffectControl : global::Obvoto.WaveLink.Views.Resources.Properties.PropertyBaseControl {
        /// <summary>
        /// SettingsCommandProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SettingsCommandProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("SettingsCommand", typeof(global::System.Windows.Input.ICommand), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), null);
        /// <summary>
        /// DeleteCommandProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty DeleteCommandProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("DeleteCommand", typeof(global::System.Windows.Input.ICommand), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), null);
        /// <summary>
        /// DeleteCommandParameterProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty DeleteCommandParameterProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("DeleteCommandParameter", typeof(object), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), new global::Microsoft.UI.Xaml.PropertyMetadata(null));
        /// <summary>
        /// CopyCommandProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty CopyCommandProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("CopyCommand", typeof(global::System.Windows.Input.ICommand), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), null);
        /// <summary>
        /// PasteCommandProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty PasteCommandProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("PasteCommand", typeof(global::System.Windows.Input.ICommand), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), null);
        /// <summary>
        /// RemoveSelectedCommandProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty RemoveSelectedCommandProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("RemoveSelectedCommand", typeof(global::System.Windows.Input.ICommand), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), null);
        /// <summary>
        /// CanPasteProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty CanPasteProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("CanPaste", typeof(bool), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), new global::Microsoft.UI.Xaml.PropertyMetadata(false));
        /// <summary>
        /// IsEditableProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsEditableProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("IsEditable", typeof(bool), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), new global::Microsoft.UI.Xaml.PropertyMetadata(false));
        /// <summary>
        /// HasMultipleSelectedProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty HasMultipleSelectedProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("HasMultipleSelected", typeof(bool), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), new global::Microsoft.UI.Xaml.PropertyMetadata(false));
        /// <summary>
        /// HasMultipleClipboardItemsProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty HasMultipleClipboardItemsProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("HasMultipleClipboardItems", typeof(bool), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), new global::Microsoft.UI.Xaml.PropertyMetadata(false));
        /// <summary>
        /// IsScanningProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsScanningProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("IsScanning", typeof(bool), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), new global::Microsoft.UI.Xaml.PropertyMetadata(false));
        /// <summary>
        /// IsInteractionEnabledProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsInteractionEnabledProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("IsInteractionEnabled", typeof(bool), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), new global::Microsoft.UI.Xaml.PropertyMetadata(true));
        /// <summary>
        /// SettingsUnavailableReasonProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SettingsUnavailableReasonProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("SettingsUnavailableReason", typeof(string), typeof(global::Obvoto.WaveLink.Views.Resources.AudioEffects.AudioEffectControl), null);
        
        /// <summary>
        /// AudioEffectControl
        /// </summary>
        public AudioEffectControl()
        {
            this.InitializeComponent();
            this.DataContextChanged += (s, e) =>
            {
                this.SetToggleBehavior();
            };
        }
        
        /// <summary>
        /// SettingsCommand
        /// </summary>
        public global::System.Windows.Input.ICommand SettingsCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)this.GetValue(SettingsCommandProperty);
            }
            set
            {
                this.SetValue(SettingsCommandProperty, value);
            }
        }
        /// <summary>
        /// DeleteCommand
        /// </summary>
        public global::System.Windows.Input.ICommand DeleteCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)this.GetValue(DeleteCommandProperty);
            }
            set
            {
                this.SetValue(DeleteCommandProperty, value);
            }
        }
        /// <summary>
        /// DeleteCommandParameter
        /// </summary>
        public object DeleteCommandParameter
        {
            get
            {
                return this.GetValue(DeleteCommandParameterProperty);
            }
            set
            {
                this.SetValue(DeleteCommandParameterProperty, value);
            }
        }
        /// <summary>
        /// CopyCommand
        /// </summary>
        public global::System.Windows.Input.ICommand CopyCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)this.GetValue(CopyCommandProperty);
            }
            set
            {
                this.SetValue(CopyCommandProperty, value);
            }
        }
        /// <summary>
        /// PasteCommand
        /// </summary>
        public global::System.Windows.Input.ICommand PasteCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)this.GetValue(PasteCommandProperty);
            }
            set
            {
                this.SetValue(PasteCommandProperty, value);
            }
        }
        /// <summary>
        /// RemoveSelectedCommand
        /// </summary>
        public global::System.Windows.Input.ICommand RemoveSelectedCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)this.GetValue(RemoveSelectedCommandProperty);
            }
            set
            {
                this.SetValue(RemoveSelectedCommandProperty, value);
            }
        }
        /// <summary>
        /// CanPaste
        /// </summary>
        public bool CanPaste
        {
            get
            {
                return (bool)this.GetValue(CanPasteProperty);
            }
            set
            {
                this.SetValue(CanPasteProperty, value);
            }
        }
        /// <summary>
        /// IsEditable
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return (bool)this.GetValue(IsEditableProperty);
            }
            set
            {
                this.SetValue(IsEditableProperty, value);
            }
        }
        /// <summary>
        /// HasMultipleSelected
        /// </summary>
        public bool HasMultipleSelected
        {
            get
            {
                return (bool)this.GetValue(HasMultipleSelectedProperty);
            }
            set
            {
                this.SetValue(HasMultipleSelectedProperty, value);
            }
        }
        /// <summary>
        /// HasMultipleClipboardItems
        /// </summary>
        public bool HasMultipleClipboardItems
        {
            get
            {
                return (bool)this.GetValue(HasMultipleClipboardItemsProperty);
            }
            set
            {
                this.SetValue(HasMultipleClipboardItemsProperty, value);
            }
        }
        /// <summary>
        /// IsScanning
        /// </summary>
        public bool IsScanning
        {
            get
            {
                return (bool)this.GetValue(IsScanningProperty);
            }
            set
            {
                this.SetValue(IsScanningProperty, value);
            }
        }
        /// <summary>
        /// IsInteractionEnabled
        /// </summary>
        public bool IsInteractionEnabled
        {
            get
            {
                return (bool)this.GetValue(IsInteractionEnabledProperty);
            }
            set
            {
                this.SetValue(IsInteractionEnabledProperty, value);
            }
        }
        /// <summary>
        /// GetDirectControlsEnabled
        /// </summary>
        public static bool GetDirectControlsEnabled(bool isInteractionEnabled, bool isScanning)
        {
            return isInteractionEnabled && !isScanning;
        }
        /// <summary>
        /// SettingsUnavailableReason
        /// </summary>
        public string SettingsUnavailableReason
        {
            get
            {
                return (string)this.GetValue(SettingsUnavailableReasonProperty);
            }
            set
            {
                this.SetValue(SettingsUnavailableReasonProperty, value);
            }
        }
        /// <summary>
        /// GetSettingsEnabled
        /// </summary>
        public static bool GetSettingsEnabled(bool isInteractionEnabled, bool isScanning, string settingsUnavailableReason)
        {
            return GetDirectControlsEnabled(isInteractionEnabled, isScanning) && string.IsNullOrEmpty(settingsUnavailableReason);
        }
        
        private void OpenEffectSettings(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            MainWindow mainWindow = App.Current.MainWindow;
            if (this.SettingsCommand != null && mainWindow != null && this.SettingsCommand.CanExecute(mainWindow.CenterPositionDpiScaled))
            {
                this.SettingsCommand.Execute(mainWindow.CenterPositionDpiScaled);
            }
        }
        
        /// <summary>
        /// ShowContextMenu
        /// </summary>
        public bool ShowContextMenu(global::Microsoft.UI.Xaml.FrameworkElement target, global::Windows.Foundation.Point? position = null)
        {
            if (!this.IsEditable || target == null)
            {
                return false;
            }
            global::Microsoft.UI.Xaml.Controls.MenuFlyout contextMenu = this.EffectNameEditor.ContextFlyout as global::Microsoft.UI.Xaml.Controls.MenuFlyout;
            if (contextMenu == null)
            {
                return false;
            }
            if (position.HasValue)
            {
                ((global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase)contextMenu).ShowAt(target, new global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutShowOptions { Position = position.Value });
            }
            else
            {
                ((global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase)contextMenu).ShowAt(target);
            }
            return true;
        }
        
        private void OnContextMenuOpening(object sender, object e)
        {
            if (!this.IsEditable)
            {
                global::Microsoft.UI.Xaml.Controls.MenuFlyout menuFlyout = sender as global::Microsoft.UI.Xaml.Controls.MenuFlyout;
                if (menuFlyout != null)
                {
                    menuFlyout.Hide();
                }
                return;
            }
            this.RenameMenuItem.Visibility = this.HasMultipleSelected ? global::Microsoft.UI.Xaml.Visibility.Collapsed : global::Microsoft.UI.Xaml.Visibility.Visible;
            this.CopyMenuItem.Text = this.HasMultipleSelected ? global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_CopyEffectsButtonText") : global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_CopyEffectButtonText");
            this.PasteMenuItem.Text = this.HasMultipleClipboardItems ? global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_PasteEffectsButtonText") : global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_PasteEffectButtonText");
            this.RemoveMenuItem.Text = this.HasMultipleSelected ? global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_RemoveEffectsButtonText") : global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_RemoveEffectButtonText");
        }
        
        private void OnRenameMenuItemClick(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            this.EffectNameEditor.StartEditing();
        }
        
        private void OnEffectNameEditingCompleted(object sender, global::Obvoto.BaseClasses.WinUI.Ui.Controls.TextChangedExtEventArgs e)
        {
            global::Obvoto.WaveLink.ViewModels.AudioEffects.AudioEffectViewModel viewModel = this.DataContext as global::Obvoto.WaveLink.ViewModels.AudioEffects.AudioEffectViewModel;
            if (viewModel != null)
            {
                viewModel.CommitRename(e.NewText);
            }
        }
        
        private void OnRowDoubleTapped(object sender, global::Microsoft.UI.Xaml.Input.DoubleTappedRoutedEventArgs e)
        {
            if (!this.IsEditable)
            {
                return;
            }
            global::Microsoft.UI.Xaml.DependencyObject source = e.OriginalSource as global::Microsoft.UI.Xaml.DependencyObject;
            if (IsDescendantOf(source, this.EditableToggle) || IsDescendantOf(source, this.EffectToggle) || IsDescendantOf(source, this.EffectSettings))
            {
                return;
            }
            this.EffectNameEditor.StartEditing();
        }
        
        private static bool IsDescendantOf(global::Microsoft.UI.Xaml.DependencyObject element, global::Microsoft.UI.Xaml.DependencyObject ancestor)
        {
            for (; element != null; element = global::Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(element))
            {
                if (element == ancestor)
                {
                    return true;
                }
            }
            return false;
        }
        
        private void SetToggleBehavior()
        {
            global::Obvoto.WaveLink.ViewModels.AudioEffects.AudioEffectViewModel viewModel = this.DataContext as global::Obvoto.WaveLink.ViewModels.AudioEffects.AudioEffectViewModel;
            global::Microsoft.Xaml.Interactivity.BehaviorCollection effectToggleBehaviors = global::Microsoft.Xaml.Interactivity.Interaction.GetBehaviors(this.EffectToggle.ToggleSwitch);
            effectToggleBehaviors.Clear();
            global::Microsoft.Xaml.Interactivity.BehaviorCollection editableToggleBehaviors = global::Microsoft.Xaml.Interactivity.Interaction.GetBehaviors(this.EditableToggle);
            editableToggleBehaviors.Clear();
            if (viewModel != null)
            {
                global::Obvoto.BaseClasses.WinUI.Localization.ILocalizationManager localizationManager = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::Obvoto.BaseClasses.WinUI.Localization.ILocalizationManager>(App.Current.Services);
                global::Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningTrigger[] triggers = new global::Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningTrigger[] { global::Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningTrigger.IsAudioEffectActive };
                effectToggleBehaviors.Add(new global::Obvoto.WaveLink.Views.Resources.Behaviors.ToggleSwitchSelfMonitoringLatencyWarningBehavior(this.TeachingTip, viewModel.ObvotoDeviceViewModel?.ShouldShowSelfMonitoringLatencyWarningHelper, triggers, localizationManager, viewModel.ConfigId));
                editableToggleBehaviors.Add(new global::Obvoto.WaveLink.Views.Resources.Behaviors.ToggleSwitchSelfMonitoringLatencyWarningBehavior(this.TeachingTip, viewModel.ObvotoDeviceViewModel?.ShouldShowSelfMonitoringLatencyWarningHelper, triggers, localizationManager, viewModel.ConfigId));
            }
        }
    }
}
