using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using WinRT;

namespace Obvoto.Studio.Views.Navigation;

[ObservableObject]
public sealed partial class CaptureDevicePage : Page
{
   
}
