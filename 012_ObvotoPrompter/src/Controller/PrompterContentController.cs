using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;
using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obvoto.Prompter.Controller;

/// <summary>
/// Owns communication to/from the Prompter Content (HTML/API inside web viewer).
/// </summary>
public sealed partial class PrompterContentController : IDisposable
{
    /// <summary>
    /// Event args for notification the current word changed from native (c#) to managed (c++).
    /// </summary>
    public event EventHandler<WordChangedNotification>? WordChanged;
    /// <summary>
    /// Event args for notification the visible paragraph changed from native (c#) to managed (c++).
    /// </summary>
    public event EventHandler<VisibleTextChangedNotification>? VisibleTextChanged;
    /// <summary>
    /// Event args for notification the current state has changed from native (c#) to managed (c++).
    /// </summary>
    public event EventHandler<StateChangedNotification>? StateChanged;
    /// <summary>
    /// Event args for notification the a new script is set and ready from native (c#) to managed (c++).
    /// </summary>
    public event EventHandler<ScriptReadyNotification>? ScriptReady;
    /// <summary>
    /// Event args for notification the that the C++ API is has registered in the native (c#).
    /// </summary>
    public event EventHandler? ApiReady;
    /// <summary>
    /// Event args for notification that the viewport has changed.
    /// </summary>
    public event EventHandler<ViewportChangedNotification>? ViewportChanged;
    /// <summary>
    /// Event args for notification the when the "at start state" changes.
    /// </summary>
    public event EventHandler<AtStartChangedNotification>? AtStartChanged;
    /// <summary>
    /// Event args for countdown state changes.
    /// </summary>
    public event EventHandler<CountdownStateNotification>? CountDownStateReceived;
    /// <summary>
    /// Event args for countdown overlay state changes.
    /// </summary>
    public event EventHandler<OverlayStateNotification>? OverlayStateChanged;
    /// <summary>
    /// Event args for paywall subscribe button click.
    /// </summary>
    public event EventHandler? PaywallSubscribeClicked;
    /// <summary>
    /// Event args for paywall sign-in button click.
    /// </summary>
    public event EventHandler? PaywallSignInClicked;
    /// <summary>
    /// Event args for paywall retry button click.
    /// </summary>
    public event EventHandler? PaywallRetryClicked;
    /// <summary>
    /// Event args for paywall switch to notch placement button click.
    /// </summary>
    public event EventHandler? PaywallSwitchToNotchClicked;
    /// <summary>
    /// Event args for chat platforms chip add-account click and edit-link invalidated handshake.
    /// </summary>
    public event EventHandler? ChatAddAccountClicked;
    public event EventHandler<JsonElement>? MirrorSyncReceived;
    public event EventHandler<JsonElement>? MirrorActionReceived;

    /// <summary>
    /// Source-generated JSON context. Every type deserialized here needs type info registered in
    /// PrompterRenderingJsonContext.
    /// </summary>
    private static PrompterRenderingJsonContext Json => PrompterRenderingJsonContext.Default;
    /// <summary>
    /// The literal script result treated as "no value" by the GetValue overloads that check it.
    /// </summary>
    private const string NullReturnValue = "null";
    /// <summary>
    /// HRESULT matched by the filtered catch in ExecuteScriptAsync. Failures with this code are
    /// swallowed without logging, while other COM failures are logged.
    /// </summary>
    private const int RpcWrongThreadHResult = unchecked((int)0x8001010E);

    private readonly IPrompterHost _prompterWindowController;
    private readonly ILogger<PrompterContentController> _logger;
    /// <summary>
    /// A new id per controller instance, used only as the log prefix so lines from different
    /// renderers can be told apart.
    /// </summary>
    private readonly string _instanceId = Guid.NewGuid().ToString();

    /// <summary>
    /// Initializes a new instance of the <see cref="PrompterContentController"/> class.
    /// </summary>
    /// <param name="prompterWindowController">Hosting Window.</param>
    /// <param name="logger">The logger to use.</param>
    public PrompterContentController(IPrompterHost prompterWindowController,
                                     ILogger<PrompterContentController> logger)
    {
        _prompterWindowController = prompterWindowController;
        _logger = logger;
        // Subscribed for the lifetime of this object. Dispose removes the handler; otherwise the
        // host keeps this controller reachable and keeps raising events into it.
        prompterWindowController.WebViewMessageReceived += OnWebViewMessageReceived;
    }

