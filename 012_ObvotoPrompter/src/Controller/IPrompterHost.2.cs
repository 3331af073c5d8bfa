/*
 * Abstracts a web view host that raises JSON messages, runs scripts, and a factory creating window
 * controllers.
 */
using System.Text.Json;

namespace Obvoto.Prompter.Controller;

public interface IPrompterHost
{
    event EventHandler<JsonElement>? WebViewMessageReceived;

    bool IsReady { get; }

    Task<string> ExecuteScriptAsync(string javascript);
}

internal interface IPrompterWindowFactory
{
    PrompterWindowController Create();
}
