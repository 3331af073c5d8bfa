using System.Collections.Generic;
using Obvoto.WaveLink.Services.Obs.Dto;

namespace Obvoto.WaveLink.Models.Obs;

/// <summary>One planned mixer-config change for a single source. Carries the resolved live source (if any), the saved source from the backup, the action the restore should take, and the per-property changes.</summary>
internal class MixerDiffEntry
{
	/// <summary>Source name from the backup file.</summary>
	public string Name { get; set; } = string.Empty;

	/// <summary>What the restore intends to do for this source.</summary>
	public DiffAction Action { get; set; } = DiffAction.Skip;

	/// <summary>Why this entry is skipped, when it is.</summary>
	public DiffSkipReason? SkipReason { get; set; }

	/// <summary>True when the source can be re-created if it is missing.</summary>
	public bool IsRecreatable { get; set; } = true;

	/// <summary>Resolved live source from OBS, or <see langword="null"/> when the saved source isn't there.</summary>
	public ObsMixerSource? Live { get; set; }

	/// <summary>The saved source from the backup file.</summary>
	public ObsMixerSource Saved { get; set; } = new();

	/// <summary>Ordered list of per-property changes this entry will produce if applied.</summary>
	public List<MixerPropertyChange> Changes { get; set; } = new();

	/// <summary>Scene memberships of <see cref="Saved"/> whose scenes are missing in OBS.</summary>
	public List<ObsSceneRef> MissingSceneMemberships { get; set; } = new();
}

/// <summary>Single property-level change inside a <see cref="MixerDiffEntry"/>. Carries the before/after strings for the diff rendering, the API call name, and the prepared request payload.</summary>
internal class MixerPropertyChange
{
	/// <summary>The property this change targets.</summary>
	public MixerProperty Prop { get; set; }

	/// <summary>Render-only description of the value before the change.</summary>
	public string From { get; set; } = string.Empty;

	/// <summary>Render-only description of the value after the change.</summary>
	public string To { get; set; } = string.Empty;

	/// <summary>OBS request type used to apply the change, e.g. <c>SetInputVolume</c>.</summary>
	public string ApiCall { get; set; } = string.Empty;

	/// <summary>Pre-built request payload for the API call.</summary>
	public object ApiData { get; set; } = new();

	/// <summary>The matching method the change came from, if any.</summary>
	public MatchMethod? MatchedVia { get; set; }
}
