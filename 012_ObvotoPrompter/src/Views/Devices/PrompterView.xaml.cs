/*
 * A WinUI page that receives its prompter view model as the navigation parameter and offers
 * actions to install DisplayLink drivers, open a support link and open Windows display settings.
 * The view model is held in a dependency property so XAML bindings update once navigation sets it,
 * while the commands resolve their services when invoked.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Studio.Ui;
using Microsoft.Extensions.DependencyInjection;
using ApplicationBase = Obvoto.BaseClasses.WinUI.ApplicationBase;

namespace Obvoto.Prompter.Views.Devices;

public sealed partial class PrompterView : PrompterViewBase
{
    #region ViewModel Dependency Property

    internal ObvotoPrompterViewModel? ViewModel
    {
        get => (ObvotoPrompterViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Registered with a null default, so bindings see null until navigation supplies a view model.
    /// </summary>
    internal static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(ObvotoPrompterViewModel), typeof(PrompterView), new PropertyMetadata(null));
    #endregion

    public PrompterView()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Any other parameter returns early, leaving ViewModel unchanged and skipping
        // base.OnNavigatedTo.
        if (e.Parameter is not ObvotoPrompterViewModel obvotoPrompterViewModel)
        {
            return;
        }

        ViewModel = obvotoPrompterViewModel;
        base.OnNavigatedTo(e);
    }

    private async void OnInstallDisplayLinkButtonClicked(object sender, RoutedEventArgs e)
    {
        // Nothing happens without a view model or when DisplayLink is not supported.
        if (ViewModel == null || !ViewModel.SupportsDisplayLink)
        {
            return;
        }
        await DisplayLinkUpdateLauncher.ShowDriverUpdateDialogAsync(ViewModel.DisplayLinkUpdates, false);
    }

    /// <summary>
    /// The toolkit generates an OpenSupportLinkCommand property from this method for XAML binding.
    /// </summary>
    [RelayCommand]
    public async Task OpenSupportLink()
    {
        // Resolved from the application container on every call; GetRequiredService throws if the
        // link service is not registered.
        await ApplicationBase.Current.Services.GetRequiredService<IObvotoLinkService>().LaunchAsync("esthelp_support");
    }
    
    [RelayCommand]
    private async Task OpenDisplaySettings()
    {
        // The ms-settings:display URI opens the Display page of Windows Settings.
        await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:display"));
    }
}
