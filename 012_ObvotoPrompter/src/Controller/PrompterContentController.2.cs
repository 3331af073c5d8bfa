using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Prompter.Controller.SerializerContext;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;
using System.Text.Json;

namespace Obvoto.Prompter.Controller;

/// <summary>
/// Bridges .NET content management to the JavaScript text scrolling renderer inside the WebView.
/// </summary>
public sealed partial class PrompterContentController : IDisposable
{
    private const string NullReturnValue = "null";
    private readonly IPrompterHost _prompterWindowController;
    private readonly ILogger<PrompterContentController> _logger;
    /// <summary>
    /// PropertyNamingPolicy null keeps C# member names exactly as written when matching renderer
    /// JSON. AllowReadingFromString lets numeric targets accept quoted numbers, so "12" reads as
    /// 12. These options are for setting reads only, not notifications.
    /// </summary>
    private readonly JsonSerializerOptions _jsonOptions = new() { PropertyNamingPolicy = null, NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString };
    /// <summary>
    /// Notifications are read through the source-generated context. Any notification type handled
    /// in the switch below must be registered in that context.
    /// </summary>
    private readonly JsonSerializerOptions _sourceGenOptions = new() { TypeInfoResolver = PrompterRenderingNotificationDeserializerContext.Default };

    // Unique ID for this PrompterContentController instance
    private readonly string _instanceId = Guid.NewGuid().ToString();

    /// <summary>
    /// Initializes a new instance of the <see cref="PrompterContentController"/> class.
    /// </summary>
    /// <param name="prompterWindowController">The prompter window controller.</param>
    /// <param name="logger">The logger.</param>
    public PrompterContentController(IPrompterHost prompterWindowController, ILogger<PrompterContentController> logger)
    {
        _prompterWindowController = prompterWindowController;
        _logger = logger;
        // The host keeps a reference to this controller through the subscription. Dispose removes
        // it, and until then messages keep arriving even if nothing else holds the controller.
        prompterWindowController.WebViewMessageReceived += OnWebViewMessageReceived;
    }

    /// <summary>
    /// The current paywall state. Persisted in memory so the prompter HTML can ask for it on boot.
    /// </summary>
    public PrompterPaywallState PaywallState { get; private set; } = PrompterPaywallState.None;

    /// <summary>
    /// Convenience flag for code paths that just need to know whether the paywall is up.
    /// </summary>
    public bool IsPaywallUp => PaywallState != PrompterPaywallState.None;

    /// <summary>
    /// Current shared string overrides pushed to the prompter HTML. Persists across paywall transitions.
    /// </summary>
    public PrompterSharedStrings? SharedStrings { get; private set; }
    public event EventHandler<WordChangedNotification>? WordChanged;
    public event EventHandler<VisibleTextChangedNotification>? VisibleTextChanged;
    public event EventHandler<StateChangedNotification>? StateChanged;
    public event EventHandler<ScriptReadyNotification>? ScriptReady;
    public event EventHandler? ApiReady;
    public event EventHandler? MirrorApiReady;
    public event EventHandler<ScrollStateNotification>? ScrollStateChanged;
    public event EventHandler<ChatScrollStateNotification>? ChatScrollStateChanged;
    public event EventHandler<ChatMessageGeneratedNotification>? ChatMessageGenerated;
    public event EventHandler<ChatFakeViewerCountsNotification>? ChatFakeViewerCountsChanged;
    public event EventHandler<ChatEmoteSetChangedNotification>? ChatEmoteSetChanged;
    public event EventHandler<MirrorActionNotification>? MirrorActionReceived;
    public event EventHandler<AtStartChangedNotification>? AtStartChanged;
	public event EventHandler<CountdownStateNotification>? CountDownStateReceived;
	public event EventHandler<OverlayStateNotification>? OverlayStateChanged;

    /// <summary>
    /// Fires when the user clicks the Subscribe button on the paywall (prompter or mirror).
    /// </summary>
    public event EventHandler? PaywallSubscribeClicked;

