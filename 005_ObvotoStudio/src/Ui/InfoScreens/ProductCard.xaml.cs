/*
 * Holds a product view model in a dependency property and derives video-link and placeholder flags
 * from it.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;
using Obvoto.Studio.ViewModels.InfoScreens;

namespace Obvoto.Studio.Ui.InfoScreens;

public sealed partial class ProductCard: UserControl
{
    public ProductCard()
    {
        InitializeComponent();
    }
    
    public ProductViewModel ProductViewModel
    {
        get => (ProductViewModel)GetValue(ProductModelProperty);
        set => SetValue(ProductModelProperty, value);
    }
    /// <summary>
    /// Registered as "ProductViewModel" with a null default.
    /// </summary>
    public static readonly DependencyProperty ProductModelProperty =
        DependencyProperty.Register("ProductViewModel", typeof(ProductViewModel), typeof(ProductCard), new PropertyMetadata(null));

    
    /// <summary>
    /// These flags read ProductViewModel directly, so it must be set first.
    /// </summary>
    public bool HasVideoLink => ! string.IsNullOrWhiteSpace(ProductViewModel.VideoLink);
    public bool IsNoProduct => ProductViewModel.IsPlaceholder;
    public bool IsProduct => ! IsNoProduct;
}
