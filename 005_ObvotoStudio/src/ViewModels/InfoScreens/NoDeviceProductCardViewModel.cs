using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.Common.Ui;
using Obvoto.Studio.Services.ProductRatings;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// View model for a product card on the <see cref="NoDeviceView"/> screen. One instance per
/// catalog entry.
/// </summary>
public sealed partial class NoDeviceProductCardViewModel : ObservableObject
{
    private readonly Func<string, Task> _openLink;
    private readonly Func<Task> _createVirtualPrompter;

    internal NoDeviceProductCardViewModel(
        NoDeviceProduct product,
        string subtitle,
        Func<string, Task> openLink,
        Func<Task> createVirtualPrompter,
        string? displayName = null)
    {
        Product = product;
        // A null display name keeps the catalog name; an empty string still replaces it.
        Name = displayName ?? product.Name;
        Subtitle = subtitle;
        _openLink = openLink;
        _createVirtualPrompter = createVirtualPrompter;

        var imageName = product.ProductSlug;
        // Products without an image name get a null Image, which turns HasImage off.
        Image = imageName is not null ? DeviceImages.ToUri(imageName) : null;
        // Built from the catalog name, not the display-name override, with spaces removed, so
        // "Mini Pro" gives "NoDevice_Product_MiniPro" whatever label is shown.
        AutomationId = "NoDevice_Product_" + product.Name.Replace(" ", string.Empty, StringComparison.Ordinal);
    }

    internal NoDeviceProduct Product { get; }

    /// <summary>
    /// Display name. Overridable at construction; otherwise the catalog name.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Sub-label under the name.
    /// </summary>
    public string Subtitle { get; }

    /// <summary>
    /// Stable automation id derived from the catalog name.
    /// </summary>
    public string AutomationId { get; }

    /// <summary>
    /// The product image, or <see langword="null"/> when the product has none.
    /// </summary>
    public Uri? Image { get; }

    /// <summary>
    /// Whether a product image is available.
    /// </summary>
    public bool HasImage => Image is not null;

    public bool IsListed => Product.Kind == NoDeviceProductKind.Listed;

    public bool IsUnlisted => Product.Kind == NoDeviceProductKind.Unlisted;

    public bool IsVirtualPrompter => Product.Kind == NoDeviceProductKind.VirtualPrompter;

    /// <summary>
    /// The rating for the product, or <see langword="null"/> when the product has
    /// none or the lookup has not completed.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasRating))]
    [NotifyPropertyChangedFor(nameof(RatingValue))]
    [NotifyPropertyChangedFor(nameof(MaxRating))]
    [NotifyPropertyChangedFor(nameof(ReviewCount))]
    internal partial ProductRating? Rating { get; set; }

    public bool HasRating => Rating is not null;

    public double RatingValue => Rating?.AverageRating ?? 0;

    /// <summary>
    /// With no rating yet, the scale falls back to 5 and the value and review count to 0, so bound
    /// rating controls always get a valid range.
    /// </summary>
    public int MaxRating => Rating?.RatingRange ?? 5;

    public int ReviewCount => Rating?.ReviewCount ?? 0;

    /// <summary>
    /// Only Listed cards with a link key and the virtual prompter card can run Open; Unlisted cards
    /// and any other kind always stay disabled, so the view cannot make them clickable.
    /// </summary>
    private bool CanOpen => Product.Kind switch
    {
        NoDeviceProductKind.Listed => Product.LinkWordingKey is not null,
        NoDeviceProductKind.VirtualPrompter => _createVirtualPrompter is not null,
        _ => false,
    };

    /// <summary>
    /// The null-forgiving link key is reached only for Listed cards, because CanOpen requires a
    /// non-null key before the command can execute.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanOpen))]
    private Task OpenAsync() => Product.Kind == NoDeviceProductKind.VirtualPrompter
        ? _createVirtualPrompter()
        : _openLink(Product.LinkWordingKey!);
}