    /// <summary>
    /// Fires when the user clicks the Sign-In button on the paywall (prompter or mirror).
    /// </summary>
    public event EventHandler? PaywallSignInClicked;

    /// <summary>
    /// Fires when the user clicks the Retry button on the paywall (mirror only).
    /// </summary>
    public event EventHandler? PaywallRetryClicked;

    /// <summary>
    /// Fires when the user clicks the Switch-to-Notch button on the X-Offline paywall (mirror only).
    /// </summary>
    public event EventHandler? PaywallSwitchToNotchClicked;

    /// <summary>
    /// Fires after a ternary command script has been built but before it is dispatched to the prompter
    /// HTML. Mirror-target commands dispatch via a separate channel and never fire this event.
    /// </summary>
    public event EventHandler<string>? CommandDispatching;

    /// <summary>
    /// Handles incoming messages from the renderer.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="message">The message.</param>
    private void OnWebViewMessageReceived(object? sender, JsonElement message)
    {
        // The message is parsed twice. This first pass only reads Type from the envelope. Each
        // case then deserializes the same element into its concrete notification type.
        var envelope = JsonSerializer.Deserialize<NotificationEnvelope<PrompterNotification>>(message, _sourceGenOptions);
        PrompterNotification? messageType = envelope?.Type;

        // A message with no readable Type raises no event and is dropped without logging.
        if (messageType is null)
        {
            return;
        }

        // The envelope cannot be null here, because messageType came from it and was checked
        // above.
        switch (envelope!.Type)
        {
            case PrompterNotification.ScrollState:
                ScrollStateNotification? scrollState = JsonSerializer.Deserialize<ScrollStateNotification>(message, _sourceGenOptions);

                if (scrollState is not null)
                {
                    ScrollStateChanged?.Invoke(this, scrollState);
                }

                break;

            case PrompterNotification.ChatScrollState:
                ChatScrollStateNotification? chatScrollState = JsonSerializer.Deserialize<ChatScrollStateNotification>(message, _sourceGenOptions);

                if (chatScrollState is not null)
                {
                    ChatScrollStateChanged?.Invoke(this, chatScrollState);
                }

                break;

            case PrompterNotification.ChatMessageGenerated:
                ChatMessageGeneratedNotification? chatGenerated = JsonSerializer.Deserialize<ChatMessageGeneratedNotification>(message, _sourceGenOptions);

                if (chatGenerated is not null)
                {
                    ChatMessageGenerated?.Invoke(this, chatGenerated);
                }

                break;

            case PrompterNotification.ChatFakeViewerCounts:
                ChatFakeViewerCountsNotification? viewerCounts = JsonSerializer.Deserialize<ChatFakeViewerCountsNotification>(message, _sourceGenOptions);

                if (viewerCounts is not null)
                {
                    ChatFakeViewerCountsChanged?.Invoke(this, viewerCounts);
                }

                break;

            case PrompterNotification.ChatEmoteSetChanged:
                ChatEmoteSetChangedNotification? emoteChanged = JsonSerializer.Deserialize<ChatEmoteSetChangedNotification>(message, _sourceGenOptions);

                if (emoteChanged is not null)
                {
                    ChatEmoteSetChanged?.Invoke(this, emoteChanged);
                }

                break;

            case PrompterNotification.WordChanged:
                WordChangedNotification? wordChanged = JsonSerializer.Deserialize<WordChangedNotification>(message, _sourceGenOptions);

                if (wordChanged is not null)
                {
                    WordChanged?.Invoke(this, wordChanged);
                }

                break;

            case PrompterNotification.VisibleTextChanged:
                VisibleTextChangedNotification? itemsChanged = JsonSerializer.Deserialize<VisibleTextChangedNotification>(message, _sourceGenOptions);

                if (itemsChanged is not null)
                {
                    VisibleTextChanged?.Invoke(this, itemsChanged);
                }

                break;

            case PrompterNotification.StateChanged:
                StateChangedNotification? stateChanged = JsonSerializer.Deserialize<StateChangedNotification>(message, _sourceGenOptions);

                if (stateChanged is not null)
                {
                    StateChanged?.Invoke(this, stateChanged);
                }

                break;

            case PrompterNotification.ScriptReady:
                ScriptReadyNotification? scriptReady = JsonSerializer.Deserialize<ScriptReadyNotification>(message, _sourceGenOptions);

                if (scriptReady is not null)
                {
                    ScriptReady?.Invoke(this, scriptReady);
                }

                break;

            case PrompterNotification.Log:
                LogNotification? logMessage = JsonSerializer.Deserialize<LogNotification>(message, _sourceGenOptions);

                if (logMessage is not null)
                {
                    OnLogMessageReceived(logMessage);
                }

                break;

            // ApiReady and MirrorRendererReady carry no payload, so only the type tag matters.
            case PrompterNotification.ApiReady:
                ApiReady?.Invoke(this, EventArgs.Empty);
                break;

            case PrompterNotification.MirrorRendererReady:
                MirrorApiReady?.Invoke(this, EventArgs.Empty);
                break;

            case PrompterNotification.MirrorAction:
                MirrorActionNotification? mirrorAction = JsonSerializer.Deserialize<MirrorActionNotification>(message, _sourceGenOptions);

                if (mirrorAction is not null)
                {
                    MirrorActionReceived?.Invoke(this, mirrorAction);
                }

                break;

            case PrompterNotification.AtStartChanged:
                AtStartChangedNotification? atStartChanged = JsonSerializer.Deserialize<AtStartChangedNotification>(message, _sourceGenOptions);

                if (atStartChanged is not null)
                {
                    AtStartChanged?.Invoke(this, atStartChanged);
				}

				break;

			case PrompterNotification.CountdownState:
				CountdownStateNotification? countdownState = JsonSerializer.Deserialize<CountdownStateNotification>(message, _sourceGenOptions);

				if (countdownState is not null)
				{
					CountDownStateReceived?.Invoke(this, countdownState);
				}

				break;

			case PrompterNotification.OverlayState:
				OverlayStateNotification? overlayState = JsonSerializer.Deserialize<OverlayStateNotification>(message, _sourceGenOptions);

				if (overlayState is not null)
				{
					OverlayStateChanged?.Invoke(this, overlayState);
				}

				break;

			// Paywall clicks are forwarded as bare signals. Deciding what a click means for the
			// current PaywallState is left to the subscribers.
			case PrompterNotification.PaywallSubscribeClicked:
                PaywallSubscribeClicked?.Invoke(this, EventArgs.Empty);
                break;

            case PrompterNotification.PaywallSignInClicked:
                PaywallSignInClicked?.Invoke(this, EventArgs.Empty);
                break;

            case PrompterNotification.PaywallRetryClicked:
                PaywallRetryClicked?.Invoke(this, EventArgs.Empty);
                break;

            case PrompterNotification.PaywallSwitchToNotchClicked:
                PaywallSwitchToNotchClicked?.Invoke(this, EventArgs.Empty);
                break;
        }
    }

