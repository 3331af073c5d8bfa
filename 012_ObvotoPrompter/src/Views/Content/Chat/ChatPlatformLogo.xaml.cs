/*
 * Shows one platform glyph in the Logo element declared in XAML and swaps it whenever Platform
 * changes.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.Icons;
using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Views.Content.Chat;

/// <summary>
/// The logo of a chat platform, shown on a channel's profile picture.
/// </summary>
public sealed partial class ChatPlatformLogo : UserControl
{
    public static readonly DependencyProperty PlatformProperty = DependencyProperty.Register(
        nameof(Platform), typeof(ChatPlatform), typeof(ChatPlatformLogo), new PropertyMetadata(ChatPlatform.Twitch, OnPlatformChanged));

    public ChatPlatformLogo()
    {
        InitializeComponent();
        // The change callback does not run for the default value, so the constructor sets the
        // initial glyph itself.
        Logo.Glyph = GetGlyph(Platform);
    }

    public ChatPlatform Platform
    {
        get => (ChatPlatform)GetValue(PlatformProperty);
        set => SetValue(PlatformProperty, value);
    }

    private static void OnPlatformChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((ChatPlatformLogo)d).Logo.Glyph = GetGlyph((ChatPlatform)e.NewValue);

    /// <summary>
    /// Any value other than YouTube or Kick, Twitch included, falls back to the Twitch logo.
    /// </summary>
    private static string GetGlyph(ChatPlatform platform) => platform switch
    {
        ChatPlatform.YouTube => ObvotoIcons.LogoYoutube_Color_L,
        ChatPlatform.Kick => ObvotoIcons.LogoKick_Color_L,
        _ => ObvotoIcons.LogoTwitch_Color_L,
    };
}
