using System;
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.ViewModels.Content.Chat;

namespace Obvoto.Prompter.Views.Content.Chat.Status;

/// <summary>
///     Chat channel card backed by <see cref="ChatConnectionViewModel" />: header with avatar, platform logo,
///     name and status, the channel's broadcasts, the visibility toggle and the channel menu.
/// </summary>
public sealed partial class ChatChannelCard : UserControl
{
    /// <summary>The bound per-channel view model.</summary>
    public static readonly DependencyProperty ConnectionProperty = DependencyProperty.Register(nameof(Connection),
        typeof(ChatConnectionViewModel), typeof(ChatChannelCard), new PropertyMetadata(null));

    /// <summary>The command invoked by the remove menu item, with the connection as parameter.</summary>
    public static readonly DependencyProperty RemoveChatCommandProperty = DependencyProperty.Register(nameof(RemoveChatCommand),
        typeof(ICommand), typeof(ChatChannelCard), new PropertyMetadata(null));

    /// <summary>
    /// The header, the stream rows and the no-broadcasts row share this radius. The header rounds
    /// only its top corners when rows follow, and the last row rounds the bottom ones, so together
    /// they draw one card outline.
    /// </summary>
    private const double CardRadius = 8d;

    /// <summary>
    ///     Gets or sets the bound chat connection.
    /// </summary>
    public ChatConnectionViewModel Connection
    {
        get => (ChatConnectionViewModel)GetValue(ConnectionProperty);
        set => SetValue(ConnectionProperty, value);
    }

