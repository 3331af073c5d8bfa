/*
 * Connects a WebView2-hosted editor to native code in both directions. Outgoing commands are
 * formatted into script text and run on the host, and their JSON results are deserialized into
 * Optional values. Incoming web messages are read as a typed envelope and raised as the event that
 * matches their notification type. Assigning DocumentHost moves the WebMessageReceived
 * subscription from the old host to the new one, and Dispose removes it. Result parsing and
 * message parsing share one set of serializer options tied to a source-generated context.
 */
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Prompter.Controller.SerializerContext;
using Obvoto.Prompter.Editor;

using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;

using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obvoto.Prompter.Controller;

internal sealed class PrompterDocumentController : IDisposable {
    private readonly ILogger _logger;
    /// <summary>
    /// Set once by Dispose. After that, assigning a new host still stores it but no longer
    /// subscribes to its messages.
    /// </summary>
    private bool _disposed;
    /// <summary>
    /// Type information comes only from the source-generated context, so every result or
    /// notification type read through these options must be registered there.
    /// </summary>
    private readonly JsonSerializerOptions _sourceGenOptions;
    private CoreWebView2? _documentHost;

    public PrompterDocumentController(ILogger logger) {
        _logger = logger;

        _sourceGenOptions = new JsonSerializerOptions {
            TypeInfoResolver = PrompterEditorNotificationDeserializerContext.Default
        };
    }

    public event EventHandler? Ready;
    public event EventHandler<SelectionChangedNotification>? SelectionChanged;
    public event EventHandler<ContentPatchNotification>? ContentPatched;
    public event EventHandler<ContentAutosavedNotification>? Autosaved;
    public event EventHandler<ContentSavedNotification>? Saved;
    public event EventHandler<LogNotification>? Log;
    public event EventHandler<ScrollChangedNotification>? ScrollChanged;
    public event EventHandler<ZoomChangedNotification>? ZoomChanged;
    public event EventHandler<PresentNotification>? PresentReceived;
    public event EventHandler<ShortcutNotification>? ShortcutReceived;

    /// <summary>
    /// The handler is detached from the old host before the field changes and attached to the new
    /// one afterwards. Assigning the same host again therefore leaves exactly one subscription, not
    /// two.
    /// </summary>
    public CoreWebView2? DocumentHost {
        get => _documentHost; set {
            OnDocumentHostChanging(_documentHost);
            _documentHost = value;
            OnDocumentHostChanged(_documentHost);
        }
    }

