/*
 * Code-behind that only loads this user control's XAML-defined content.
 */
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public sealed partial class LevelmeterScaleSegment3 : UserControl
{
	public LevelmeterScaleSegment3()
	{
		InitializeComponent();
	}
}