    private void OnLogMessageReceived(LogNotification message)
    {
        // Only the six listed levels are logged. Any other Level value is dropped silently.
        switch (message.Level)
        {
            case PrompterLogLevel.Trace:
                // Every line is prefixed with _instanceId, so output from several controllers
                // sharing one logger can be told apart.
                LogTraceContentRenderer(_instanceId, message.Tag, message.Message);
                break;

            case PrompterLogLevel.Debug:
                LogDebugContentRenderer(_instanceId, message.Tag, message.Message);
                break;

            case PrompterLogLevel.Information:
                LogInformationContentRenderer(_instanceId, message.Tag, message.Message);
                break;

            case PrompterLogLevel.Warning:
                LogWarningContentRenderer(_instanceId, message.Tag, message.Message);
                break;

            case PrompterLogLevel.Error:
                LogErrorContentRenderer(_instanceId, message.Tag, message.Message);
                break;

            case PrompterLogLevel.Critical:
                LogCriticalContentRenderer(_instanceId, message.Tag, message.Message);
                break;
        }
    }

    [LoggerMessage(
        Level = LogLevel.Debug,
        Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogDebugContentRenderer(string id, string tag, string message);

    [LoggerMessage(
        Level = LogLevel.Trace,
        Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogTraceContentRenderer(string id, string tag, string message);

    [LoggerMessage(
        Level = LogLevel.Information,
        Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogInformationContentRenderer(string id, string tag, string message);

    [LoggerMessage(
        Level = LogLevel.Warning,
        Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogWarningContentRenderer(string id, string tag, string message);

    [LoggerMessage(
        Level = LogLevel.Error,
        Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogErrorContentRenderer(string id, string tag, string message);

    [LoggerMessage(
        Level = LogLevel.Critical,
        Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogCriticalContentRenderer(string id, string tag, string message);

    /// <summary>
    /// Sets the prompter content.
    /// </summary>
    /// <param name="command">The command.</param>
    public Task SetValue(PrompterScriptCommand command)
        => DispatchCommandAsync(command.ToSetCommandString());

    /// <summary>
    /// Sets the prompter content.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <param name="value">The value.</param>
    public Task SetValue<T>(PrompterScriptCommand command, T value)
        => DispatchCommandAsync(string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value)));

    /// <summary>
    /// Sets the prompter content using a two-parameter command.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <param name="value1">The first value.</param>
    /// <param name="value2">The second value.</param>
    public Task SetValue<T, J>(PrompterScriptCommand command, T value1, J value2)
        => DispatchCommandAsync(string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value1), JsonSerializer.Serialize(value2)));

    /// <summary>
    /// Gets a numeric user setting value from the prompter content.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <returns>The result of the operation.</returns>
    public async Task<Optional<T>> GetValue<T>(PrompterScriptCommand command)
    {
        // The host returns the script result as JSON text. A JavaScript null or undefined comes
        // back as "null". An empty string comes back when ExecuteScriptAsync swallowed a teardown
        // or wrong-thread error.
        string result = await ExecuteScriptAsync(command.ToGetCommandString());

        // Both cases become an empty Optional rather than a default T, so callers can tell "no
        // value" apart from a real zero or false.
        if (string.IsNullOrEmpty(result) || result.Equals(NullReturnValue, StringComparison.OrdinalIgnoreCase))
        {
            return new Optional<T>();
        }

        try
        {
            // A failure to parse is logged with the result length only, never the content, and
            // yields an empty Optional instead of throwing.
            T? item = JsonSerializer.Deserialize<T>(result, _jsonOptions);

            // A JSON literal that deserializes to null, such as a null for a reference type, is
            // also reported as empty.
            return item is null ? new Optional<T>() : new Optional<T>(item);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to convert value from script for command {Command} ({Length} chars)", command, result.Length);

            return new Optional<T>();
        }
    }


    public async Task<string[]> GetStringArray(PrompterScriptCommand command)
    {
        var result = await ExecuteScriptAsync(command.ToGetCommandString());

        // Unlike the other getters, a "null" result is not filtered here. It deserializes to a
        // null array, and the ?? below turns that into an empty array.
        if (string.IsNullOrEmpty(result))
        {
            return Array.Empty<string>();
        }

        try
        {
            // Default serializer options are used here, so quoted numbers or other lenient forms
            // are not accepted inside the array.
            return JsonSerializer.Deserialize<string[]>(result) ?? Array.Empty<string>();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to deserialize string array for command {Command} ({Length} chars)", command, result.Length);

            return Array.Empty<string>();
        }
    }

    /// <summary>
    /// Gets the range of a command.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <returns>The range value of the command assuming it supports a range</returns>
    public async Task<Optional<PrompterNumericRange>> GetRange(PrompterScriptCommand command)
    {
        // The script command and chat command overloads differ only in which command string they
        // build. Both share the same two-stage parse.
        var result = await ExecuteScriptAsync(command.ToGetRangeCommandString());

        return ConvertToNumericalRange(result);
    }

    /// <summary>
    /// Gets the range of a command.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <returns>The range value of the command assuming it supports a range</returns>
    public async Task<Optional<PrompterNumericRange>> GetRange(PrompterChatCommand command)
    {
        var result = await ExecuteScriptAsync(command.ToGetRangeCommandString());

        return ConvertToNumericalRange(result);
    }

    private static Optional<PrompterNumericRange> ConvertToNumericalRange(string result)
    {
        if (string.IsNullOrEmpty(result))
        {
            return new Optional<PrompterNumericRange>();
        }

        try
        {
            // The range script returns a JSON string literal that itself contains JSON. The first
            // pass unwraps the outer literal, and the second parses the inner text. For example, a
            // result of "\"{...}\"" first yields the text {...}, which is then read as a
            // PrompterNumericRange.
            var jsonResult = JsonSerializer.Deserialize<string>(result);

            // An unwrapped value that is empty or only whitespace means the command has no range.
            if (string.IsNullOrWhiteSpace(jsonResult))
            {
                return new Optional<PrompterNumericRange>();
            }

            var item = JsonSerializer.Deserialize<PrompterNumericRange>(jsonResult);

            return item is null ? new Optional<PrompterNumericRange>() : new Optional<PrompterNumericRange>(item);
        }
        catch
        {
            return new Optional<PrompterNumericRange>();
        }
    }

    /// <summary>
    /// Sets a prompter chat value.
    /// </summary>
    /// <typeparam name="T">The value type.</typeparam>
    /// <param name="command">The command.</param>
    /// <param name="value">The value.</param>
    /// <returns>A TASK.</returns>
    public Task SetValue<T>(PrompterChatCommand command, T value)
        => DispatchCommandAsync(string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value)));

    /// <summary>
    /// Fetches a JSON array-shaped command value and returns its raw payload without typed
    /// deserialization. Used by host-side persistence paths (notably "save as content item") where the
    /// content-row schema has no per-type C# mirror and the JSON string is just stored opaquely. Returns
    /// <see langword="null"/> when the command has no value (e.g. backgroundImages on a notch project that
    /// doesn't carry one).
    /// </summary>
    /// <param name="command">The command (e.g. <see cref="PrompterChatCommand.MessageTypesGet"/>).</param>
    public async Task<string?> GetRawValue(PrompterChatCommand command)
    {
        // The raw JSON text is returned unchanged so it can be stored as is. Only empty and "null"
        // are collapsed to null.
        string result = await ExecuteScriptAsync(command.ToGetCommandString());

        return string.IsNullOrEmpty(result) || result.Equals(NullReturnValue, StringComparison.OrdinalIgnoreCase)
            ? null
            : result;
    }

    /// <summary>
    /// Sends a chat command whose value is pre-serialised JSON. The command template is still
    /// validated identically to the typed <c>SetValue&lt;T&gt;(PrompterChatCommand, T)</c> path; only
    /// the inner serialisation step is skipped. Used by restore paths that hold a JsonElement from
    /// the content store.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <param name="rawJson">Pre-serialised JSON value.</param>
    public Task SetRawValue(PrompterChatCommand command, string rawJson) =>
        DispatchCommandAsync(string.Format(command.ToSetCommandString(), rawJson));

    /// <summary>
    /// Sets the chat content.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <param name="value1">The value1.</param>
    /// <param name="value2">The value2.</param>
    public Task SetValue<T, J>(PrompterChatCommand command, T value1, J value2)
        => DispatchCommandAsync(string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value1), JsonSerializer.Serialize(value2)));

    /// <summary>
    /// Chat command with three positional args.
    /// </summary>
    public Task SetValue<T, J, K>(PrompterChatCommand command, T value1, J value2, K value3)
        => DispatchCommandAsync(string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value1), JsonSerializer.Serialize(value2), JsonSerializer.Serialize(value3)));

    /// <summary>
    /// Chat command with four positional args. Used by the bot template family which has the
    /// largest single-command surface (bot id, three template strings).
    /// </summary>
    public Task SetValue<T, J, K, L>(PrompterChatCommand command, T value1, J value2, K value3, L value4)
        => DispatchCommandAsync(string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value1), JsonSerializer.Serialize(value2), JsonSerializer.Serialize(value3), JsonSerializer.Serialize(value4)));

