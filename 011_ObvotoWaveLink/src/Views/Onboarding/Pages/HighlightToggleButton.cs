/*
 * A toggle button that looks up its own default style by its type and shows a hand cursor on
 * hover.
 */
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public class HighlightToggleButton : ToggleButton
{
	public HighlightToggleButton()
	{
		base.DefaultStyleKey = typeof(HighlightToggleButton);
		base.ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.Hand);
	}
}
