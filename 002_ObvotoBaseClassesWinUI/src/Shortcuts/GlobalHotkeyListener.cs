using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Shortcuts;

namespace Obvoto.BaseClasses.WinUI.Shortcuts;

/// <summary>
/// System-wide hotkeys through Win32 RegisterHotKey, against the window given to <see cref="Initialize"/>; that
/// window hands its WM_HOTKEY messages to <see cref="ProcessHotkeyMessage"/>.
/// </summary>
public sealed class GlobalHotkeyListener(ILogger<GlobalHotkeyListener> log) : IGlobalHotkeyListener
{
    private const uint MOD_ALT = 0x0001;
    private const uint MOD_CONTROL = 0x0002;
    private const uint MOD_SHIFT = 0x0004;
    private const uint MOD_NOREPEAT = 0x4000;

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool RegisterHotKey(nint hWnd, int id, uint fsModifiers, uint vk);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool UnregisterHotKey(nint hWnd, int id);

    private readonly Dictionary<int, ShortcutBinding> _registered = [];
    private nint _hwnd;
    private int _nextId = 1;

    public event EventHandler<string>? HotkeyPressed;

    public void Initialize(nint hwnd) => _hwnd = hwnd;

    public IReadOnlyCollection<string> RegisterHotkeys(IEnumerable<ShortcutBinding> bindings)
    {
        var wanted = bindings.ToList();
        foreach (var (id, binding) in _registered.ToList())
        {
            if (!wanted.Any(w => w.ActionId == binding.ActionId && w.HasSameKeys(binding)))
            {
                UnregisterHotKey(_hwnd, id);
                _registered.Remove(id);
            }
        }

        var failed = new List<string>();
        foreach (var binding in wanted)
        {
            if (_registered.Values.Any(r => r.ActionId == binding.ActionId && r.HasSameKeys(binding)))
            {
                continue;
            }
            var id = _nextId++;
            if (RegisterHotKey(_hwnd, id, GetModifiers(binding), (uint)binding.Key))
            {
                _registered[id] = binding;
            }
            else
            {
                log.LogWarning("Hotkey {Key} for {ActionId} could not be registered (error {Error})", binding.Key, binding.ActionId, Marshal.GetLastWin32Error());
                failed.Add(binding.ActionId);
            }
        }
        return failed;
    }

    public void UnregisterAllHotkeys()
    {
        foreach (var id in _registered.Keys)
        {
            UnregisterHotKey(_hwnd, id);
        }
        _registered.Clear();
    }

    public void ProcessHotkeyMessage(int hotkeyId)
    {
        if (_registered.TryGetValue(hotkeyId, out var binding))
        {
            HotkeyPressed?.Invoke(this, binding.ActionId);
        }
    }

    public void Dispose() => UnregisterAllHotkeys();

    private static uint GetModifiers(ShortcutBinding binding) =>
        MOD_NOREPEAT | (binding.Ctrl ? MOD_CONTROL : 0) | (binding.Shift ? MOD_SHIFT : 0) | (binding.Alt ? MOD_ALT : 0);
}
