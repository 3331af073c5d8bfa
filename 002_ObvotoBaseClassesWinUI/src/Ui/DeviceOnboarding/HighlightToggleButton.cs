/*
 * A toggle button with its own default style key, so it picks up its own style, and a hand cursor
 * on hover.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

[ExcludeFromCodeCoverage(Justification = "UI Code")]
public partial class HighlightToggleButton : ToggleButton
{
	public HighlightToggleButton()
	{
		DefaultStyleKey = typeof(HighlightToggleButton);
		ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.Hand);
	}
}
