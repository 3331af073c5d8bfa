/*
 * Shows a button naming the build's release channel, and collapses it for stable channels. The
 * constructor first wires the button to the feedback command. It then takes the channel from the
 * application configuration when the services provide one. Update sets the visibility and the
 * localized label. Clicking opens the product's feedback link through the link service.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Services;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
/// Names the release channel of a build that isn't a stable one ("Beta", "Alpha"...); a click opens the
/// feedback link of the product ("{product}help_feedback" among the help links). Stable builds show no badge.
/// </summary>
public sealed partial class ReleaseChannelBadge : Button
{
    public static readonly DependencyProperty ReleaseChannelProperty = DependencyProperty.Register(
        nameof(ReleaseChannel), typeof(ReleaseChannel), typeof(ReleaseChannelBadge), new PropertyMetadata(ReleaseChannel.Stable, (d, _) => ((ReleaseChannelBadge)d).Update()));

    public static readonly DependencyProperty BadgeStyleProperty = DependencyProperty.Register(
        nameof(BadgeStyle), typeof(ReleaseBadgeStyle), typeof(ReleaseChannelBadge), new PropertyMetadata(ReleaseBadgeStyle.DropDownButton));

    public ReleaseChannelBadge()
    {
        // Kept as a public property and also set as the button's Command, so a click runs it.
        LaunchFeedbackUrlCommand = new AsyncRelayCommand(LaunchFeedbackUrlAsync);
        Command = LaunchFeedbackUrlCommand;
        if (ApplicationBase.Current?.Services.GetService<IApplicationConfiguration>() is { } configuration)
        {
            ReleaseChannel = configuration.BuildReleaseChannel;
        }
        // Needed when the configured channel equals the Stable default, because setting an
        // unchanged value raises no change callback.
        Update();
    }

    public ReleaseChannel ReleaseChannel { get => (ReleaseChannel)GetValue(ReleaseChannelProperty); set => SetValue(ReleaseChannelProperty, value); }

    /// <summary>Where the badge is shown, which picks its look.</summary>
    public ReleaseBadgeStyle BadgeStyle { get => (ReleaseBadgeStyle)GetValue(BadgeStyleProperty); set => SetValue(BadgeStyleProperty, value); }

    public IAsyncRelayCommand LaunchFeedbackUrlCommand { get; }

    private void Update()
    {
        var isStable = ReleaseChannel is ReleaseChannel.Stable or ReleaseChannel.Production or ReleaseChannel.Public;
        Visibility = isStable ? Visibility.Collapsed : Visibility.Visible;
        // The resource key comes from the enum name, e.g. Beta gives "ReleaseChannel_Beta".
        Content = LocalizedString.Get($"ReleaseChannel_{ReleaseChannel}");
    }

    private async Task LaunchFeedbackUrlAsync()
    {
        var services = ApplicationBase.Current.Services;
        // The name is lower-cased before the suffix is appended, e.g. "Studio" gives
        // "studiohelp_feedback".
        var product = services.GetRequiredService<IApplicationConfiguration>().ProductAppName.ToLowerInvariant();
        await services.GetRequiredService<IObvotoLinkService>().LaunchAsync(product + "help_feedback");
    }
}
