/*
 * Code-behind for the prompter settings page. Navigation hands it its view model, which it stores
 * in a dependency property so the page's bindings can reach it. A button handler opens the
 * DisplayLink driver update dialog only when that view model reports support. A generated command
 * opens the support link through a link service taken from the application's service container.
 */
namespace Obvoto.Prompter.Views.Devices;

using System;
using System.Runtime.CompilerServices;

using Microsoft.UI.Xaml;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;

using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using WinRT.Interop;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;

using Microsoft.Extensions.DependencyInjection;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Views.Application;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Obvoto.Prompter.Properties;
using Obvoto.Prompter.ViewModels.Content;
using Microsoft.UI.Xaml.Navigation;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Studio.Ui;

/// <summary>
/// Represents the virtual prompter settings page.
/// </summary>
public sealed partial class PrompterView : PrompterViewBase
{
    #region Properties

    /// <summary>
    /// Identifies the <see cref="ViewModel" /> dependency property.
    /// </summary>
    internal static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel),
        typeof(ObvotoPrompterViewModel),
        typeof(PrompterView),
        new PropertyMetadata(null));

    /// <summary>
    /// Gets or sets the main view model.
    /// </summary>
    internal ObvotoPrompterViewModel ViewModel
    {
        // Returns null until navigation supplies a view model, because the registered default is
        // null.
        get => (ObvotoPrompterViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="PrompterView" /> class.
    /// </summary>
    public PrompterView()
    {
        this.InitializeComponent();
    }

    #endregion

    #region Methods

    /// <inheritdoc />
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A parameter of any other type, including null, ends the call here and leaves the current
        // view model as it was.
        if (e.Parameter is not ObvotoPrompterViewModel viewModel)
        {
            return;
        }

        this.ViewModel = viewModel;
        base.OnNavigatedTo(e);
    }

    private async void OnInstallDisplayLinkButtonClicked(object sender, RoutedEventArgs e)
    {
        // The property pattern fails for a null view model and for SupportsDisplayLink being
        // false, so both cases skip the dialog.
        if (this.ViewModel is not { SupportsDisplayLink: true })
        {
            return;
        }

        await DisplayLinkUpdateLauncher.ShowDriverUpdateDialogAsync(this.ViewModel.DisplayLinkUpdates, false);
    }
    #endregion

    #region Method Links

    /// <summary>
    /// The toolkit's source generator wraps this method in an OpenSupportLinkCommand property that
    /// XAML can bind to.
    /// </summary>
    [RelayCommand]
    public async Task OpenSupportLink()
    {
        // The service is resolved on every call, and GetRequiredService throws if no
        // IObvotoLinkService is registered.
        var linkService = Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services.GetRequiredService<IObvotoLinkService>();
        await linkService.LaunchAsync("esthelp_support");
    }
    #endregion
}
