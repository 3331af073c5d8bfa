/*
 * A WinUI user control that holds its view model in a dependency property, so the view model can
 * be set from XAML or through data binding.
 */
using Obvoto.WaveLink.ViewModels.SampleRecorder;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder
{
    internal sealed partial class SampleRecorder : UserControl
    {
        /// <summary>
        /// The default is null, so the property reads null until a host assigns or binds a view
        /// model.
        /// </summary>
        public static readonly DependencyProperty SampleRecorderViewModelProperty =
            DependencyProperty.Register(
                "SampleRecorderViewModel",
                typeof(SampleRecorderViewModel),
                typeof(SampleRecorder),
                new PropertyMetadata(null));

        public SampleRecorder()
        {
            InitializeComponent();
        }

        public SampleRecorderViewModel SampleRecorderViewModel
        {
            // This wrapper only forwards to GetValue and SetValue, so bindings that set the
            // dependency property directly never pass through this getter or setter.
            get => (SampleRecorderViewModel)GetValue(SampleRecorderViewModelProperty);
            set => SetValue(SampleRecorderViewModelProperty, value);
        }
    }
}
