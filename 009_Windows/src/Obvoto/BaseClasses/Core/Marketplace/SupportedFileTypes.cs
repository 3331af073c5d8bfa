/*
 * Kinds of marketplace files; Unknown is zero, the enum's default value.
 */
namespace Obvoto.BaseClasses.Core.Marketplace;

public enum SupportedFileTypes
{
    Unknown,
    Plugin,
    Profile,
    IconPack,
    SoundEffect,
    Vst,
    Preset,
    Background,
    Lut
}
