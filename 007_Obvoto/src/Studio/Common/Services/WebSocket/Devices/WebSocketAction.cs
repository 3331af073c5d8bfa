using System.Text.Json.Nodes;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// A WebSocket-invokable device action. Plugins can register additional actions alongside
/// the standard ones (playPause, jumpByLines, etc.) to expose feature-specific behavior.
/// </summary>
public sealed class WebSocketAction
{
    #region Members

    /// <summary>
    /// Both constructors reduce to this one delegate shape, so ExecuteAsync has a single path
    /// whether or not the action returns data.
    /// </summary>
    private readonly Func<JsonObject?, Task<JsonNode?>> _execute;

    #endregion

    #region Constructors

    /// <summary>
    /// Create an action that performs an async operation but does not return data.
    /// </summary>
    public WebSocketAction(string actionId, string name, Func<JsonObject?, Task> execute, string paramsInfo = null!)
    {
        ActionId = actionId;
        Name = name;
        // Adapts a Task-only delegate to the shared shape; such actions always return null to the
        // caller.
        _execute = async parameters => { await execute(parameters); return null; };
        // paramsInfo defaults to null despite the non-nullable type; GetDescriptor passes it on
        // unchanged.
        ParamsInfo = paramsInfo;
    }

    /// <summary>
    /// Create an action that returns data to the caller.
    /// </summary>
    public WebSocketAction(string actionId, string name, Func<JsonObject?, Task<JsonNode?>> execute, string paramsInfo = null!)
    {
        ActionId = actionId;
        Name = name;
        _execute = execute;
        ParamsInfo = paramsInfo;
    }

    #endregion

    #region Properties

    public string ActionId { get; }

    public string Name { get; }

    public string ParamsInfo { get; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Asynchronously execute the action. Returns data if the action produces data, or null otherwise.
    /// </summary>
    public Task<JsonNode?> ExecuteAsync(JsonObject? parameters)
        => _execute(parameters);

    /// <summary>
    /// Produce a public descriptor for external consumers (MCP list_websocket_actions).
    /// </summary>
    public WebSocketActionDescriptor GetDescriptor()
        => new()
        {
            ActionId = ActionId,
            Name = Name,
            ParamsInfo = ParamsInfo
        };

    #endregion
}
