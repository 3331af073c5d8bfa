using System.Text.Json;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Prompter.Editor;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;

namespace Obvoto.Prompter.Controller;

/// <summary>
/// Handles communication with the WebView2 editor.
/// </summary>
internal sealed class PrompterDocumentController(ILogger logger) : IDisposable
{
    /// <summary>
    /// Source-generated metadata for the notification types, used by every Deserialize call in
    /// ParseMessage.
    /// </summary>
    private static PrompterEditorJsonContext Json => PrompterEditorJsonContext.Default;

    private readonly ILogger _logger = logger;

    private bool _disposed;
    private CoreWebView2? _documentHost;

    #region Events

    /// <summary>
    /// Raised when the editor has initialized and is ready to receive document content.
    /// </summary>
    public event EventHandler? Ready;

    /// <summary>
    /// Raised whenever the rich-text content changes (user edit or programmatic patch).
    /// </summary>
    public event EventHandler<ContentPatchNotification>? ContentPatched;

    public event EventHandler<ContentAutosavedNotification>? Autosaved;

    public event EventHandler<ContentSavedNotification>? Saved;

    public event EventHandler<SelectionChangedNotification>? SelectionChanged;

    public event EventHandler<ScrollChangedNotification>? ScrollChanged;

    public event EventHandler<ZoomChangedNotification>? ZoomChanged;

    public event EventHandler<PresentNotification>? PresentReceived;

    /// <summary>
    /// Raised when a global keyboard shortcut is pressed in the WebView.
    /// Forwarded from the web editor when focus is inside the WebView.
    /// </summary>
    public event EventHandler<ShortcutNotification>? ShortcutReceived;

    /// <summary>
    /// Raised when the editor emits a log notification.
    /// </summary>
    public event EventHandler<LogNotification>? Log;
    #endregion Events

    #region Public Methods

    /// <summary>
    /// The WebView2 host to use for script execution and message events.
    /// </summary>
    public CoreWebView2? DocumentHost
    {
        get => _documentHost;
        set
        {
            // The old host is detached before the field changes and the new one is attached after,
            // so only one host delivers messages. Assigning the same host again detaches and
            // reattaches it, which leaves a single subscription.
            OnDocumentHostChanging(_documentHost);
            _documentHost = value;
            OnDocumentHostChanged(_documentHost);
        }
    }

    /// <summary>
    /// Sends a command to the editor with two arguments.
    /// </summary>
    /// <typeparam name="T1">The type of the first argument.</typeparam>
    /// <typeparam name="T2">The type of the second argument.</typeparam>
    /// <typeparam name="T3">The expected return type.</typeparam>
    /// <param name="command">The type of command to send to the editor.</param>
    /// <param name="value1">The first value to pass as an argument.</param>
    /// <param name="value2">The second value to pass as an argument.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains an optional value if the command returned any values.</returns>
    public async Task<Optional<T3>> SetValue<T1, T2, T3>(EditorContentCommand command, T1 value1, T2 value2)
    {
        // The serialized JSON values fill the {0} and {1} slots of the command template. Any
        // literal brace in the template must be doubled, or string.Format throws FormatException.
        var script = string.Format(
                                   command.ToSetCommandString(),
                                   PrompterEditorJson.Serialize(value1),
                                   PrompterEditorJson.Serialize(value2));
        // A missing host or a failed script yields null, which becomes an empty Optional rather
        // than an exception.
        var result = await ExecuteScriptAsync(command, script);
        return ToOptional<T3>(command, result);
    }

    /// <summary>
    /// Sends a command to the editor with a single argument.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    /// <param name="command">The type of command to send to the editor.</param>
    /// <param name="value">The value to pass as an argument.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public async Task SetValue<T>(EditorContentCommand command, T value)
    {
        var script = string.Format(command.ToSetCommandString(), PrompterEditorJson.Serialize(value));
        // The script's result is discarded, so a failure is only logged.
        _ = await ExecuteScriptAsync(command, script);
    }

    /// <summary>
    /// Gets a value from the editor.
    /// </summary>
    /// <typeparam name="T">The type of the value to retrieve.</typeparam>
    /// <param name="command">The type of command to send to the editor.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public async Task<Optional<T>> GetValue<T>(EditorContentCommand command)
    {
        var result = await ExecuteScriptAsync(command, command.ToGetCommandString());
        return ToOptional<T>(command, result);
    }

    internal Optional<TValue> ToOptional<TValue>(EditorContentCommand command, string? result)
    {
        // Null means the script never ran or threw. A script that ran but returned undefined
        // arrives as the text "null" and is handled by the null check below instead.
        if (result == null)
        {
            return new();
        }

        try
        {
            // The result is JSON text produced by WebView2, so a string value arrives quoted and
            // must be deserialized rather than used as is.
            var value = PrompterEditorJson.Deserialize<TValue>(result);
            return value is null ? new() : new(value);
        }
        catch (Exception ex)
        {
            // Only the length is logged, so document content stays out of the logs.
            _logger.LogWarning(ex, "Failed to convert value from script for command {Command} (result length {Length})", command, result.Length);
            return new();
        }
    }

