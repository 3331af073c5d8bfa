/*
 * Declares a factory that hands out ITrustedInstallerExecutor instances through Create.
 */
namespace Obvoto.BaseClasses.Core.Helper;

public interface ITrustedInstallerExecutorFactory
{
    ITrustedInstallerExecutor Create();
}
