/*
 * Builds the no-device screen entirely in code. The constructor takes the view model from the
 * service container, adds one block of a header and cards for each category, then a link button,
 * and wraps them in a scroll viewer. Each card is a button that runs its product's open command.
 * Its rating line is filled when the card is built and again each time the product raises a
 * HasRating change.
 */
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.Ui.Converters;
using Obvoto.Studio.ViewModels.InfoScreens;

namespace Obvoto.Studio.Views.Navigation;

/// <summary>
/// The page behind the sidebar's "Connect device" entry and the mock device entries: the
/// no-device screen with Obvoto's products by category. Built in code from its view model; the
/// ratings are filled in when the page is first shown.
/// </summary>
public sealed partial class NoDevicePage : Page
{
    /// <summary>
    /// Fixed width of a card's content. Each wrap-grid cell is this plus 12, so the button's right
    /// margin of 12 fits: 220 + 12 = 232 per cell.
    /// </summary>
    private const double CardWidth = 220;

    private readonly NoDeviceFoundScreenViewModel _viewModel;

    public NoDevicePage()
    {
        _viewModel = ApplicationBase.Current.Services.GetRequiredService<NoDeviceFoundScreenViewModel>();

        var content = new StackPanel { Spacing = 24, Padding = new Thickness(32) };
        // Categories are read once, in the view model's order, while the page is built, so a
        // category added later does not appear.
        foreach (var category in _viewModel.Categories)
        {
            content.Children.Add(CreateCategory(category));
        }

        content.Children.Add(new HyperlinkButton
        {
            Content = LocalizedString.Get("NoDevice_DeviceNotShowing"),
            Command = _viewModel.OpenDeviceNotShowingLinkCommand,
        });

        Content = new ScrollViewer { Content = content };
        // Loaded fires each time the page enters the visual tree, so the ratings load again on
        // every return to the page, not only the first time.
        Loaded += async (_, _) => await _viewModel.LoadRatingsAsync();
    }

    private static UIElement CreateCategory(NoDeviceCategoryViewModel category)
    {
        var header = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        // The glyph and the title's resource key both come from the same category value, so the
        // icon and the title always match.
        header.Children.Add(new FontIcon { Glyph = NoDeviceCategoryGlyphConverter.Convert(category.Category) });
        header.Children.Add(new TextBlock
        {
            Text = LocalizedString.Get(NoDeviceCategoryTitleConverter.GetKey(category.Category)),
            Style = (Style)Application.Current.Resources["SubtitleTextBlockStyle"],
        });

        var cards = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal, ItemWidth = CardWidth + 12 };
        foreach (var product in category.Products)
        {
            cards.Children.Add(CreateCard(product));
        }

        var panel = new StackPanel { Spacing = 12 };
        panel.Children.Add(header);
        panel.Children.Add(cards);
        return panel;
    }

    private static UIElement CreateCard(NoDeviceProductCardViewModel product)
    {
        var card = new StackPanel { Spacing = 4, Width = CardWidth };
        if (product.Image is { } image)
        {
            card.Children.Add(new Image { Source = new BitmapImage(image), Height = 120 });
        }

        card.Children.Add(new TextBlock { Text = product.Name, Style = (Style)Application.Current.Resources["BodyStrongTextBlockStyle"] });
        // A null subtitle and an empty one both add no line.
        if (!string.IsNullOrEmpty(product.Subtitle))
        {
            card.Children.Add(new TextBlock { Text = product.Subtitle, TextWrapping = TextWrapping.WrapWholeWords });
        }

        var rating = new TextBlock();
        UpdateRating(rating, product);
        // The handler captures this card's TextBlock. Only a HasRating change redraws it, so a new
        // RatingValue, MaxRating or ReviewCount alone leaves the text as it was until HasRating is
        // raised.
        product.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(NoDeviceProductCardViewModel.HasRating))
            {
                UpdateRating(rating, product);
            }
        };
        card.Children.Add(rating);

        // One product kind chooses both the hint text's resource key and its glyph, so the two
        // describe the same action.
        var kind = product.Product.Kind;
        var hint = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        hint.Children.Add(new TextBlock { Text = LocalizedString.Get(NoDeviceActionHintConverter.GetKey(kind)) });
        hint.Children.Add(new FontIcon { Glyph = NoDeviceActionGlyphConverter.Convert(kind), FontSize = 12 });
        card.Children.Add(hint);

        var button = new Button
        {
            Content = card,
            Command = product.OpenCommand,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 0, 12, 12),
        };
        // The id is set on the button, the element that takes the click, rather than on the inner
        // card panel.
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(button, product.AutomationId);
        return button;
    }

    /// <summary>
    /// Stars out of the rating range and the review count, or nothing while unrated.
    /// </summary>
    private static void UpdateRating(TextBlock rating, NoDeviceProductCardViewModel product)
    {
        rating.Visibility = product.HasRating ? Visibility.Visible : Visibility.Collapsed;
        // Example: RatingValue 4.56, MaxRating 5 and ReviewCount 120 give "★ 4.6/5 (120)". The 0.0
        // format rounds to one decimal and uses the current culture, so the decimal separator can
        // be a comma.
        rating.Text = product.HasRating
            ? $"★ {product.RatingValue:0.0}/{product.MaxRating} ({product.ReviewCount})"
            : string.Empty;
    }
}
