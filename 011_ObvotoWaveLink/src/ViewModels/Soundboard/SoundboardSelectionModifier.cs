/*
 * Selection modifiers; None is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal enum SoundboardSelectionModifier
{
    None,
    Range,
    Toggle,
    AddRange,
}
