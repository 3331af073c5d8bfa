using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.Models.Obs;

/// <summary>One line in the per-operation restore status log.</summary>
internal sealed partial class RestoreOperation : ObservableObject
{
	/// <summary>User-facing label for the operation.</summary>
	[ObservableProperty]
	public partial string Label { get; set; } = string.Empty;

	/// <summary>Lifecycle state of the operation.</summary>
	[ObservableProperty]
	public partial RestoreOperationStatus Status { get; set; }

	/// <summary>Optional error message shown when the operation lands in <see cref="RestoreOperationStatus.Failed"/>.</summary>
	[ObservableProperty]
	public partial string? ErrorMessage { get; set; }
}
