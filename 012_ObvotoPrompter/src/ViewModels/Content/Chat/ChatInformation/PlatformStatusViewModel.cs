/*
 * Holds the streaming flag and viewer count for one platform row. The toolkit generates
 * change-notifying properties, so bindings refresh whenever either value is set. The suppressions
 * stop the analyzer from asking for plain auto-properties, which would lose those notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation;

/// <summary>
///     Lightweight bindable view model that powers a single per-platform status row.
/// </summary>
internal sealed partial class PlatformStatusViewModel : ObservableObject {
  [ObservableProperty]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "S2292:Trivial properties should be auto-implemented", Justification = "CommunityToolkit.Mvvm ObservablePropertyAttribute generates the accessors at compile time")]
  public partial bool IsStreaming { get; set; }

  [ObservableProperty]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "S2292:Trivial properties should be auto-implemented", Justification = "CommunityToolkit.Mvvm ObservablePropertyAttribute generates the accessors at compile time")]
  public partial int ViewerCount { get; set; }
}
