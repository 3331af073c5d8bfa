/*
 * Same three members as the other backup filter enum; All is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.Settings;

internal enum SettingsBackupFilter
{
    All,
    Manual,
    Automatic,
}