    /// <summary>
    /// The command's set-format string takes the JSON of both values as {0} and {1}. For example,
    /// "a" is inserted as "a" with quotes and 3 as 3. The script's JSON result is then read as K.
    /// The arguments use default serializer options, not the source-generated ones.
    /// </summary>
    public async Task<Optional<K>> SetValue<T, J, K>(EditorContentCommand command, T value1, J value2) {
        string result = await ExecuteScriptAsync(command, string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value1), JsonSerializer.Serialize(value2)));
        return ToOptional<K>(command, result);
    }

    /// <summary>
    /// The script result is discarded, so a missing host or a failing script shows up only in the
    /// log.
    /// </summary>
    public async Task SetValue<T>(EditorContentCommand command, T value) {
        await ExecuteScriptAsync(command, string.Format(command.ToSetCommandString(), JsonSerializer.Serialize(value)));
    }

    public async Task<Optional<T>> GetValue<T>(EditorContentCommand command) {
        string result = await ExecuteScriptAsync(command, command.ToGetCommandString());
        return ToOptional<T>(command, result);
    }

    /// <summary>
    /// A null result (no host, or the script threw), a JSON null, and unparsable JSON all give an
    /// empty Optional. Callers cannot tell these cases apart. A JSON null aimed at a non-nullable
    /// value type fails to deserialize and also ends up empty through the catch.
    /// </summary>
    internal Optional<TValue> ToOptional<TValue>(EditorContentCommand command, string result) {
        if (result == null) {
            return new Optional<TValue>();
        }

        try {
            TValue? t = JsonSerializer.Deserialize<TValue>(result, _sourceGenOptions);
            return t == null
                ? new Optional<TValue>()
                : new Optional<TValue>(t);
        }
        catch (System.Exception ex) {
            _logger.LogWarning(ex, "Failed to convert value from script for command {Command} (result length {Length})", command, result.Length);
            return new Optional<TValue>();
        }
    }

    /// <summary>
    /// Runs even after disposal, so an outgoing host is always unsubscribed.
    /// </summary>
    private void OnDocumentHostChanging(CoreWebView2? oldValue) {
        if (oldValue == null) {
            return;
        }

        oldValue.WebMessageReceived -= OnWebMessageReceived;
        _logger.LogInformation("Detached WebMessageReceived handler from previous DocumentHost.");
    }

    /// <summary>
    /// The disposed check comes first, so a disposed controller never subscribes to a host.
    /// </summary>
    private void OnDocumentHostChanged(CoreWebView2? newValue) {
        if (_disposed) {
            return;
        }

        if (newValue == null) {
            return;
        }

        newValue.WebMessageReceived += OnWebMessageReceived;
        _logger.LogInformation("Attached WebMessageReceived handler to new DocumentHost.");
    }

    /// <summary>
    /// Safe to call more than once. It unsubscribes from the current host but leaves DocumentHost
    /// assigned.
    /// </summary>
    public void Dispose() {
        if (_disposed) {
            return;
        }

        _disposed = true;
        CoreWebView2? host = DocumentHost;
        if (host == null) {
            return;
        }

        host.WebMessageReceived -= OnWebMessageReceived;
    }

    /// <summary>
    /// WebMessageAsJson gives the posted message as JSON text. That text is what ParseMessage
    /// deserializes.
    /// </summary>
    private void OnWebMessageReceived(CoreWebView2 sender, CoreWebView2WebMessageReceivedEventArgs args) {
        string messageJson = args.WebMessageAsJson;
        TryParseMessage(messageJson);
    }

    /// <summary>
    /// Only JsonException is caught and logged. Other exceptions, including those thrown by event
    /// subscribers, are not handled here.
    /// </summary>
    private void TryParseMessage(string message) {
        try {
            ParseMessage(message);
        }
        catch (JsonException ex) {
            _logger.LogError(ex, "Failed to parse message from WebView2 (length {Length})", message.Length);
        }
    }

    /// <summary>
    /// The message is deserialized twice. The first pass reads only the envelope's Type, and the
    /// second reads the same text as the concrete notification type for that Type.
    /// </summary>
    private void ParseMessage(string message) {
        NotificationEnvelope<EditorNotification>? envelope = JsonSerializer.Deserialize<NotificationEnvelope<EditorNotification>>(message, _sourceGenOptions);

        EditorNotification? notificationType = envelope?.Type;
        // A message with no type, or one that deserializes to null, is ignored without logging.
        if (notificationType == null) {
            return;
        }

        // Type values with no case here fall through the switch and raise nothing.
        switch (envelope!.Type) {
            case EditorNotification.Ready:
                // Ready carries no payload, so it is raised without a second deserialization.
                Ready?.Invoke(this, EventArgs.Empty);
                break;
            case EditorNotification.ContentPatch:
                ContentPatchNotification? patchNotification = JsonSerializer.Deserialize<ContentPatchNotification>(message, _sourceGenOptions);
                // Each payload event is raised only when its second deserialization gives a
                // non-null object.
                if (patchNotification != null) {
                    ContentPatched?.Invoke(this, patchNotification);
                }
                break;
            case EditorNotification.ContentSaved:
                ContentSavedNotification? savedNotification = JsonSerializer.Deserialize<ContentSavedNotification>(message, _sourceGenOptions);
                if (savedNotification != null) {
                    Saved?.Invoke(this, savedNotification);
                }
                break;
            case EditorNotification.ContentAutosaved:
                ContentAutosavedNotification? autosavedNotification = JsonSerializer.Deserialize<ContentAutosavedNotification>(message, _sourceGenOptions);
                if (autosavedNotification != null) {
                    Autosaved?.Invoke(this, autosavedNotification);
                }
                break;
            case EditorNotification.Log:
                LogNotification? logNotification = JsonSerializer.Deserialize<LogNotification>(message, _sourceGenOptions);
                if (logNotification != null) {
                    Log?.Invoke(this, logNotification);
                }
                break;
            case EditorNotification.ScrollChanged:
                ScrollChangedNotification? scrollNotification = JsonSerializer.Deserialize<ScrollChangedNotification>(message, _sourceGenOptions);
                if (scrollNotification != null) {
                    ScrollChanged?.Invoke(this, scrollNotification);
                }
                break;
            case EditorNotification.SelectionChanged:
                SelectionChangedNotification? selectionNotification = JsonSerializer.Deserialize<SelectionChangedNotification>(message, _sourceGenOptions);
                if (selectionNotification != null) {
                    SelectionChanged?.Invoke(this, selectionNotification);
                }
                break;
            case EditorNotification.ZoomChanged:
                ZoomChangedNotification? zoomNotification = JsonSerializer.Deserialize<ZoomChangedNotification>(message, _sourceGenOptions);
                if (zoomNotification != null) {
                    ZoomChanged?.Invoke(this, zoomNotification);
                }
                break;
            case EditorNotification.Present:
                PresentNotification? presentNotification = JsonSerializer.Deserialize<PresentNotification>(message, _sourceGenOptions);
                if (presentNotification != null) {
                    PresentReceived?.Invoke(this, presentNotification);
                }
                break;
            case EditorNotification.Shortcut:
                ShortcutNotification? shortcutNotification = JsonSerializer.Deserialize<ShortcutNotification>(message, _sourceGenOptions);
                if (shortcutNotification != null) {
                    ShortcutReceived?.Invoke(this, shortcutNotification);
                }
                break;
        }
    }

    /// <summary>
    /// Returns null both when there is no host and when the script throws. ToOptional turns either
    /// case into an empty Optional. The log records the script's length but not its text.
    /// </summary>
    private async Task<string> ExecuteScriptAsync(EditorContentCommand command, string script) {
        if (DocumentHost == null) {
            _logger.LogWarning("Attempted to execute script {Command} while DocumentHost is null (length {Length})", command, script.Length);
            return null!;
        }

        try {
            string result = await DocumentHost!.ExecuteScriptAsync(script);
            _logger.LogInformation("Executed script {Command} successfully (length {Length})", command, script.Length);
            return result;
        }
        catch (System.Exception ex) {
            _logger.LogError(ex, "Error executing script {Command} (length {Length})", command, script.Length);
        }

        return null!;
    }
}
