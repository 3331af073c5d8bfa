using Obvoto.BaseClasses.Core.Shortcuts;

namespace Obvoto.BaseClasses.WinUI.Shortcuts;

/// <summary>An action that shortcuts can trigger: its id, what it does, and the binding it has by default.</summary>
public sealed record ActionDefinition(string Id, Func<Task> Handler, ShortcutBinding? DefaultBinding = null);
