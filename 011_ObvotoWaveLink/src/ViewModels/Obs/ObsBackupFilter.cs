/*
 * Backup list filter; All is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.Obs;

internal enum ObsBackupFilter
{
    All,
    Manual,
    Automatic,
}
