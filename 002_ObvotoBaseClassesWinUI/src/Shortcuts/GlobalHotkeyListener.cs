/*
 * Keeps a table from hotkey id to binding, so that RegisterHotkeys can bring the Win32
 * registrations in line with the wanted list and ProcessHotkeyMessage can turn an incoming id back
 * into the action id it raises through HotkeyPressed. Initialize has to come first, because every
 * Win32 call uses the stored window handle. Ids come from a counter that is incremented on every
 * attempt.
 */
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Shortcuts;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Input.KeyboardAndMouse;

namespace Obvoto.BaseClasses.WinUI.Shortcuts;

/// <summary>
/// System-wide hotkeys through Win32 RegisterHotKey, against the window given to <see cref="Initialize"/>; that
/// window hands its WM_HOTKEY messages to <see cref="ProcessHotkeyMessage"/>.
/// </summary>
public sealed class GlobalHotkeyListener(ILogger<GlobalHotkeyListener> log) : IGlobalHotkeyListener
{
    private readonly Dictionary<int, ShortcutBinding> _registered = [];
    private HWND _hwnd;
    private int _nextId = 1;

    public event EventHandler<string>? HotkeyPressed;

    public void Initialize(nint hwnd) => _hwnd = (HWND)hwnd;

    public IReadOnlyCollection<string> RegisterHotkeys(IEnumerable<ShortcutBinding> bindings)
    {
        var wanted = bindings.ToList();
        // ToList copies the entries because the loop removes from _registered as it walks them. A
        // registration is dropped when no wanted binding has the same action and the same keys, so
        // a binding whose keys changed is unregistered here and registered anew below.
        foreach (var (id, binding) in _registered.ToList())
        {
            if (!wanted.Any(w => w.ActionId == binding.ActionId && w.HasSameKeys(binding)))
            {
                PInvoke.UnregisterHotKey(_hwnd, id);
                _registered.Remove(id);
            }
        }

        var failed = new List<string>();
        foreach (var binding in wanted)
        {
            // Skips bindings that are already registered, so repeating the call with an unchanged
            // list makes no Win32 calls. A duplicate within the wanted list is skipped as well,
            // once its first copy is registered.
            if (_registered.Values.Any(r => r.ActionId == binding.ActionId && r.HasSameKeys(binding)))
            {
                continue;
            }
            // The id is used up even when registration fails.
            var id = _nextId++;
            if (PInvoke.RegisterHotKey(_hwnd, id, GetModifiers(binding), (uint)binding.Key))
            {
                _registered[id] = binding;
            }
            else
            {
                log.LogWarning("Hotkey {Key} for {ActionId} could not be registered (error {Error})", binding.Key, binding.ActionId, Marshal.GetLastWin32Error());
                // One action with two failed bindings appears twice in the returned list.
                failed.Add(binding.ActionId);
            }
        }
        return failed;
    }

    public void UnregisterAllHotkeys()
    {
        // The ids are unregistered first and the table is cleared after the loop, so the
        // dictionary isn't changed while it is being enumerated.
        foreach (var id in _registered.Keys)
        {
            PInvoke.UnregisterHotKey(_hwnd, id);
        }
        _registered.Clear();
    }

    public void ProcessHotkeyMessage(int hotkeyId)
    {
        // Ids missing from the table, such as ones already unregistered, raise nothing.
        if (_registered.TryGetValue(hotkeyId, out var binding))
        {
            HotkeyPressed?.Invoke(this, binding.ActionId);
        }
    }

    public void Dispose() => UnregisterAllHotkeys();

    /// <summary>
    /// MOD_NOREPEAT is always set, so keeping the keys held down does not fire again. For example,
    /// Ctrl+Shift gives MOD_NOREPEAT | MOD_CONTROL | MOD_SHIFT.
    /// </summary>
    private static HOT_KEY_MODIFIERS GetModifiers(ShortcutBinding binding) =>
        HOT_KEY_MODIFIERS.MOD_NOREPEAT
        | (binding.Ctrl ? HOT_KEY_MODIFIERS.MOD_CONTROL : 0)
        | (binding.Shift ? HOT_KEY_MODIFIERS.MOD_SHIFT : 0)
        | (binding.Alt ? HOT_KEY_MODIFIERS.MOD_ALT : 0);
}
