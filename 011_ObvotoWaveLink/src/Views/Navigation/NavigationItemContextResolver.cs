/*
 * Turns a clicked navigation item into a navigation context that pairs a page type with the object
 * handed to that page. A device-type item whose device is not yet onboarded goes to the wizard
 * host page, with a wizard view model from the launcher. That wizard calls the caller's callback
 * with the clicked item when it closes or is skipped. Onboarded devices go through the three
 * public helpers, which choose a page by device type or sub-type. Feature pages pull their view
 * models from the app's service provider, and the remaining pages get no parameter.
 */
using System;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.WinUI.Helpers;

namespace Obvoto.WaveLink.Views.Navigation;

internal static class NavigationItemContextResolver
{
    /// <summary>
    /// Case order matters: each guarded not-onboarded case must sit above the unguarded case for
    /// the same type, or the onboarding branch becomes unreachable. Any item type not listed falls
    /// through to the default case and throws.
    /// </summary>
    public static INavigationContext ResolveContext(this NavigationItemClickableViewModel item, OnboardingWizardLauncher wizardLauncher, Action<NavigationItemClickableViewModel> onWizardClosedOrSkipped)
    {
        switch (item)
        {
            // The guard reads the parent's IsOnboarded flag, so every sub-device of a parent that
            // is not onboarded opens the wizard for that parent, with null as the second argument.
            case NavigationItemXLRProSubDeviceViewModel subDeviceItem when !subDeviceItem.ParentXLRProViewModel.IsOnboarded:
            {
                OnboardingWizardMode mode = OnboardingWizardMode.Default;
                WizardViewModel wizardViewModel = wizardLauncher.CreateForXLRProSubDevice(subDeviceItem.ParentXLRProViewModel, null, mode, delegate
                {
                    // The closure captures the original item rather than the pattern variable, so
                    // the callback receives exactly the object that was clicked.
                    onWizardClosedOrSkipped(item);
                });
                return new NavigationContext(typeof(global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardHostPage), wizardViewModel);
            }
            case NavigationItemXLRProSubDeviceViewModel subDeviceItem:
                // The helper can return null for an unmatched sub-type, so this method can yield
                // null despite its non-nullable return type.
                return ResolveXLRProSubDevicePageContext(subDeviceItem.SubDeviceViewModel);
            case NavigationItemObvotoDeviceViewModel deviceItem when !deviceItem.ObvotoDevice.IsOnboarded:
            {
                OnboardingWizardMode mode = OnboardingWizardMode.Default;
                WizardViewModel wizardViewModel = wizardLauncher.CreateForDevice(deviceItem.ObvotoDevice, mode, delegate
                {
                    onWizardClosedOrSkipped(item);
                });
                return new NavigationContext(typeof(global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardHostPage), wizardViewModel);
            }
            case NavigationItemObvotoDeviceViewModel deviceItem:
                return ResolveObvotoDevicePageContext(deviceItem.ObvotoDevice);
            case NavigationItemObvotoDeviceXLRProViewModel xlrProItem when !xlrProItem.ObvotoDeviceXLRPro.IsOnboarded:
            {
                OnboardingWizardMode mode = OnboardingWizardMode.Default;
                WizardViewModel wizardViewModel = wizardLauncher.CreateForXLRPro(xlrProItem.ObvotoDeviceXLRPro, mode, delegate
                {
                    onWizardClosedOrSkipped(item);
                });
                return new NavigationContext(typeof(global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardHostPage), wizardViewModel);
            }
            case NavigationItemObvotoDeviceXLRProViewModel xlrProItem:
                return ResolveObvotoDeviceXLRProPageContext(xlrProItem.ObvotoDeviceXLRPro);
            case NavigationItemBrickedObvotoDeviceViewModel brickedItem:
                // Bricked devices skip the onboarding check and always open their own page with
                // the bricked-device object as the parameter.
                return new NavigationContext(typeof(NavigationPageBrickedObvotoDevice), brickedItem.BrickedObvotoDevice);
            case NavigationItemWaveCastConnectedViewModel:
            {
                // GetRequiredService runs on each click and throws if the type is not registered.
                // Whether the same instance comes back each time depends on how it was registered.
                ViewModels.WaveCast.RemoteMixerViewModel remoteMixerViewModel = App.Current.Services.GetRequiredService<ViewModels.WaveCast.RemoteMixerViewModel>();
                return new NavigationContext(typeof(NavigationPageWaveCastRemoteMixer), remoteMixerViewModel);
            }
            case NavigationItemMixingTableViewModel:
            {
                ViewModels.MixingTable.MixingTableViewModel mixingTableViewModel = App.Current.Services.GetRequiredService<ViewModels.MixingTable.MixingTableViewModel>();
                return new NavigationContext(typeof(NavigationPageMixingTable), mixingTableViewModel);
            }
            case NavigationItemAudioFlowViewModel:
            {
                ViewModels.AudioFlow.AudioFlowViewModel audioFlowViewModel = App.Current.Services.GetRequiredService<ViewModels.AudioFlow.AudioFlowViewModel>();
                return new NavigationContext(typeof(NavigationPageAudioFlow), audioFlowViewModel);
            }
            case NavigationItemSoundboardViewModel:
                // A null parameter means the page is navigated to without any view model.
                return new NavigationContext(typeof(NavigationPageSoundboard), null);
            case NavigationItemMarketplaceViewModel:
                return new NavigationContext(typeof(NavigationPageMarketplace), null);
            case NavigationItemNoObvotoDeviceConnectedViewModel:
                return new NavigationContext(typeof(NavigationPageNoObvotoDeviceConnected), null);
            default:
                // The interpolation inserts a literal, so an item of type Foo produces "Unknown
                // NavigationItemClickableViewModel type 'Foo'.".
                throw new NotImplementedException($"Unknown {"NavigationItemClickableViewModel"} type '{item.GetType().Name}'.");
        }
    }

    public static INavigationContext ResolveObvotoDevicePageContext(ObvotoDeviceViewModel device)
    {
        // Only WaveGo gets a dedicated page; every other WaveDeviceType value falls through to the
        // general device page.
        if (device.WaveDeviceType == WaveDeviceType.WaveGo)
        {
            return new NavigationContext(typeof(NavigationPageObvotoDeviceWaveGo), device);
        }
        return new NavigationContext(typeof(NavigationPageObvotoDevice), device);
    }

    public static INavigationContext ResolveObvotoDeviceXLRProPageContext(ObvotoDeviceXLRProViewModel device)
    {
        return new NavigationContext(typeof(NavigationPageObvotoDeviceXLRPro), device);
    }

    public static INavigationContext? ResolveXLRProSubDevicePageContext(ObvotoDeviceXLRProSubDeviceViewModel subDeviceViewModel)
    {
        // The sub-type is read from the inner device view model, but the page receives the outer
        // sub-device view model. Mic1 and Mic2 share one page, and LineIn and USBAux share
        // another. Any other value returns null, which callers must handle.
        return subDeviceViewModel.ObvotoDeviceViewModel.XLRProSubType switch
        {
            XLRProSubType.Mic1 or XLRProSubType.Mic2 => new NavigationContext(typeof(NavigationPageObvotoDeviceXLRProMic12), subDeviceViewModel), 
            XLRProSubType.LineIn or XLRProSubType.USBAux => new NavigationContext(typeof(NavigationPageObvotoDeviceXLRProLineInUSBAux), subDeviceViewModel), 
            _ => null, 
        };
    }
}
