/*
 * Code-behind that only loads this user control's XAML-defined content.
 */
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public sealed partial class LevelmeterScaleSegment2 : UserControl
{
	public LevelmeterScaleSegment2()
	{
		InitializeComponent();
	}
}
