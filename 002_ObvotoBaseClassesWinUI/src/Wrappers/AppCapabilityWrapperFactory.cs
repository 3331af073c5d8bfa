/*
 * Creates `AppCapabilityWrapper` instances through a public factory, so code outside this assembly
 * can get one as `IAppCapabilityWrapper`. Every wrapper from a factory shares its registry and
 * launcher wrappers. Each `Create` call asks the dispatcher factory for a dispatcher wrapper and
 * builds a new typed logger.
 */
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Core.WindowsShell;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

public class AppCapabilityWrapperFactory : IAppCapabilityWrapperFactory
{
    private readonly IFactory<IDispatcherQueueWrapper> _dispatcherFactory;
    private readonly ILauncherWrapper _launcher;
    private readonly ILoggerFactory _loggerFactory;
    private readonly IRegistryWrapper _registryWrapper;

    public AppCapabilityWrapperFactory(IFactory<IDispatcherQueueWrapper> dispatcherFactory,
        IRegistryWrapper registryWrapper, ILauncherWrapper launcher, ILoggerFactory loggerFactory)
    {
        _dispatcherFactory = dispatcherFactory;
        _registryWrapper = registryWrapper;
        _launcher = launcher;
        _loggerFactory = loggerFactory;
    }

    public IAppCapabilityWrapper Create(string appCapabilityKey)
    {
        // The key is passed unchanged, and the wrapper lowercases it.
        return new AppCapabilityWrapper(appCapabilityKey, _dispatcherFactory.Create(), _registryWrapper, _launcher,
            _loggerFactory.CreateLogger<AppCapabilityWrapper>());
    }
}
