/*
 * Abstracts a web view host that runs scripts asynchronously and hands incoming messages over as
 * JSON.
 */
using System.Text.Json;

namespace Obvoto.Prompter.Controller;

public interface IPrompterHost
{
    public event EventHandler<JsonElement>? WebViewMessageReceived;

    public bool IsReady { get; }

    public Task<string> ExecuteScriptAsync(string javascript);
}
