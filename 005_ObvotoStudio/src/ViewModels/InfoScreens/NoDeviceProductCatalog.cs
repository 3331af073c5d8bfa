/*
 * Holds a fixed, in-code catalog of products for the no-device screen, plus the translation key of
 * the support link on the "Device not showing" card. Each product record carries a category, a
 * display name and a kind, and may also carry a web slug, a SKU, link and subtitle translation
 * keys, and a device type from the device support library. Nothing here is computed or changes at
 * run time. The catalog's members can be read in any order, with no setup call first.
 */
using System.Collections.Generic;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// Catalog of products shown on the no-device screen, in display order, with their device mapping, slugs, SKUs and translation keys.
/// </summary>
internal static class NoDeviceProductCatalog
{
    /// <summary>Translation key of the "Device not showing" card's support link page (<c>esthelp_support</c>).</summary>
    public const string DeviceNotShowingLinkKey = "esthelp_support";

    /// <summary>
    /// Built once when the class is first used, so every read returns the same list. How complete
    /// an entry is depends on its kind. Listed entries fill in slug, SKU and both translation keys.
    /// The Unlisted Cam Link 4K MK.2 has only a slug and a device type. Virtual Prompter gives only
    /// category, name and kind. Teleprompter entries never set ObvotoDeviceType. A slug does not
    /// pick out a single product: Game Capture 4K S and 4K X share "game-capture-hd60-x-4k-x",
    /// though their SKUs, keys and device types differ.
    /// </summary>
    public static IReadOnlyList<NoDeviceProduct> Products { get; } =
    [
        // Game capture
        new(NoDeviceProductCategory.GameCapture, "Game Capture Neo", NoDeviceProductKind.Listed, ProductSlug: "game-capture-neo", Sku: "11604", LinkWordingKey: "estproduct_gamecaptureneo", SubtitleTranslationKey: "NoDevice_Subtitle_GameCaptureNeo", ObvotoDeviceType: EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_GAMECAPTURE_NEO),
        new(NoDeviceProductCategory.GameCapture, "Game Capture 4K S", NoDeviceProductKind.Listed, ProductSlug: "game-capture-hd60-x-4k-x",Sku: "17327", LinkWordingKey: "estproduct_gamecapture4ks", SubtitleTranslationKey: "NoDevice_Subtitle_GameCapture4KS", ObvotoDeviceType: EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_S),
        new(NoDeviceProductCategory.GameCapture, "Game Capture 4K X", NoDeviceProductKind.Listed, ProductSlug: "game-capture-hd60-x-4k-x", Sku: "13031",  LinkWordingKey: "estproduct_gamecapture4kx", SubtitleTranslationKey: "NoDevice_Subtitle_GameCapture4KX", ObvotoDeviceType: EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_X),
        new(NoDeviceProductCategory.GameCapture, "Game Capture 4K Pro", NoDeviceProductKind.Listed, ProductSlug: "game-capture-4k-pro", Sku: "13032", LinkWordingKey: "estproduct_gamecapture4kpro", SubtitleTranslationKey: "NoDevice_Subtitle_GameCapture4KPro", ObvotoDeviceType: EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_PRO),

        // Camera capture
        new(NoDeviceProductCategory.CameraCapture, "Cam Link 4K", NoDeviceProductKind.Listed, ProductSlug: "CamLink4K",  Sku: "8439",  LinkWordingKey: "estproduct_camlink4k", SubtitleTranslationKey: "NoDevice_Subtitle_CamLink4K", ObvotoDeviceType: EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K),
        new(NoDeviceProductCategory.CameraCapture, "Cam Link 4K MK.2", NoDeviceProductKind.Unlisted, ProductSlug: "CamLink4KMK2", ObvotoDeviceType: EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMLINK_4K_MK2),

        // Webcams
        new(NoDeviceProductCategory.Webcams, "Facecam Neo", NoDeviceProductKind.Listed, ProductSlug: "FacecamNeo", Sku: "11602",  LinkWordingKey: "estproduct_facecamneo", SubtitleTranslationKey: "NoDevice_Subtitle_FacecamNeo", ObvotoDeviceType: EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_NEO),
        new(NoDeviceProductCategory.Webcams, "Facecam", NoDeviceProductKind.Listed, ProductSlug: "FacecamMK2", Sku: "10607",  LinkWordingKey: "estproduct_facecammk2", SubtitleTranslationKey: "NoDevice_Subtitle_Facecam", ObvotoDeviceType: EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_MK2),
        new(NoDeviceProductCategory.Webcams, "Facecam 4K", NoDeviceProductKind.Listed, ProductSlug: "Facecam4K", Sku: "15662",  LinkWordingKey: "estproduct_facecam4k", SubtitleTranslationKey: "NoDevice_Subtitle_Facecam4K", ObvotoDeviceType: EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_4K),

        // Teleprompters
        new(NoDeviceProductCategory.Teleprompters, "Prompter", NoDeviceProductKind.Listed, ProductSlug: "prompter",  Sku: "10913", LinkWordingKey: "estproduct_prompter", SubtitleTranslationKey: "NoDevice_Subtitle_Prompter"),
        new(NoDeviceProductCategory.Teleprompters, "Prompter XL", NoDeviceProductKind.Listed, ProductSlug: "prompter-xl", Sku: "19226", LinkWordingKey: "estproduct_prompterxl", SubtitleTranslationKey: "NoDevice_Subtitle_PrompterXL"),
        new(NoDeviceProductCategory.Teleprompters, "Virtual Prompter", NoDeviceProductKind.VirtualPrompter)
    ];
}
