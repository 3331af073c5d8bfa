using System;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Which of the three required binding selections are still unset.
/// </summary>
[Flags]
internal enum ShortcutBindingGap
{
    /// <summary>No gap — device, action, and shortcut are all set.</summary>
    None = 0,

    /// <summary>No device selected.</summary>
    Device = 1,

    /// <summary>No action selected.</summary>
    Action = 2,

    /// <summary>No shortcut recorded.</summary>
    Shortcut = 4,
}
