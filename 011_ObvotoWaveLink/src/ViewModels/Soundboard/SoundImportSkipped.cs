/*
 * Pairs a skipped file's name with the reason it was rejected.
 */
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal sealed record SoundImportSkipped(string FileName, SoundImportRejection Reason);
