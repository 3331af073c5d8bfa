using System.Collections.Generic;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// Groups the no-device marketing placeholder by product category: one category together
/// with its section of <see cref="NoDeviceProductCardViewModel"/> tiles.
/// </summary>
public sealed class NoDeviceCategoryViewModel
{
    /// <summary>
    /// Construction is internal, so only this assembly builds categories, together with their fixed
    /// list of tiles.
    /// </summary>
    internal NoDeviceCategoryViewModel(NoDeviceProductCategory category, IReadOnlyList<NoDeviceProductCardViewModel> products)
    {
        Category = category;
        Products = products;
    }

    /// <summary>
    /// Internal, so XAML bindings from outside the assembly only see Products.
    /// </summary>
    internal NoDeviceProductCategory Category { get; }

    /// <summary>
    /// The category's product tiles.
    /// </summary>
    public IReadOnlyList<NoDeviceProductCardViewModel> Products { get; }
}
