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
/// <param name="ImageName">Feed image name; <see langword="null"/> when the product has no image.</param>
/// <param name="BazaarvoiceProductId">Bazaarvoice product id; <see langword="null"/> when the product has no
/// Bazaarvoice rating or is not rated.</param>
/// <param name="LearnMoreLinkKey">Link key for Listed cards; <see langword="null"/> otherwise.</param>
/// <param name="SubtitleKey">Localization key for the card's sub-label; <see langword="null"/> when the kind alone
/// labels the card.</param>
/// <param name="DeviceType">The SDK device type of the card; <see langword="null"/> when the card has none.</param>
internal sealed record NoDeviceProduct(
    NoDeviceProductCategory Category,
    string Name,
    NoDeviceProductKind Kind,
    string? ImageName = null,
    string? BazaarvoiceProductId = null,
    string? LearnMoreLinkKey = null,
    string? SubtitleKey = null,
    EGAVDS_OBVOTO_DEVICE_TYPE? DeviceType = null);
