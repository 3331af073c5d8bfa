using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

/// <summary>
/// Overlay for a multiview slot showing device name, format and HDR badge,
/// with no-signal and signal visual states.
/// </summary>
internal partial class MultiviewSlotOverlay : UserControl
{
}
