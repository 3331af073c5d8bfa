/*
 * Routes each nav-menu selection to a page navigation, the Settings command or a bare selection
 * update. OnItemSelected resolves the selection through the request factory. If the target is the
 * prompter and its device content is still hidden, it defers the work: it subscribes to the
 * prompter view model's PropertyChanged and stores an unsubscribe delegate in
 * _pendingDisplayLinkGateUnsubscribe. Once the content is visible, the handler detaches, resolves
 * the same selection again and passes it to ApplyNavigationResolution, which the immediate path
 * also uses.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Obvoto.BaseClasses.WinUI.Ui.Navigation;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Prompter.Ui.Views.Devices;
using Obvoto.Studio.Common.Services.Guards;
using Obvoto.Studio.Services.Navigation;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.Views.Navigation;
using Obvoto.Prompter.ViewModels.Devices;
using NavigationViewItem = Microsoft.UI.Xaml.Controls.NavigationViewItem;

namespace Obvoto.Studio.Views;

/// <summary>
/// Main navigation view for the application.
/// Displays sidebar with device/tool links and a Settings entry at the bottom, with content in the main frame.
/// </summary>
public sealed partial class MainView : IHasCustomTitleBar
{
    /// <summary>
    /// Factory that resolves a nav-menu selection into a destination page, a parameter, or the Settings command.
    /// </summary>
    private readonly IStudioNavigationRequestFactory _navigationRequestFactory;

    /// <summary>
    /// Every nav-menu selection routes through the request factory's central resolver.
    /// </summary>
    protected override void OnItemSelected(object? selectedItem, NavigationTransitionInfo? transitionInfo)
    {
        StudioNavigationResolution resolution = _navigationRequestFactory.Resolve(selectedItem, OpenSettingsCommand);
        // The deferral applies only when the prompter feature is registered, holds an
        // ObvotoPrompterViewModel and that model reports its device content as hidden; every other
        // case navigates at once.
        if (resolution.Kind == StudioNavigationKind.Prompter
            && ViewModel.Features.ContainsKey(PrompterOnboardingGate.PrompterFeatureId)
            && ViewModel.Features[PrompterOnboardingGate.PrompterFeatureId] is ObvotoPrompterViewModel obvotoPrompterViewModel
            && !obvotoPrompterViewModel.IsDeviceContentVisible)
        {
            if (PrompterOnboardingGate.ShouldSkipReNavigationToCurrentPage(
                    resolution, Main_ContentFrame.CurrentSourcePageType))
            {
                // Nothing has been subscribed yet, so selecting the page already shown leaves no
                // pending handler.
                return;
            }

            // Re-applies the intercepted navigation once the prompter's device content becomes visible.
            void ReNavigateAfterDisplayLinkGate(object? sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName != nameof(ObvotoPrompterViewModel.IsDeviceContentVisible) || !obvotoPrompterViewModel.IsDeviceContentVisible)
                {
                    return;
                }

                // Detaching first makes the handler act at most once per subscription, and
                // clearing the stored delegate records that no deferred navigation is pending.
                obvotoPrompterViewModel.PropertyChanged -= ReNavigateAfterDisplayLinkGate;
                _pendingDisplayLinkGateUnsubscribe = null;
                if (_isUnloading || ViewModel?.IsDisposing == true || ViewModel == null)
                {
                    return;
                }
                // The selection is resolved again rather than reusing the earlier result, so the
                // outcome is computed from the state at the moment the content became visible.
                StudioNavigationResolution reResolution = _navigationRequestFactory.Resolve(selectedItem, OpenSettingsCommand);
                if (PrompterOnboardingGate.ShouldReNavigateAfterDisplayLinkGate(reResolution, Main_ContentFrame.CurrentSourcePageType, obvotoPrompterViewModel))
                {
                    ApplyNavigationResolution(selectedItem, reResolution, transitionInfo);
                }
                else
                {
                    _log.LogDebug("ReNavigateAfterDisplayLinkGate: Gate resolved to the page already shown, skipping duplicate navigation");
                }
            }

            obvotoPrompterViewModel.PropertyChanged += ReNavigateAfterDisplayLinkGate;
            // The local function is reachable only inside this method, so this stored delegate is
            // the way to detach the handler before it fires.
            _pendingDisplayLinkGateUnsubscribe = () => obvotoPrompterViewModel.PropertyChanged -= ReNavigateAfterDisplayLinkGate;
            return;
        }
        ApplyNavigationResolution(selectedItem, resolution, transitionInfo);
    }

    /// <summary>
    /// Applies an in-nav resolution: navigate, run the Settings command, or keep the selection for an external destination that doesn't navigate.
    /// </summary>
    private void ApplyNavigationResolution(object? selectedItem, StudioNavigationResolution resolution, NavigationTransitionInfo? transitionInfo)
    {
        if (resolution.TryGetInNavKey(out string? pageKey))
        {
            NavigationMenu.SelectedItem = selectedItem;
            NavigationMenu.ContentKey = pageKey;
            // SelectedItem and ContentKey are set before NavigateTo so the menu matches the page
            // being shown, and the transition is mapped through BackwardsTransitionMap to pick the
            // navigation type.
            NavigateTo(NavigationMenu.InferNavigationTypeFromTransition(transitionInfo, BackwardsTransitionMap), pageKey);
        }
        else if (resolution.Kind == StudioNavigationKind.Settings)
        {
            NavigationMenu.SelectedItem = selectedItem;
            OpenSettingsCommand.Execute(null);
            // Reset follows Execute directly, returning the command to its reset state before the
            // next Settings selection.
            OpenSettingsCommand.Reset();
        }
        else if (resolution.Kind == StudioNavigationKind.ExternalDestination)
        {
            NavigationMenu.SelectedItem = selectedItem;
        }
        else
        {
            // This branch catches any resolution that has no in-nav key and whose kind is neither
            // Settings nor ExternalDestination, and it leaves the selection unchanged.
            _log.LogWarning("Unhandled studio navigation resolution kind {NavigationKind} for selected item {SelectedItem}", resolution.Kind, selectedItem);
        }
    }
}
