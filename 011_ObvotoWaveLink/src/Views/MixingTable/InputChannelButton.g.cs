using Obvoto.BaseClasses.WinUI.Extensions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.MixingTable {
    /// <summary>
    /// InputChannelButton
    /// </summary>
    public sealed partial class InputChannelButton : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private bool _isHover;
        private bool _isFocus;

        /// <summary>
        /// InputChannelViewModel
        /// </summary>
        public Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel InputChannelViewModel
        {
            get
            {
                return (Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel)this.GetValue(InputChannelViewModelProperty);
            }
            set
            {
                this.SetValue(InputChannelViewModelProperty, value);
            }
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty InputChannelViewModelProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register("InputChannelViewModel", typeof(Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel), typeof(InputChannelButton), null);

        /// <summary>
        /// OnClickCommand
        /// </summary>
        public global::System.Windows.Input.ICommand OnClickCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)this.GetValue(OnClickCommandProperty);
            }
            set
            {
                this.SetValue(OnClickCommandProperty, value);
            }
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty OnClickCommandProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register("OnClickCommand", typeof(global::System.Windows.Input.ICommand), typeof(InputChannelButton), null);

        public InputChannelButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the inverse of IsPresent
        /// </summary>
        private global::Microsoft.UI.Xaml.Visibility ShowIsNotPresent(bool isPresent)
        {
            return isPresent ? Microsoft.UI.Xaml.Visibility.Collapsed : Microsoft.UI.Xaml.Visibility.Visible;
        }

        private global::Microsoft.UI.Xaml.Visibility ShowIsMuted(bool isMuted, bool isPresent)
        {
            return (isMuted && isPresent) ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        }

        private int GetMaxLinesForInputChannelName(bool isMuted, bool isPresent)
        {
            return (isMuted || !isPresent) ? 1 : 2;
        }

        #region StateHandler

        private void Button_PointerEntered(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            _isHover = true;
            UpdateControlStates();        
        }

        private void Button_PointerExited(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            _isHover = false;
            UpdateControlStates();        
        }

        private void InputChannelSelection_GotFocus(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            var source = e.OriginalSource as UIElement;
            _isFocus = source.HasKeyboardFocus();
            UpdateControlStates();        
        }

        private void InputChannelSelection_LostFocus(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            _isFocus = false;
            UpdateControlStates();        
        }

        private void UpdateControlStates()
        {
            VisualStateManager.GoToState(this, (_isHover || _isFocus) ? PointerOver.Name : Normal.Name, true);
        }

        #endregion

        private void OnThemeChanged(FrameworkElement sender, object args)
        {
            // Reset the control to force a new background
            VisualStateManager.GoToState(this, "Default", false);
            UpdateControlStates();
        }
    }
}
