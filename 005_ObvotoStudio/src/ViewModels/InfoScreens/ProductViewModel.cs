/*
 * Holds fixed display data for one product and opens its links through an injected link service;
 * every value is set once in the constructor and is read-only afterwards.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Services;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// View model for a single product displayed on the info screens.
/// Opens the product's links through the link service.
/// </summary>
public partial class ProductViewModel : ObservableObject
{
    private readonly IObvotoLinkService _obvotoLinkService;

    public string Name { get; }

    public Uri Image { get; }

    public string GetStartedLink { get; }

    public string VideoLink { get; }

    public bool IsPlaceholder { get; }

    /// <summary>
    /// Callers that omit isPlaceholder get an ordinary product, since the flag defaults to false.
    /// </summary>
    public ProductViewModel(string name, Uri image, string getStartedLink, string videoLink, IObvotoLinkService obvotoLinkService, bool isPlaceholder = false)
    {
        _obvotoLinkService = obvotoLinkService;
        Name = name;
        Image = image;
        GetStartedLink = getStartedLink;
        VideoLink = videoLink;
        IsPlaceholder = isPlaceholder;
    }

    /// <summary>
    /// The toolkit generates an OpenLinkCommand from this method, so a view can bind to it and pass
    /// GetStartedLink or VideoLink as the command parameter.
    /// </summary>
    [RelayCommand]
    public async Task OpenLink(string link)
    {
        await _obvotoLinkService.LaunchAsync(link);
    }
}