    /// <summary>
    ///     Gets or sets the command that removes the chat, or null.
    /// </summary>
    public ICommand RemoveChatCommand
    {
        get => (ICommand)GetValue(RemoveChatCommandProperty);
        set => SetValue(RemoveChatCommandProperty, value);
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="ChatChannelCard" /> class.
    /// </summary>
    public ChatChannelCard()
        => InitializeComponent();

    /// <summary>
    ///     Corners of the header: fully rounded without broadcasts, top corners only with broadcasts.
    /// </summary>
    /// <param name="supportsBroadcasts">Whether the channel supports broadcasts.</param>
    /// <returns>The corner radius for the header border.</returns>
    private CornerRadius HeaderCorners(bool supportsBroadcasts)
        => supportsBroadcasts
            ? new CornerRadius(CardRadius, CardRadius, 0, 0)
            : new CornerRadius(CardRadius);

    /// <summary>
    ///     Corners of a stream row: only the last row rounds the bottom corners.
    /// </summary>
    /// <param name="isLast">Whether the row is the last one.</param>
    /// <returns>The corner radius for the row border.</returns>
    internal static CornerRadius StreamCorners(bool isLast)
        => isLast
            ? new CornerRadius(0, 0, CardRadius, CardRadius)
            : new CornerRadius(0);

    /// <summary>
    ///     Opacity of a stream row: dimmed while greyed out (disabled or account hidden).
    /// </summary>
    /// <param name="isEnabled">Whether the stream is enabled.</param>
    /// <param name="isAccountShown">Whether the owning account is shown.</param>
    /// <returns>The row opacity.</returns>
    internal static double StreamOpacity(bool isEnabled, bool isAccountShown)
        => ChatRowFormatting.DimmedOpacity(isEnabled && isAccountShown);

    /// <summary>
    ///     Watching suffix for a subtitle.
    /// </summary>
    /// <param name="viewerCount">The viewer count.</param>
    /// <returns>The suffix text.</returns>
    internal static string WatchingSuffix(int viewerCount)
        => LocalizedString.GetFormatted("PrompterChannels_Status_Detail",
            LocalizedString.GetFormatted("PrompterChannels_Stream_Watching",
                viewerCount.ToString("N0", global::System.Globalization.CultureInfo.CurrentCulture)));

    /// <summary>
    ///     Formats the scheduled status suffix: today, tomorrow, weekday within a week, otherwise the date,
    ///     each with the local start time.
    /// </summary>
    /// <param name="scheduledStart">The scheduled start.</param>
    /// <param name="daysAway">Whole days to the start.</param>
    /// <returns>The suffix text.</returns>
    internal static string ScheduledSuffix(DateTimeOffset? scheduledStart, int? daysAway)
    {
        // Both values are required. A scheduled broadcast without a start or day count gets an
        // empty suffix, so its row shows only the scheduled label.
        if (!scheduledStart.HasValue || !daysAway.HasValue)
        {
            return string.Empty;
        }

        var culture = global::System.Globalization.CultureInfo.CurrentCulture;
        // The time and weekday shown come from this local conversion, not from the stored offset.
        // The caller supplies daysAway, so this method does not derive it from the converted
        // value.
        DateTimeOffset local = scheduledStart.Value.ToLocalTime();
        // "t" is the culture's short time pattern, such as 14:30 or 2:30 PM, depending on user
        // settings.
        string time = local.ToString("t", culture);
        // Values 2 to 6 show the abbreviated local weekday, while 7 or more, and any negative
        // value, fall through to the short date. For example, 3 gives the weekday name plus the
        // time, and 10 gives the culture's short date plus the time.
        string date = daysAway.Value switch
        {
            0 => LocalizedString.GetFormatted("PrompterChannels_Stream_Today", time),
            1 => LocalizedString.GetFormatted("PrompterChannels_Stream_Tomorrow", time),
            > 1 and < 7 => LocalizedString.GetFormatted("PrompterChannels_Stream_DayAndTime", local.ToString("ddd", culture), time),
            _ => LocalizedString.GetFormatted("PrompterChannels_Stream_DayAndTime", local.ToString("d", culture), time),
        };

        // This uses the same detail format as the viewer suffixes, so every subtitle suffix is
        // punctuated alike after its label.
        return LocalizedString.GetFormatted("PrompterChannels_Status_Detail", date);
    }

    /// <summary>
    ///     Account-viewer suffix for a subtitle; empty when there are no viewers.
    /// </summary>
    /// <param name="viewerCount">The viewer count.</param>
    /// <returns>The suffix text.</returns>
    private string ViewerSuffix(int viewerCount)
        => viewerCount <= 0
            ? string.Empty
            : LocalizedString.GetFormatted("PrompterChannels_Status_Detail",
                viewerCount.ToString("N0", global::System.Globalization.CultureInfo.CurrentCulture));

    /// <summary>
    ///     Visibility of the body for a given state.
    /// </summary>
    /// <param name="status">The connection status.</param>
    /// <param name="shown">The state the element represents.</param>
    /// <returns>The element visibility.</returns>
    private static Visibility VisibleFor(ChatChannelStatus status, ChatChannelStatus shown)
        => status == shown ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    ///     Visibility of the live dot.
    /// </summary>
    /// <param name="status">The connection status.</param>
    /// <returns>The element visibility.</returns>
    private Visibility LiveVisibility(ChatChannelStatus status) => VisibleFor(status, ChatChannelStatus.Live);

    /// <summary>
    ///     Visibility of the offline dot.
    /// </summary>
    /// <param name="status">The connection status.</param>
    /// <returns>The element visibility.</returns>
    private Visibility OfflineVisibility(ChatChannelStatus status) => VisibleFor(status, ChatChannelStatus.Offline);

    /// <summary>
    ///     Visibility of the expired label.
    /// </summary>
    /// <param name="status">The connection status.</param>
    /// <returns>The element visibility.</returns>
    private Visibility ExpiredVisibility(ChatChannelStatus status) => VisibleFor(status, ChatChannelStatus.Expired);

    /// <summary>
    ///     Visibility of the unavailable label.
    /// </summary>
    /// <param name="status">The connection status.</param>
    /// <returns>The element visibility.</returns>
    private Visibility UnavailableVisibility(ChatChannelStatus status) => VisibleFor(status, ChatChannelStatus.Unavailable);

    /// <summary>
    ///     Visibility of the no-streams label.
    /// </summary>
    /// <param name="supportsBroadcasts">Whether the channel supports broadcasts.</param>
    /// <param name="hasBroadcasts">Whether there are any broadcasts.</param>
    /// <returns>The element visibility.</returns>
    private Visibility NoStreamsVisibility(bool supportsBroadcasts, bool hasBroadcasts)
        => supportsBroadcasts && !hasBroadcasts ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    ///     Header text for remove / remove-channel, switching on whether this is the Watch channel.
    /// </summary>
    /// <param name="isWatchedChannel">Whether this is the watched channel.</param>
    /// <returns>The header text.</returns>
    private string RemoveText(bool isWatchedChannel)
        => LocalizedString.Get(isWatchedChannel ? "PrompterChannels_Menu_RemoveChannel" : "PrompterChannels_Menu_SignOut");

    /// <summary>
    ///     Glyph for remove / remove-channel, switching on whether this is the Watch channel.
    /// </summary>
    /// <param name="isWatchedChannel">Whether this is the watched channel.</param>
    /// <returns>The glyph.</returns>
    private string RemoveGlyph(bool isWatchedChannel) => isWatchedChannel ? "\uF056" : "\uEF96";

    /// <summary>
    ///     Toggles the temporarily unavailable teaching tip below the info button, with light dismiss.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">The event data.</param>
    private void OnTemporarilyUnavailableInfoClicked(object sender, RoutedEventArgs e)
    {
        // The tip is declared in the header grid rather than on the button, so its anchor and
        // behaviour are set here before it opens. Light dismiss lets a click elsewhere close it.
        PrompterChat_TemporarilyUnavailableTeachingTip.IsLightDismissEnabled = true;
        PrompterChat_TemporarilyUnavailableTeachingTip.PreferredPlacement = TeachingTipPlacementMode.Bottom;
        // The target is assigned before IsOpen changes so that the tip opens already anchored
        // below the info button.
        PrompterChat_TemporarilyUnavailableTeachingTip.Target = PrompterChat_TemporarilyUnavailableInfoButton;
        // Flipping IsOpen makes a second click on the info button close the tip instead of
        // reopening it.
        PrompterChat_TemporarilyUnavailableTeachingTip.IsOpen = !PrompterChat_TemporarilyUnavailableTeachingTip.IsOpen;
    }
}
