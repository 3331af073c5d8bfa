using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Services.ProductRatings;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// The screen shown while no device is connected: the catalog's products by category, each with
/// its rating once the ratings arrive, a link to the product page (or, for the virtual prompter,
/// a button that creates one) and a link for a device that does not show up.
/// </summary>
internal sealed partial class NoDeviceFoundScreenViewModel : ObservableObject
{
    private readonly IProductRatingsService _ratings;
    private readonly IObvotoLinkService _links;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger<NoDeviceFoundScreenViewModel> _log;
    private bool _areRatingsRequested;

    public NoDeviceFoundScreenViewModel(
        IProductRatingsService ratings,
        IObvotoLinkService links,
        ILocalizationManager localization,
        IDispatcherQueueWrapper dispatcher,
        ILogger<NoDeviceFoundScreenViewModel> log,
        IVirtualPrompterCreator? virtualPrompterCreator = null)
    {
        _ratings = ratings;
        _links = links;
        _dispatcher = dispatcher;
        _log = log;

        Func<Task>? createVirtualPrompter = virtualPrompterCreator is null ? null : virtualPrompterCreator.ShowVirtualPrompterAsync;
        Categories = NoDeviceProductCatalog.Products
            .GroupBy(product => product.Category)
            .Select(group => new NoDeviceCategoryViewModel(
                group.Key,
                group.Select(product => new NoDeviceProductCardViewModel(
                        product,
                        product.SubtitleTranslationKey is { } key ? localization.Get(key) : string.Empty,
                        _links.LaunchAsync,
                        createVirtualPrompter!))
                    .ToList()))
            .ToList();
    }

    public IReadOnlyList<NoDeviceCategoryViewModel> Categories { get; }

    /// <summary>
    /// Fetches the ratings of the rated products once and puts them on their cards.
    /// </summary>
    public async Task LoadRatingsAsync()
    {
        if (_areRatingsRequested)
        {
            return;
        }

        _areRatingsRequested = true;
        var cards = Categories.SelectMany(category => category.Products).Where(card => card.Product.Sku is not null).ToList();
        try
        {
            var ratings = await _ratings.GetRatingsAsync(cards.Select(card => card.Product.Sku!), CancellationToken.None);
            _dispatcher.TryEnqueue(() =>
            {
                foreach (var card in cards)
                {
                    card.Rating = ratings.TryGetValue(card.Product.Sku!, out var rating) ? rating : null;
                }
            });
        }
        catch (Exception exception)
        {
            _log.LogWarning(exception, "The product ratings could not be loaded");
        }
    }

    [RelayCommand]
    private Task OpenDeviceNotShowingLinkAsync() => _links.LaunchAsync(NoDeviceProductCatalog.DeviceNotShowingLinkKey);
}