    private void OnWebViewMessageReceived(object? sender, JsonElement message)
    {
        // The envelope is read only for its Notification discriminator. The same element is then
        // deserialized again into the concrete type, and a null result drops the message silently.
        // Notification values not listed below fall through the switch and are ignored.
        if (JsonSerializer.Deserialize<PrompterNotificationEnvelope>(message, Json.PrompterNotificationEnvelope) is not { } envelope)
            return;

        switch (envelope.Notification)
        {
            case PrompterNotification.ViewportChanged:
                if (JsonSerializer.Deserialize<ViewportChangedNotification>(message, Json.ViewportChangedNotification) is { } viewportChanged)
                    ViewportChanged?.Invoke(this, viewportChanged);
                break;

            case PrompterNotification.WordChanged:
                if (JsonSerializer.Deserialize<WordChangedNotification>(message, Json.WordChangedNotification) is { } wordChanged)
                    WordChanged?.Invoke(this, wordChanged);
                break;

            case PrompterNotification.VisibleTextChanged:
                if (JsonSerializer.Deserialize<VisibleTextChangedNotification>(message, Json.VisibleTextChangedNotification) is { } visibleTextChanged)
                    VisibleTextChanged?.Invoke(this, visibleTextChanged);
                break;

            case PrompterNotification.StateChanged:
                if (JsonSerializer.Deserialize<StateChangedNotification>(message, Json.StateChangedNotification) is { } stateChanged)
                    StateChanged?.Invoke(this, stateChanged);
                break;

            case PrompterNotification.ScriptReady:
                if (JsonSerializer.Deserialize<ScriptReadyNotification>(message, Json.ScriptReadyNotification) is { } scriptReady)
                    ScriptReady?.Invoke(this, scriptReady);
                break;

            case PrompterNotification.Log:
                if (JsonSerializer.Deserialize<LogNotification>(message, Json.LogNotification) is { } logMessage)
                    OnLogMessageReceived(logMessage);
                break;

            // ApiReady carries no payload, so there is no second deserialization.
            case PrompterNotification.ApiReady:
                ApiReady?.Invoke(this, EventArgs.Empty);
                break;

            // Mirror messages are forwarded as the raw JsonElement, so subscribers parse the
            // payload shape themselves.
            case PrompterNotification.MirrorSync:
                MirrorSyncReceived?.Invoke(this, message);
                break;
            case PrompterNotification.MirrorAction:
                MirrorActionReceived?.Invoke(this, message);
                break;
            // Deliberately does nothing.
            case PrompterNotification.MirrorRendererReady:
                // No elected controller on the native side to handle a hydrate request from a
                // non-election iframe; the messenger's "got SYNC" flag prevents re-pinging.
                break;

            case PrompterNotification.AtStartChanged:
                if (JsonSerializer.Deserialize<AtStartChangedNotification>(message, Json.AtStartChangedNotification) is { } atStartChanged)
                    AtStartChanged?.Invoke(this, atStartChanged);
                break;

            case PrompterNotification.CountdownState:
                if (JsonSerializer.Deserialize<CountdownStateNotification>(message, Json.CountdownStateNotification) is { } countdownState)
                    CountDownStateReceived?.Invoke(this, countdownState);
                break;

            case PrompterNotification.OverlayState:
                if (JsonSerializer.Deserialize<OverlayStateNotification>(message, Json.OverlayStateNotification) is { } overlayState)
                    OverlayStateChanged?.Invoke(this, overlayState);
                break;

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

            case PrompterNotification.ChatAddAccountClicked:
                ChatAddAccountClicked?.Invoke(this, EventArgs.Empty);
                break;
        }
    }

