/*
 * A toggle button that takes its default style under its own type key and shows a hand cursor on
 * hover.
 */
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding
{
    public class HighlightToggleButton : ToggleButton
    {
        public HighlightToggleButton()
        {
            DefaultStyleKey = typeof(HighlightToggleButton);
            ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.Hand);
        }
    }
}
