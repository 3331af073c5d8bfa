/*
 * Observable endpoint entry with a fixed Id; the generated Name and IsEligible setters raise
 * property-change notifications for bindings.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;

public sealed partial class PreviewToPrompterEndpoint : ObservableObject
{
    public required string Id { get; init; }

    [ObservableProperty]
    public partial string Name { get; set; } = string.Empty;

    [ObservableProperty]
    public partial bool IsEligible { get; set; }
}