    /// <summary>
    /// Gets the chat content.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <returns>The result of the operation.</returns>
    public async Task<Optional<T>> GetValue<T>(PrompterChatCommand command)
    {
        string result = await ExecuteScriptAsync(command.ToGetCommandString());

        // Only null is filtered here. An empty result from a teardown error reaches Deserialize,
        // which throws, so it is logged as a conversion failure and returns an empty Optional.
        if (result is null)
        {
            return new Optional<T>();
        }

        try
        {
            T? item = JsonSerializer.Deserialize<T>(result, _jsonOptions);

            return item is null ? new Optional<T>() : new Optional<T>(item);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to convert value from chat command {Command} ({Length} chars)", command, result.Length);

            return new Optional<T>();
        }
    }

    /// <summary>
    /// Sets the current prompter display mode (text, video, or solid color).
    /// </summary>
    /// <param name="mode">The mode.</param>
    public void SetContentMode(PrompterMode mode)
    {
        // The mode is serialized the same way the typed setters serialize their values, and then
        // substituted for {0} in the Mode template.
        string val = JsonSerializer.Serialize(mode);
        string script = string.Format(PrompterCommand.Mode.ToSetCommandString(), val);

        // This call goes straight to ExecuteScriptAsync rather than DispatchCommandAsync, so
        // CommandDispatching is not raised for mode changes.
        ExecuteScriptAsync(script);
    }

