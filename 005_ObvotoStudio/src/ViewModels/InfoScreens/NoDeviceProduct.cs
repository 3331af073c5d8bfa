using System.Collections.Frozen;
using System.Collections.Immutable;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// One product card on the <see cref="NoDeviceView"/> screen: which section it belongs to, how it behaves when
/// clicked, and the display + rating metadata for its card.
/// </summary>
/// <param name="Category">The section the card is rendered in.</param>
/// <param name="Name">Catalog display name; also used to derive the card's automation id.</param>
/// <param name="Kind">Listed (learn-more link), Unlisted (no click), or Virtual Prompter (create a prompter).</param>
/// <param name="ProductSlug">Feed image name (the product slug); <see langword="null"/> when the product has no image.</param>
/// <param name="Sku">Bazaarvoice product id (the SKU); <see langword="null"/> when the product has no
/// Bazaarvoice rating or is not rated.</param>
/// <param name="LinkWordingKey">Link key for Listed cards; <see langword="null"/> otherwise.</param>
/// <param name="SubtitleTranslationKey">Localization key for the card's sub-label; <see langword="null"/> when the kind alone
/// labels the card.</param>
/// <param name="ObvotoDeviceType">The SDK device type of the card; <see langword="null"/> when the card has none.</param>
internal sealed record NoDeviceProduct(
    NoDeviceProductCategory Category,
    string Name,
    NoDeviceProductKind Kind,
    string? ProductSlug = null,
    string? Sku = null,
    string? LinkWordingKey = null,
    string? SubtitleTranslationKey = null,
    EGAVDS_OBVOTO_DEVICE_TYPE? ObvotoDeviceType = null);