    /// <summary>
    /// Logs a log message from the content render.
    /// </summary>
    private void OnLogMessageReceived(LogNotification message)
    {
        // Levels not listed here are dropped without logging.
        switch (message.Level)
        {
            case PrompterLogLevel.Trace:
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

    /// <summary>
    /// Source-generated logging methods, which is why the class is partial. All six share one
    /// template: instance id, page tag, then the message.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Debug, Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogDebugContentRenderer(string id, string tag, string message);

    [LoggerMessage(Level = LogLevel.Trace, Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogTraceContentRenderer(string id, string tag, string message);

    [LoggerMessage(Level = LogLevel.Information, Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogInformationContentRenderer(string id, string tag, string message);

    [LoggerMessage(Level = LogLevel.Warning, Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogWarningContentRenderer(string id, string tag, string message);

    [LoggerMessage(Level = LogLevel.Error, Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogErrorContentRenderer(string id, string tag, string message);

    [LoggerMessage(Level = LogLevel.Critical, Message = "[{Id}] [{Tag}] {Message}")]
    private partial void LogCriticalContentRenderer(string id, string tag, string message);

    /// <summary>
    /// Sets a value in the Prompter rendering context.
    /// </summary>
    public Task SetValue(PrompterScriptCommand command) => ExecuteScriptAsync(command.ToSetCommandString());
    /// <summary>
    /// Sets a value in the Prompter rendering context.
    /// </summary>
    public Task SetValue<T>(PrompterScriptCommand command, T value) => ExecuteScriptAsync(string.Format(command.ToSetCommandString(), PrompterRenderingJson.Serialize(value)));
    /// <summary>
    /// Sets a value in the Prompter rendering context.
    /// </summary>
    public Task SetValue<T, J>(PrompterScriptCommand command, T value1, J value2) => ExecuteScriptAsync(string.Format(command.ToSetCommandString(), PrompterRenderingJson.Serialize(value1), PrompterRenderingJson.Serialize(value2)));

    /// <summary>
    /// Gets a value from the Prompter rendering context.
    /// </summary>
    public async Task<Optional<T>> GetValue<T>(PrompterScriptCommand command)
    {
        var result = await ExecuteScriptAsync(command.ToGetCommandString());
        // An empty result is what ExecuteScriptAsync returns on teardown or COM failure. The
        // "null" text is checked case-insensitively, so a null script result yields an empty
        // Optional without a deserialization attempt.
        if (string.IsNullOrEmpty(result) || result.Equals(NullReturnValue, StringComparison.OrdinalIgnoreCase))
            return new Optional<T>();

        try
        {
            var value = PrompterRenderingJson.Deserialize<T>(result);
            // Valid JSON that deserializes to null also yields an empty Optional, so HasValue
            // never wraps a null.
            return value is not null ? new Optional<T>(value) : new Optional<T>();
        }
        catch (Exception ex)
        {
            // This is expected for some generic paths (properties/settings) which the browser returns as strings instead of an json objects, but isn't necessary an error.
            _logger.LogWarning(ex, "Failed to convert value from script for command {Command} ({Length} chars)", command, result.Length);
            return new Optional<T>();
        }
    }

    /// <summary>
    /// Gets a string array from the Prompter rendering context.
    /// </summary>
    public async Task<string[]> GetStringArray(PrompterScriptCommand command)
    {
        var result = await ExecuteScriptAsync(command.ToGetCommandString());
        // An empty result (failed or torn-down script) yields an empty array rather than a parse
        // error.
        if (string.IsNullOrEmpty(result))
            return [];

        try
        {
            // A JSON null deserializes to null and is mapped to an empty array, so callers never
            // receive null.
            return JsonSerializer.Deserialize(result, Json.StringArray) ?? [];
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to deserialize string array for command {Command} ({Length} chars)", command, result.Length);
            return [];
        }
    }

    /// <summary>
    /// Gets the numeric range for the specified Prompter scripts command.
    /// </summary>
    public async Task<Optional<PrompterNumericRange>> GetRange(PrompterScriptCommand command)
    {
        // Ranges use a separate get-range command string, and the result is parsed as
        // double-encoded JSON rather than by PrompterRenderingJson.
        var result = await ExecuteScriptAsync(command.ToGetRangeCommandString());
        return ConvertToNumericalRange(result);
    }

    /// <summary>
    /// Gets the numeric range for the specified Prompter chat command.
    /// </summary>
    public async Task<Optional<PrompterNumericRange>> GetRange(PrompterChatCommand command)
    {
        var result = await ExecuteScriptAsync(command.ToGetRangeCommandString());
        return ConvertToNumericalRange(result);
    }

    /// <summary>
    /// Converts an JSON resulting string into a PrompterNumericRange object.
    /// </summary>
    private static Optional<PrompterNumericRange> ConvertToNumericalRange(string result)
    {
        // An empty result means the script failed or the WebView was torn down.
        if (string.IsNullOrEmpty(result))
            return new Optional<PrompterNumericRange>();

        try
        {
            // The range comes back double-encoded: a JSON string whose content is itself JSON. For
            // example, "\"{...}\"" is first unwrapped to {...} and then parsed as a
            // PrompterNumericRange.
            var jsonString = JsonSerializer.Deserialize<string>(result, Json.String);
            if (string.IsNullOrWhiteSpace(jsonString))
                return new Optional<PrompterNumericRange>();

            // A range that deserializes to null also gives an empty Optional.
            var range = JsonSerializer.Deserialize<PrompterNumericRange>(jsonString, Json.PrompterNumericRange);
            return range is not null ? new Optional<PrompterNumericRange>(range) : new Optional<PrompterNumericRange>();
        }
        catch
        {
            // Any parse failure, including a first layer that isn't a JSON string, gives an empty
            // Optional. Unlike the GetValue paths, nothing is logged here.
            return new Optional<PrompterNumericRange>();
        }
    }

    /// <summary>
    /// Sets a value in the Prompter listview rendering context.
    /// </summary>
    public Task SetValue<T>(PrompterChatCommand command, T value) => ExecuteScriptAsync(string.Format(command.ToSetCommandString(), PrompterRenderingJson.Serialize(value)));
    /// <summary>
    /// Sets a value in the Prompter chatview rendering context.
    /// </summary>
    public Task SetValue<T, J>(PrompterChatCommand command, T value1, J value2) => ExecuteScriptAsync(string.Format(command.ToSetCommandString(), PrompterRenderingJson.Serialize(value1), PrompterRenderingJson.Serialize(value2)));
    /// <summary>
    /// Sets a value in the Prompter chatview rendering context.
    /// </summary>
    public Task SetValue<T, J, K>(PrompterChatCommand command, T value1, J value2, K value3) => ExecuteScriptAsync(string.Format(command.ToSetCommandString(), PrompterRenderingJson.Serialize(value1), PrompterRenderingJson.Serialize(value2), PrompterRenderingJson.Serialize(value3)));
    /// <summary>
    /// Sets a value in the Prompter chatview rendering context.
    /// </summary>
    public Task SetValue<T, J, K, L>(PrompterChatCommand command, T value1, J value2, K value3, L value4) =>
        ExecuteScriptAsync(string.Format(command.ToSetCommandString(),
                                         PrompterRenderingJson.Serialize(value1),
                                         PrompterRenderingJson.Serialize(value2),
                                         PrompterRenderingJson.Serialize(value3),
                                         PrompterRenderingJson.Serialize(value4)));

    /// <summary>
    /// Gets a value from the Prompter rendering context.
    /// </summary>
    public async Task<Optional<T>> GetValue<T>(PrompterChatCommand command)
    {
        string result = await ExecuteScriptAsync(command.ToGetCommandString());
        // Only a null result is screened here. Empty and "null" texts still go on to
        // PrompterRenderingJson.Deserialize, unlike the PrompterScriptCommand and PrompterCommand
        // overloads.
        if (result is null)
            return new Optional<T>();

        try
        {
            var value = PrompterRenderingJson.Deserialize<T>(result);
            return value is not null ? new Optional<T>(value) : new Optional<T>();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to convert value from chat command {Command} ({Length} chars)", command, result.Length);
            return new Optional<T>();
        }
    }

    /// <summary>
    /// Sets the current content mode.
    /// </summary>
    public void SetContentMode(PrompterMode mode)
    {
        // Serialized through the PrompterMode type info rather than PrompterRenderingJson.
        var value = JsonSerializer.Serialize(mode, Json.PrompterMode);
        // The task is discarded, so callers cannot await the mode change. ExecuteScriptAsync
        // already converts teardown and COM failures into an empty result.
        _ = ExecuteScriptAsync(string.Format(PrompterCommand.Mode.ToSetCommandString(), value));
    }

    /// <summary>
    /// Sets a value in the Prompter rendering context.
    /// </summary>
    public Task SetValue<T>(PrompterCommand command, T value) => ExecuteScriptAsync(string.Format(command.ToSetCommandString(), PrompterRenderingJson.Serialize(value)));

    /// <summary>
    /// Gets a value from the Prompter rendering context.
    /// </summary>
    public async Task<Optional<T>> GetValue<T>(PrompterCommand command)
    {
        // Same screening as the PrompterScriptCommand overload: empty and "null" results both mean
        // absent.
        var result = await ExecuteScriptAsync(command.ToGetCommandString());
        if (string.IsNullOrEmpty(result) || result.Equals(NullReturnValue, StringComparison.OrdinalIgnoreCase))
            return new Optional<T>();

        try
        {
            var value = PrompterRenderingJson.Deserialize<T>(result);
            return value is not null ? new Optional<T>(value) : new Optional<T>();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to convert value from script for command {Command} ({Length} chars)", command, result.Length);
            return new Optional<T>();
        }
    }

    /// <summary>
    /// Tells the renderer what kind of overlay (if any) should be drawn in place of script content.
    /// </summary>
    public PrompterPaywallState PaywallState { get; private set; }

    /// <summary>
    /// Renderer treats the overlay as opaque while up — script content sends no marks.
    /// </summary>
    public bool IsPaywallUp => PaywallState != PrompterPaywallState.Hidden;

    /// <summary>
    /// Localized copy the renderer reads to draw paywall overlays. Last value is remembered for replay on renderer reload.
    /// </summary>
    public PrompterSharedStrings? SharedStrings { get; private set; }

    /// <summary>
    /// Switches what overlay the renderer draws over the prompter content.
    /// </summary>
    public async Task SetPaywallStateAsync(PrompterPaywallState state)
    {
        // The state is stored before the push. Because ExecuteScriptAsync doesn't throw on
        // teardown or COM failure, PaywallState and IsPaywallUp reflect the requested state even
        // if the renderer never received it, and that value is what gets replayed after a reload.
        PaywallState = state;
        await SetValue(PrompterCommand.PaywallState, state);
    }

    /// <summary>
    /// Pushes paywall copy to the renderer. Last value is remembered for replay on renderer reload.
    /// </summary>
    public async Task SetSharedStringsAsync(PrompterSharedStrings strings)
    {
        // Stored before pushing for the same reason: the remembered copy is kept even when the
        // push fails, so it can be replayed on renderer reload.
        SharedStrings = strings;
        await SetValue(PrompterCommand.Strings, strings);
    }

    /// <summary>
    /// Executes the provided JavaScript code.
    /// </summary>
    public async Task<string> ExecuteScriptAsync(string script)
    {
        try
        {
            // Every failure path below returns string.Empty instead of throwing. Each getter
            // therefore treats an empty result as "no value", and setters never observe the
            // failure.
            return await _prompterWindowController.ExecuteScriptAsync(script);
        }
        catch (InvalidOperationException)
        {
            // WebView2 torn down between the `is null` checks in Prompter.*Async wrappers and here
            // Teardowns are expected (startup races, resize unbind);
            return string.Empty;
        }
        catch (System.Runtime.InteropServices.COMException ex) when (ex.HResult == RpcWrongThreadHResult)
        {
            // Wrong-thread failures end here with no log entry. The filtered clause must stay
            // above the unfiltered COMException clause, or the compiler rejects it as unreachable.
            return string.Empty;
        }
        catch (System.Runtime.InteropServices.COMException ex)
        {
            // Chromium refused the script.
            _logger.LogWarning(ex, "Prompter renderer rejected a script (0x{HResult:X8})", ex.HResult);
            return string.Empty;
        }
    }

    /// <summary>
    /// Cleans up.
    /// </summary>
    public void Dispose() => _prompterWindowController.WebViewMessageReceived -= OnWebViewMessageReceived;
}
