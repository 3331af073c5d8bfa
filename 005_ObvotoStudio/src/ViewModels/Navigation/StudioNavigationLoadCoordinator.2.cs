/*
 * Plans the selection sync and navigation to run once the Frame has loaded. CreateLoadPlan first
 * lets the navigation view model settle its initial selection, then branches on whether the view
 * already has a selected item. Without one, it applies the model's selected entry, or returns the
 * empty None plan when there is none. With one, it reapplies that item and keeps the resolved
 * navigation only when ShouldNavigate accepts it. The coordinator holds only the request factory
 * and changes no state of its own.
 */
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Итоговый план навигации, когда <c>Frame</c> уже загружен: как синхронизировать
/// выбранный пункт, какой пункт выбрать и куда перейти.
/// </summary>
internal sealed record StudioNavigationLoadPlan(
    StudioNavigationSelectionSyncOperation SelectionSyncOperation,
    object? SelectionItem,
    StudioNavigationResolution NavigationResolution)
{
    public static StudioNavigationLoadPlan None { get; } = new(
        StudioNavigationSelectionSyncOperation.None,
        null,
        StudioNavigationResolution.None);
}

/// <summary>
/// Решает, нужно ли заново разрешать текущий навигационный пункт и открывать
/// связанную страницу после того, как <c>Frame</c> уже успел загрузиться. Текущее
/// состояние навигации и команду открытия настроек получает параметрами; адаптер
/// только синхронизирует <c>NavigationView.SelectedItem</c>.
/// </summary>
internal sealed class StudioNavigationLoadCoordinator : IStudioNavigationLoadCoordinator
{
    private readonly IStudioNavigationRequestFactory navigationRequestFactory;

    public StudioNavigationLoadCoordinator(IStudioNavigationRequestFactory navigationRequestFactory)
    {
        this.navigationRequestFactory = navigationRequestFactory;
    }

    public StudioNavigationLoadPlan CreateLoadPlan(
        StudioNavigationViewModel navigationViewModel,
        object? currentSelectedItem,
        Type? currentFramePageType,
        bool hasFrameContent,
        IAsyncRelayCommand<string> openSettingsCommand)
    {
        // Both calls run before SelectedNavigationEntry is read, so the branch below sees the
        // settled selection.
        navigationViewModel.SelectConnectDeviceIfNoDevices();
        navigationViewModel.FinalizeInitialSelection();

        if (currentSelectedItem is null)
        {
            return navigationViewModel.SelectedNavigationEntry is null
                ? StudioNavigationLoadPlan.None
                : new StudioNavigationLoadPlan(
                    StudioNavigationSelectionSyncOperation.ApplyResolvedSelection,
                    navigationViewModel.SelectedNavigationEntry,
                    navigationRequestFactory.Resolve(
                        navigationViewModel.SelectedNavigationEntry,
                        openSettingsCommand));
        }

        var navigationResolution = navigationRequestFactory.Resolve(currentSelectedItem, openSettingsCommand);
        // For example, if the resolved request targets the page type the Frame already shows,
        // navigation is replaced by None while the current selection is still reapplied.
        if (!ShouldNavigate(navigationResolution, currentFramePageType, hasFrameContent))
        {
            navigationResolution = StudioNavigationResolution.None;
        }

        return new StudioNavigationLoadPlan(
            StudioNavigationSelectionSyncOperation.ReapplyCurrentSelection,
            currentSelectedItem,
            navigationResolution);
    }

    private static bool ShouldNavigate(
        StudioNavigationResolution resolution,
        Type? currentFramePageType,
        bool hasFrameContent)
    {
        // A redirect always navigates, whatever the Frame holds.
        if (resolution.RedirectEntry is not null)
        {
            return true;
        }

        // Without a redirect, a request navigates when the Frame is empty or shows a different
        // page type, and a null request never navigates.
        return resolution.Request is not null
               && (!hasFrameContent || currentFramePageType != resolution.Request.PageType);
    }
}
