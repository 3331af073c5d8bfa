using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.Models.Obs;

// ReSharper disable ConvertToPrimaryConstructor
/// <summary>One row in the backup restore picker. Surfaces the saved display name (or a localized auto/manual fallback when unset), the formatted save timestamp, and inline-rename state.</summary>
internal sealed partial class BackupEntry : ObservableObject
{
	/// <summary>
	/// EditBuffer starts empty rather than null when no display name is given, so the rename field
	/// always binds to a string.
	/// </summary>
	public BackupEntry(string filePath, string relativeDateText, string fileName, bool isAutoBackup, DateTimeOffset timestamp, string? displayName = null)
	{
		FilePath = filePath;
		RelativeDateText = relativeDateText;
		FileName = fileName;
		IsAutoBackup = isAutoBackup;
		Timestamp = timestamp;
		DisplayName = displayName;
		EditBuffer = displayName ?? string.Empty;
	}
// ReSharper restore ConvertToPrimaryConstructor

	/// <summary>Path to the backup file.</summary>
	public string FilePath { get; }

	/// <summary>Formatted save timestamp shown as the row's secondary text.</summary>
	public string RelativeDateText { get; }

	/// <summary>File name of the backup.</summary>
	public string FileName { get; }

	/// <summary>True for automatically created backups.</summary>
	public bool IsAutoBackup { get; }

	/// <summary>Save time of the backup.</summary>
	public DateTimeOffset Timestamp { get; }

	/// <summary>User-supplied display name. Null when the user never named this backup, in which case the primary text falls back to a localized "Auto backup" / "Manual backup" label depending on <see cref="IsAutoBackup"/>.</summary>
	public string? DisplayName { get; }

	/// <summary>Resolved primary text: the user-supplied display name when set, otherwise a localized default that distinguishes auto from manual backups.</summary>
	public string PrimaryText
	{
		get
		{
			// An empty display name is treated like null and falls back to the localized label, so
			// naming a backup "" shows the default text.
			if (!string.IsNullOrEmpty(DisplayName))
				return DisplayName;
			// The label is looked up on every read, so the text follows the current localization
			// and is not cached.
			return LocalizedString.Get(IsAutoBackup
				? "Obs_Restore_DefaultAutoName"
				: "Obs_Restore_DefaultManualName");
		}
	}

	/// <summary>Secondary text — the relative date.</summary>
	public string SecondaryText
	{
		// Just returns RelativeDateText; the row binds to this name.
		get { return RelativeDateText; }
	}

	/// <summary>True while the row is showing the inline rename editor instead of the label.</summary>
	[ObservableProperty]
	public partial bool IsEditing { get; set; }

	/// <summary>Working buffer for the inline rename field. Initialized to the current <see cref="DisplayName"/>.</summary>
	[ObservableProperty]
	public partial string EditBuffer { get; set; }
}
