using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

/// <summary>
/// Overlay shown in a multiview slot when the camera has no signal.
/// </summary>
internal partial class MultiviewNoSignalOverlay : UserControl
{
}
