/*
 * Creates the main WinUI page, a Page that also implements IHasCustomTitleBar, and builds its
 * markup-defined content as soon as an instance is constructed.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.Xaml.Interactivity;
using Obvoto.BaseClasses.Core.Ext.DI;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Studio.Adapter.MediaDevice.ViewModels;
using Obvoto.Studio.Adapter.MediaDevice.ViewModels.Match;
using Obvoto.Studio.Adapter.Mixer.ViewModel;
using Obvoto.Studio.Helpers;
using Obvoto.Studio.Helpers.Mixer;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.Examples;
using Obvoto.Studio.Scripting.WinUI;
using Obvoto.Studio.ViewModels.CaptureDevices;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Obvoto.Studio.Models.Preview;
using Obvoto.Studio.Ui;
using Obvoto.Studio.Ui.CaptureDevice;
using Obvoto.Studio.Ui.CaptureDevice.CustomActions;
using Obvoto.Studio.Ui.Common;
using Obvoto.Studio.Ui.InfoScreens;
using Obvoto.Studio.Ui.Example;
using Windows.Foundation;
using Microsoft.UI.Input;

namespace Obvoto.Studio.Views;

public sealed partial class MainView : Page, IHasCustomTitleBar
{
    public MainView()
    {
        // InitializeComponent loads the page's XAML and assigns its named elements to generated
        // fields; any code touching those elements must run after this call, or the fields are
        // still null.
        InitializeComponent();
    }
}
