using Obvoto.Studio.Services;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>Which product group a NoDeviceImages entry belongs to.</summary>
internal enum NoDeviceProductCategory
{
    /// <summary>
    /// Groups the entries. NoDeviceProductKind separately decides how each entry is labelled.
    /// </summary>
    GameCapture,
    CameraCapture,
    Webcams,
    Teleprompters
}

/// <summary>How the carousel labels a NoDeviceImages entry.</summary>
internal enum NoDeviceProductKind
{
    /// <summary>A product from the Product Catalog, labelled by its Product Title Code.</summary>
    Listed,

    /// <summary>A product with no catalog entry yet, labelled by its TemporaryTitle.</summary>
    Unlisted,

    /// <summary>A virtual prompter; no dedicated or product detection.</summary>
    VirtualPrompter
}
