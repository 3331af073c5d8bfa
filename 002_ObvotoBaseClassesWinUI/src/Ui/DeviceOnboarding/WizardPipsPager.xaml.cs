namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

/// <summary>
/// A user control that provides a pips pager, which can be used to indicate the current page in a wizard or onboarding flow, and allow navigation between pages by clicking on the pips.
/// </summary>
public sealed partial class WizardPipsPager : UserControl
{
	/// <summary>
	/// Identifies the NumberOfPages dependency property.
	/// </summary>
	public static readonly DependencyProperty NumberOfPagesProperty = DependencyProperty.Register(nameof(NumberOfPages), typeof(int), typeof(WizardPipsPager), new PropertyMetadata(defaultValue: 0));

	/// <summary>
	/// Identifies the SelectedPageIndex dependency property.
	/// </summary>
	public static readonly DependencyProperty SelectedPageIndexProperty = DependencyProperty.Register(nameof(SelectedPageIndex), typeof(int), typeof(WizardPipsPager), new PropertyMetadata(defaultValue: 0));

	/// <summary>
	/// Initializes a new instance of the <see cref="WizardPipsPager"/> class.
	/// </summary>
	public WizardPipsPager()
	{
		// This must run before the x:Bind bindings and the SelectedIndexChanged handler in the
		// XAML take effect.
		this.InitializeComponent();
	}

	/// <summary>
	/// Occurs when the selected index changes, which indicates the user has navigated to a different page in the pips pager.
	/// </summary>
	public event TypedEventHandler<PipsPager, PipsPagerSelectedIndexChangedEventArgs>? SelectedIndexChanged;

	/// <summary>
	/// Gets or sets the total number of pages to display as pips in the pips pager.
	/// </summary>
	public int NumberOfPages
	{
		get => (int)this.GetValue(WizardPipsPager.NumberOfPagesProperty);
		// No range check is made here; the inner PipsPager decides how a count of zero or below is
		// shown.
		set => this.SetValue(WizardPipsPager.NumberOfPagesProperty, value);
	}

	/// <summary>
	/// Gets or sets the zero-based index of the currently selected page in the pips pager.
	/// </summary>
	public int SelectedPageIndex
	{
		get => (int)this.GetValue(WizardPipsPager.SelectedPageIndexProperty);
		// Setting this from code updates the inner PipsPager through the OneWay side of the TwoWay
		// x:Bind, and a click on a dot writes back through the same binding.
		set => this.SetValue(WizardPipsPager.SelectedPageIndexProperty, value);
	}

	/// <summary>
	/// Invoked when the selected index of the <see cref="PipsPager"/> changes.
	/// </summary>
	/// <param name="sender">The <see cref="PipsPager"/> instance that raised the event.</param>
	/// <param name="args">Event data describing the selection change.</param>
	private void OnPartPipsPagerSelectedIndexChanged(PipsPager sender, PipsPagerSelectedIndexChangedEventArgs args) => this.SelectedIndexChanged?.Invoke(sender, args);
}
