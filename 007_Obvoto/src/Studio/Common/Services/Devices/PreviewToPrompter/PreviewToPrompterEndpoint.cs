using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;

/// <summary>
/// One Prompter a mirrored preview can go to, as a Settings surface shows it. Pure data: the input
/// source picker needs no controls or navigation levels from it, and the connected-device list
/// stays the one place those come from. The name is a rename's current value, refreshed in place
/// so the rows need no rebuild.
/// </summary>
public sealed partial class PreviewToPrompterEndpoint : ObservableObject
{
    /// <summary>
    /// The Id is fixed at creation, while Name changes in place on a rename.
    /// </summary>
    public required string Id { get; init; }

    /// <summary>
    /// Name is empty until set. Change notifications let existing rows update without a rebuild.
    /// </summary>
    [ObservableProperty]
    public partial string Name { get; set; } = string.Empty;

    [ObservableProperty]
    public partial bool IsEligible { get; set; }
}
