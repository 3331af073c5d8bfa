/*
 * View-model contract to check for an update, by check type or by full configuration, and install
 * it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Update;

namespace Obvoto.BaseClasses.WinUI.Update;

public interface IUpdateViewModel
{
    Task CheckForUpdateAsync(UpdateCheckType checkType);

    Task CheckForUpdateAsync(UpdateCheckConfiguration configuration);

    Task InstallUpdateAsync();
}
