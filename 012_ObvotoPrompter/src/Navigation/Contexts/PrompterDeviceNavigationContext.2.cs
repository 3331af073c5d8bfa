using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.Views.Devices;
using Obvoto.Studio.Common.Navigation;

namespace Obvoto.Prompter.Navigation.Contexts;

/// <summary>
/// A <see cref="INavigationContext"/> implementation wrapping a <see cref="BasePrompterViewModel"/>
/// used for navigation from the sidebar to the detail page.
/// </summary>
/// <param name="prompterViewModel">The <see cref="BasePrompterViewModel"/> to display.</param>
public sealed record PrompterDeviceNavigationContext : INavigationContext, IPersistableNavigationContext
{
    /// <summary>
    /// Virtual prompters get their own page; every other view model type falls back to the standard
    /// prompter page.
    /// </summary>
    public Type PageType => ViewModel is VirtualPrompterViewModel ? typeof(VirtualPrompterView) : typeof(PrompterView);
    public object ViewModel { get; }

    /// <inheritdoc />
    public string PersistenceKey { get; }

    internal PrompterDeviceNavigationContext(BasePrompterViewModel prompterViewModel)
    {
        ViewModel = prompterViewModel;
        // The key is built from the serial number rather than the device information instance, so
        // a replaced instance for the same device keeps the same key.
        PersistenceKey = $"prompter:{prompterViewModel.Id.SerialNumber}"; // Use Serial Number as stable identifier since the deviceInfo class instance can change
    }
}
