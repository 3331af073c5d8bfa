/*
 * Navigation target for one prompter device that pairs its view model with the page type to open
 * and a persistence key derived from the device serial number.
 */
namespace Obvoto.Prompter.Navigation.Contexts;

using System;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.Views.Devices;
using Obvoto.Studio.Common.Navigation;

public sealed record PrompterDeviceNavigationContext : INavigationContext, IPersistableNavigationContext
{
    internal PrompterDeviceNavigationContext(BasePrompterViewModel prompterViewModel)
    {
        this.ViewModel = prompterViewModel;
        // For example, serial "A1" yields "prompter:A1".
        this.PersistenceKey = $"prompter:{prompterViewModel.Id.SerialNumber}";
    }

    /// <summary>
    /// Virtual prompters open VirtualPrompterView; every other prompter opens PrompterView.
    /// </summary>
    public Type PageType => this.ViewModel is VirtualPrompterViewModel ? typeof(VirtualPrompterView) : typeof(PrompterView);

    public object ViewModel { get; }

    public string PersistenceKey { get; }
}
