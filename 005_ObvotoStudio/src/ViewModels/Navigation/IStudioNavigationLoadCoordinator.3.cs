/*
 * Combines the navigation view model, the current selection and the frame state into a
 * StudioNavigationLoadPlan. Its nullable inputs allow planning when nothing is selected or loaded.
 */
using System;
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.Studio.ViewModels.Navigation;

internal interface IStudioNavigationLoadCoordinator
{
    StudioNavigationLoadPlan CreateLoadPlan(
        StudioNavigationViewModel navigationViewModel,
        object? currentSelectedItem,
        Type? currentFramePageType,
        bool hasFrameContent,
        IAsyncRelayCommand<string> openSettingsCommand);
}