    private void OnDocumentHostChanging(CoreWebView2? oldValue)
    {
        if (oldValue is null)
        {
            return;
        }

        // Unsubscribe from previous host if any
        oldValue.WebMessageReceived -= OnWebMessageReceived;
        _logger.LogInformation(
                               "Detached WebMessageReceived handler from previous DocumentHost.");
    }

    private void OnDocumentHostChanged(CoreWebView2? newValue)
    {
        // Once disposed, a newly assigned host is stored but never subscribed, so no events fire
        // after Dispose.
        if (_disposed)
        {
            return;
        }

        if (newValue is null)
        {
            return;
        }

        // Subscribe to new host messages (editor -> host).
        newValue.WebMessageReceived += OnWebMessageReceived;
        _logger.LogInformation("Attached WebMessageReceived handler to new DocumentHost.");
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        // The flag is set before detaching so a later DocumentHost assignment cannot resubscribe.
        // The host reference itself is kept.
        _disposed = true;

        var oldHost = DocumentHost;

        if (oldHost is null)
        {
            return;
        }

        oldHost.WebMessageReceived -= OnWebMessageReceived;
    }
    #endregion Public Methods

    #region Private Methods

    private void OnWebMessageReceived(CoreWebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        // The payload arrives as JSON text. Something posted as a plain string arrives as a JSON
        // string literal, which cannot deserialize into the envelope and is logged as a parse
        // error.
        var message = args.WebMessageAsJson;
        TryParseMessage(message);
    }

    private void TryParseMessage(string message)
    {
        try
        {
            // Only JsonException is caught here, so an exception thrown by an event subscriber
            // escapes into the WebView2 event.
            ParseMessage(message);
        }
        catch (JsonException ex)
        {
            _logger.LogError(ex, "Failed to parse message from WebView2 (length {Length})", message.Length);
        }
    }

    private void ParseMessage(string message)
    {
        // Each message is read twice: first into the envelope to learn its kind, then in full into
        // the matching typed notification. A kind with no case below is dropped without logging.
        var notification = JsonSerializer.Deserialize(message, Json.EditorNotificationEnvelope);

        if (notification is null)
        {
            return;
        }

        switch (notification.Notification)
        {
            case EditorNotification.Ready:
                // Ready carries no payload, so the envelope alone is enough and no second parse
                // happens.
                Ready?.Invoke(this, EventArgs.Empty);
                break;
            case EditorNotification.ContentPatch:
                {
                    var args = JsonSerializer.Deserialize(message, Json.ContentPatchNotification);
                    if (args is not null)
                    {
                        ContentPatched?.Invoke(this, args);
                    }

                    break;
                }
            case EditorNotification.ContentSaved:
                {
                    var args = JsonSerializer.Deserialize(message, Json.ContentSavedNotification);
                    if (args is not null)
                    {
                        Saved?.Invoke(this, args);
                    }

                    break;
                }
            case EditorNotification.ContentAutosaved:
                {
                    var args = JsonSerializer.Deserialize(message, Json.ContentAutosavedNotification);
                    if (args is not null)
                    {
                        Autosaved?.Invoke(this, args);
                    }

                    break;
                }
            case EditorNotification.Log:
                {
                    var args = JsonSerializer.Deserialize(message, Json.LogNotification);
                    if (args is not null)
                    {
                        Log?.Invoke(this, args);
                    }

                    break;
                }
            case EditorNotification.ScrollChanged:
                {
                    var args = JsonSerializer.Deserialize(message, Json.ScrollChangedNotification);
                    if (args is not null)
                    {
                        ScrollChanged?.Invoke(this, args);
                    }

                    break;
                }
            case EditorNotification.SelectionChanged:
                {
                    var args = JsonSerializer.Deserialize(message, Json.SelectionChangedNotification);
                    if (args is not null)
                    {
                        SelectionChanged?.Invoke(this, args);
                    }

                    break;
                }
            case EditorNotification.ZoomChanged:
                {
                    var args = JsonSerializer.Deserialize(message, Json.ZoomChangedNotification);
                    if (args is not null)
                    {
                        ZoomChanged?.Invoke(this, args);
                    }

                    break;
                }
            case EditorNotification.Present:
                {
                    var args = JsonSerializer.Deserialize(message, Json.PresentNotification);
                    if (args is not null)
                    {
                        PresentReceived?.Invoke(this, args);
                    }

                    break;
                }
            case EditorNotification.Shortcut:
                {
                    var args = JsonSerializer.Deserialize(message, Json.ShortcutNotification);
                    if (args is not null)
                    {
                        ShortcutReceived?.Invoke(this, args);
                    }

                    break;
                }
        }
    }

    /// <summary>
    /// Returns the raw JSON result, or null when no host is attached or the script throws. Errors
    /// are logged and never rethrown.
    /// </summary>
    private async Task<string?> ExecuteScriptAsync(EditorContentCommand command, string script)
    {
        if (DocumentHost is null)
        {
            _logger.LogWarning("Attempted to execute script {Command} while DocumentHost is null (length {Length})", command, script.Length);
            return null;
        }

        try
        {
            var result = await DocumentHost.ExecuteScriptAsync(script);
            _logger.LogInformation("Executed script {Command} successfully (length {Length})", command, script.Length);
            return result;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error executing script {Command} (length {Length})", command, script.Length);
        }

        return null;
    }
    #endregion Private Methods
}
