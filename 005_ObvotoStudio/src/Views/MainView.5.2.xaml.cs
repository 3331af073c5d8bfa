using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;

namespace Obvoto.Studio.Views;

public sealed partial class MainView :
    Page,
    IHasCustomTitleBar
{
}
