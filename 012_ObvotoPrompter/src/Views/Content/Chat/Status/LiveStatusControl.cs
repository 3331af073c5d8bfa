/*
 * Builds in code a horizontal row of a content presenter, a title and a viewer count. A single
 * Update refills all three from the three dependency properties, and it runs from the constructor
 * and from every property change.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace Obvoto.Prompter.Views.Content.Chat.Status;

/// <summary>
/// One entry of the chat toolbar's live status: the platform content (icon or logo) given in
/// XAML, the channel title and its viewer count.
/// </summary>
[ContentProperty(Name = nameof(LiveStatusContent))]
public sealed partial class LiveStatusControl : UserControl
{
    public static readonly DependencyProperty LiveStatusContentProperty = DependencyProperty.Register(nameof(LiveStatusContent), typeof(FrameworkElement), typeof(LiveStatusControl), new PropertyMetadata(null, OnChanged));
    public static readonly DependencyProperty ViewCountProperty = DependencyProperty.Register(nameof(ViewCount), typeof(int), typeof(LiveStatusControl), new PropertyMetadata(0, OnChanged));
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(LiveStatusControl), new PropertyMetadata(null, OnChanged));

    private readonly ContentPresenter _content = new() { VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBlock _title = new() { VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis };
    private readonly TextBlock _viewCount = new() { VerticalAlignment = VerticalAlignment.Center };

    public LiveStatusControl()
    {
        Content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6, Children = { _content, _title, _viewCount } };
        // Running Update here shows a count of 0 and collapses the empty title before any property
        // is set.
        Update();
    }

    public FrameworkElement? LiveStatusContent { get => (FrameworkElement?)GetValue(LiveStatusContentProperty); set => SetValue(LiveStatusContentProperty, value); }
    public int ViewCount { get => (int)GetValue(ViewCountProperty); set => SetValue(ViewCountProperty, value); }
    public string? Title { get => (string?)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

    private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((LiveStatusControl)d).Update();

    private void Update()
    {
        // The element given as XAML content goes into the presenter as is; null leaves the
        // presenter empty.
        _content.Content = LiveStatusContent;
        _title.Text = Title ?? string.Empty;
        // A null or empty title is collapsed, so only the content and the count show.
        _title.Visibility = string.IsNullOrEmpty(Title) ? Visibility.Collapsed : Visibility.Visible;
        // N0 groups digits by the current culture and shows no decimals: 12345 reads as 12,345 in
        // an English culture.
        _viewCount.Text = ViewCount.ToString("N0", System.Globalization.CultureInfo.CurrentCulture);
    }
}
