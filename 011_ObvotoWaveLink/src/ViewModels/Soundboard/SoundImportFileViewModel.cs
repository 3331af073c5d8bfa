/*
 * Holds one file's editable import settings as an observable view model: name, category, emoji or
 * image artwork, trim range, waveform buckets and preview state. The source-generated properties
 * raise change notifications, and the derived flags such as HasImage, IsReady and TrimmedSeconds
 * are re-announced when their backing fields change. ToResult copies the current values into a
 * SoundImportResult, taking PlayablePath rather than FilePath as the path.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using System;
using System.Collections.Generic;
using System.IO;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal sealed partial class SoundImportFileViewModel : ObservableObject
{
	public SoundImportFileViewModel(string filePath, IReadOnlyList<SoundboardCategoryOptionViewModel> categoryOptions)
	{
		FilePath = filePath;
		// PlayablePath starts as the picked file but can be set later; ToResult exports it instead
		// of FilePath.
		PlayablePath = filePath;
		CategoryOptions = categoryOptions;
		Name = SoundImportRules.DefaultName(filePath);
	}

	public string FilePath { get; }
	public string PlayablePath { get; set; }
	public IReadOnlyList<SoundboardCategoryOptionViewModel> CategoryOptions { get; }
	public string FileName => Path.GetFileName(FilePath);

	[ObservableProperty]
	private string? _name;

	[ObservableProperty]
	private SoundboardCategoryOptionViewModel? _category;

	[ObservableProperty]
	private string? _emoji = "📣";

	[ObservableProperty, NotifyPropertyChangedFor(nameof(HasImage))]
	private string? _imagePath;

	/// <summary>
	/// Whether <see cref="ImagePath"/> holds any image at all.
	/// </summary>
	public bool HasImage => !string.IsNullOrEmpty(ImagePath);

	[ObservableProperty]
	private string? _imageSourceName;

	/// <summary>
	/// How this file's artwork displays: the image when there is one,
	/// otherwise the emoji.
	/// </summary>
	public SoundArtwork Artwork => !HasImage
		? SoundArtwork.FromEmoji(Emoji)
		: SoundArtwork.FromImage(ImagePath, ImageSourceName);
	/// <summary>
	/// With no initializer the state starts as Ready, the enum's first member, until set otherwise.
	/// </summary>
	[ObservableProperty, NotifyPropertyChangedFor(nameof(IsDecoding), nameof(IsReady), nameof(CantRead))]
	private SoundImportFileState _state;

	public bool IsDecoding => State == SoundImportFileState.Decoding;
	public bool IsReady => State == SoundImportFileState.Ready;
	public bool CantRead => State == SoundImportFileState.CantRead;

	[ObservableProperty]
	private IReadOnlyList<float>? _buckets;

	[ObservableProperty, NotifyPropertyChangedFor(nameof(TrimmedSeconds))]
	private double _durationSeconds;

	[ObservableProperty, NotifyPropertyChangedFor(nameof(TrimmedSeconds))]
	private double _trimStart;

	/// <summary>
	/// TrimStart and TrimEnd scale DurationSeconds, so the default 0 to 1 keeps the whole sound.
	/// </summary>
	[ObservableProperty, NotifyPropertyChangedFor(nameof(TrimmedSeconds))]
	private double _trimEnd = 1;

	/// <summary>
	/// The sound's length once the user's trim (<see cref="TrimStart"/>/<see cref="TrimEnd"/>)
	/// is applied. Zero while <see cref="DurationSeconds"/> is not known.
	/// </summary>
	public double TrimmedSeconds => Math.Max(0, DurationSeconds * (TrimEnd - TrimStart));

	[ObservableProperty]
	private bool _isExpanded;

	[ObservableProperty, NotifyPropertyChangedFor(nameof(IsPreviewActive))]
	private bool _isPreviewPlaying;

	[ObservableProperty, NotifyPropertyChangedFor(nameof(IsPreviewActive))]
	private bool _isPreviewPending;

	/// <summary>
	/// True while a preview is playing or still waiting to start.
	/// </summary>
	public bool IsPreviewActive => IsPreviewPlaying || IsPreviewPending;

	[ObservableProperty]
	private double _previewProgress;

	public Guid? PreviewId { get; set; }
	public SoundImportResult ToResult()
	{
		var Path = PlayablePath;
		var Name = this.Name;
		var CategoryId = Category?.Id;
		var TrimStart = this.TrimStart;
		var TrimEnd = this.TrimEnd;
		var Artwork = this.Artwork;
		// A duration of zero or less is treated as unknown and exported as null.
		var DurationSeconds = this.DurationSeconds > 0 ? (double?)this.DurationSeconds : null;

		return new SoundImportResult(Path, Name, CategoryId, TrimStart, TrimEnd, Artwork, DurationSeconds);
	}
}
