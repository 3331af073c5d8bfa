using Obvoto.WaveLink.DataTypes;
using Microsoft.UI.Xaml.Controls;
using System.Collections.Generic;
using System.Windows.Input;

namespace Obvoto.WaveLink.Models
{
    /// <summary>
    /// Interface for a category-level node in the audio effect tree.
    /// A category groups effects under a heading (e.g. "De-esser", "Amplifier")
    /// and knows how to create appropriate flyout items for them.
    /// </summary>
    internal interface IAudioEffectCategoryTree
    {
        /// <summary>
        /// The category name (e.g. "De-esser", "Amplifier").
        /// </summary>
        string Category { get; }

        /// <summary>
        /// All effect nodes belonging to this category.
        /// </summary>
        IEnumerable<IAudioEffectNode> Effects { get; }

        /// <summary>
        /// Creates flyout menu items for all effects in this category.
        /// </summary>
        IList<MenuFlyoutItemBase> CreateCategoryEffects(ICommand command);
    }

    /// <summary>
    /// Interface for a vendor-level node in the audio effect tree.
    /// A vendor groups categories under a vendor name.
    /// </summary>
    internal interface IAudioEffectVendorTree
    {
        /// <summary>
        /// The vendor name.
        /// </summary>
        string Vendor { get; }

        /// <summary>
        /// All category nodes belonging to this vendor.
        /// </summary>
        IEnumerable<IAudioEffectCategoryTree> Categories { get; }

        /// <summary>
        /// Creates flyout menu sub-items for all categories in this vendor.
        /// </summary>
        void CreateVendorCategories(IList<MenuFlyoutItemBase> root, ICommand command);
    }

    /// <summary>
    /// Interface for the root-level audio effect tree.
    /// </summary>
    internal interface IAudioEffectTree
    {
        /// <summary>
        /// All vendor nodes in the tree.
        /// </summary>
        IEnumerable<IAudioEffectVendorTree> Vendors { get; }

        /// <summary>
        /// Populates the root <see cref="MenuFlyout"/> with flyout items for all effects in the tree.
        /// </summary>
        void CreateVendorTree(MenuFlyout root, ICommand command);
    }

    /// <summary>
    /// Interface for an individual audio effect node inside a category.
    /// </summary>
    internal interface IAudioEffectNode
    {
        /// <summary>
        /// The underlying effect data.
        /// </summary>
        ICategorizable CategorizableAudioEffect { get; }

        /// <summary>
        /// Creates a <see cref="MenuFlyoutItem"/> for this effect.
        /// </summary>
        MenuFlyoutItemBase CreateMenuFlyoutItem(ICommand command);
    }
}
