/*
 * Immutable snapshot of one file's import choices; a null DurationSeconds means unknown length.
 */
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using System;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal sealed record SoundImportResult(
	string? FilePath,
	string? Name,
	Guid? CategoryId,
	double TrimStart,
	double TrimEnd,
	SoundArtwork Artwork,
	double? DurationSeconds);
