/*
 * Defines a XAML user control whose view model is held in a dependency property, so markup or
 * bindings can supply it, and whose constructor loads the control's XAML through
 * InitializeComponent.
 */
namespace Obvoto.WaveLink.Views.Resources.Properties
{
	internal sealed partial class XLRProHeadphones2Control : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		/// <summary>
		/// Registered with a null default, so the control has no view model until one is assigned.
		/// </summary>
		public static readonly global::Microsoft.UI.Xaml.DependencyProperty ObvotoDeviceXLRProViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
					"ObvotoDeviceXLRProViewModel", typeof(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProViewModel), typeof(global::Obvoto.WaveLink.Views.Resources.Properties.XLRProHeadphones2Control), new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProViewModel))
				);
		public global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProViewModel ObvotoDeviceXLRProViewModel
		{
			get
			{
				// Returns null until a value is set.
				return (global::Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProViewModel)this.GetValue(ObvotoDeviceXLRProViewModelProperty);
			}
			set
			{
				this.SetValue(ObvotoDeviceXLRProViewModelProperty, value);
			}
		}

		public XLRProHeadphones2Control()
		{
			this.InitializeComponent();
		}
	}
}
