/*
 * Checks for updates, by check type or by full configuration, and installs them.
 */
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Update;

namespace Obvoto.BaseClasses.WinUI.Update;

public interface IUpdateViewModel
{
    Task CheckForUpdateAsync(UpdateCheckType checkType);

    Task CheckForUpdateAsync(UpdateCheckConfiguration configuration);

    Task InstallUpdateAsync();
}
