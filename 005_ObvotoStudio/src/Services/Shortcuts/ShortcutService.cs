using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.WinUI.Shortcuts;

namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// Ties the shortcut bindings to the system-wide hotkeys: the bindings of registered actions are
/// registered with the hotkey listener, and a pressed hotkey runs its action through the
/// dispatcher.
/// </summary>
internal sealed class ShortcutService : IShortcutService, IDisposable
{
    private readonly IGlobalHotkeyListener _hotkeyListener;
    private readonly IActionDispatcher _actionDispatcher;
    private readonly ILogger<ShortcutService> _log;
    private readonly Dictionary<string, ActionDefinition> _actions = new(StringComparer.Ordinal);
    private bool _isInitialized;

    public ShortcutService(IShortcutManager manager, IGlobalHotkeyListener hotkeyListener, IActionDispatcher actionDispatcher, ILogger<ShortcutService> log)
    {
        Manager = manager;
        _hotkeyListener = hotkeyListener;
        _actionDispatcher = actionDispatcher;
        _log = log;
    }

    public IShortcutManager Manager { get; }

    public IReadOnlyCollection<string> FailedActionIds { get; private set; } = [];

    public void Initialize(nint hwnd)
    {
        if (_isInitialized)
        {
            return;
        }

        _isInitialized = true;
        _hotkeyListener.Initialize(hwnd);
        _hotkeyListener.HotkeyPressed += OnHotkeyPressed;
        RefreshHotkeys();
    }

    public void RegisterAction(ActionDefinition definition)
    {
        _actions[definition.Id] = definition;
        _actionDispatcher.Register(definition.Id, definition.Handler);
    }

    public IReadOnlyList<ActionDefinition> GetActions() => _actions.Values.ToList();

    public void ProcessHotkeyMessage(int hotkeyId) => _hotkeyListener.ProcessHotkeyMessage(hotkeyId);

    public void UnregisterAllHotkeys() => _hotkeyListener.UnregisterAllHotkeys();

    /// <summary>
    /// Registers the enabled bindings whose action can run now, and remembers which of them the
    /// system refused (another app holds the keys).
    /// </summary>
    public IReadOnlyCollection<string> RefreshHotkeys()
    {
        _hotkeyListener.UnregisterAllHotkeys();
        var bindings = Manager.Bindings.Values
            .Where(binding => binding.Enabled && _actionDispatcher.IsRegistered(binding.ActionId))
            .ToList();
        FailedActionIds = _hotkeyListener.RegisterHotkeys(bindings);
        if (FailedActionIds.Count > 0)
        {
            _log.LogWarning("{Count} shortcuts could not be registered: {ActionIds}", FailedActionIds.Count, string.Join(", ", FailedActionIds));
        }

        return FailedActionIds;
    }

    public void Dispose()
    {
        _hotkeyListener.HotkeyPressed -= OnHotkeyPressed;
        _hotkeyListener.UnregisterAllHotkeys();
    }

    private void OnHotkeyPressed(object? sender, string actionId) => _ = _actionDispatcher.DispatchAsync(actionId);
}