    /// <summary>
    /// Sets the prompter user setting value.
    /// </summary>
    /// <typeparam name="T">The type of value.</typeparam>
    /// <param name="command">The command.</param>
    /// <param name="value">The value.</param>
    public Task SetValue<T>(PrompterCommand command, T value)
        => DispatchCommandAsync(string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value)));

    /// <summary>
    /// Gets the requested prompter setting value.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    /// <param name="command">The command.</param>
    /// <returns>The result of the operation.</returns>
    public async Task<Optional<T>> GetValue<T>(PrompterCommand command)
    {
        string result = await ExecuteScriptAsync(command.ToGetCommandString());

        if (string.IsNullOrEmpty(result) || result.Equals(NullReturnValue, StringComparison.OrdinalIgnoreCase))
        {
            return new Optional<T>();
        }

        try
        {
            T? item = JsonSerializer.Deserialize<T>(result, _jsonOptions);

            return item is null ? new Optional<T>() : new Optional<T>(item);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to convert value from script for command {Command} ({Length} chars)", command, result.Length);

            return new Optional<T>();
        }
    }

    /// <summary>
    /// Sets the prompter content.
    /// </summary>
    /// <typeparam name="T">The type of value.</typeparam>
    /// <param name="command">The command.</param>
    /// <param name="value">The value.</param>
    public async Task SetValue<T>(MirrorCommand command, T value)
    {
        // Mirror commands also skip DispatchCommandAsync, so observers of CommandDispatching never
        // see mirror traffic.
        string script = string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value));
        await ExecuteScriptAsync(script);
    }

    /// <summary>
    /// Gets the chat content.
    /// </summary>
    /// <param name="command">The command.</param>
    /// <returns>The result of the operation.</returns>
    public async Task<Optional<T>> GetValue<T>(MirrorCommand command)
    {
        string result = await ExecuteScriptAsync(command.ToGetCommandString());

        // As with chat getters, an empty result is not treated as "no value" up front. It reaches
        // the try block and ends as a logged empty Optional.
        if (result is null)
        {
            return new Optional<T>();
        }

        try
        {
            T? item = JsonSerializer.Deserialize<T>(result, _jsonOptions);

            return item is null ? new Optional<T>() : new Optional<T>(item);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to convert value from chat command {Command} ({Length} chars)", command, result.Length);

            return new Optional<T>();
        }
    }

    /// <summary>
    /// Sends a fire-and-forget command to the prompter HTML using a ternary
    /// <c>(window._api) ? {0} : {1}</c> script. Used by setters and event sends that have
    /// no return value. Mirror-target commands are dispatched to the dedicated library
    /// mirror instead and never fire <see cref="CommandDispatching"/>.
    /// </summary>
    private async Task DispatchCommandAsync(string script)
    {
        // The event is raised before execution and runs synchronously on the caller's thread. It
        // fires even if the script later fails and is swallowed below.
        CommandDispatching?.Invoke(this, script);

        await ExecuteScriptAsync(script);
    }

    /// <summary>
    /// Sets the cached paywall state and pushes the value to the prompter HTML so its click-forwarding
    /// handlers can branch without a host round-trip. Views call this on every transition.
    /// </summary>
    /// <param name="state">The new paywall state.</param>
    public async Task SetPaywallStateAsync(PrompterPaywallState state)
    {
        // The cached state is updated before the push. That way IsPaywallUp and boot-time queries
        // reflect the new state even if the WebView is gone and the push is silently dropped.
        PaywallState = state;

        // The enum is serialized with default System.Text.Json settings, so it is sent as its
        // numeric value unless the type carries its own converter.
        await SetValue(PrompterCommand.PaywallState, state);
    }

    /// <summary>
    /// Pushes the resolved shared string overrides to the prompter HTML via the authoritative
    /// <c>window.Obvoto.Prompter.SetStrings(...)</c> call (also handles mirror dispatch). Persists the
    /// value on the controller so subsequent state transitions can re-push without a host round-trip.
    /// </summary>
    /// <param name="strings">The resolved strings, or <see langword="null"/> to clear overrides.</param>
    public async Task SetSharedStringsAsync(PrompterSharedStrings? strings)
    {
        // The cache is set first for the same reason as PaywallState. A null value is sent as JSON
        // null, which clears the overrides in the HTML.
        SharedStrings = strings;

        await SetValue(PrompterCommand.Strings, strings);
    }

    /// <summary>
    /// Execute a script to the content controller server.
    /// </summary>
    /// <param name="script">The script that should be evaluated on the client.</param>
    /// <returns>The result of the operation.</returns>
    public async Task<string> ExecuteScriptAsync(string script)
    {
        try
        {
            // The result is the raw JSON-encoded text of the script's return value. Callers parse
            // it themselves.
            return await _prompterWindowController.ExecuteScriptAsync(script);
        }

        // Benign during window teardown / shutdown: the WebView has been disposed or was never
        // initialised, but callers are still occasionally racing a script execution against it.
        catch (InvalidOperationException)
        {
            // An empty string is the shared "no result" value. Getters map it to an empty Optional
            // or an empty array instead of failing.
            return string.Empty;
        }

        // 0x8001010E (RPC_E_WRONG_THREAD).
        catch (System.Runtime.InteropServices.COMException ex) when (ex.HResult == unchecked((int)0x8001010E))
        {
            // A call made off the WebView's thread is dropped and returns empty rather than
            // throwing.
            return string.Empty;
        }
    }

    /// <summary>
    /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
    /// </summary>
    public void Dispose()
    {
        // This only detaches from the host. The WebView and the host are owned elsewhere and are
        // not disposed here.
        _prompterWindowController.WebViewMessageReceived -= OnWebViewMessageReceived;
    }
}
