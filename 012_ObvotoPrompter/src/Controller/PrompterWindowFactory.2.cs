/*
 * Builds prompter window controllers, handing each one the same service instances that were
 * injected once through the constructor.
 */
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using System.IO.Abstractions;

namespace Obvoto.Prompter.Controller;

/// <summary>
/// The factory keeps no per-window state, so one instance can create any number of controllers.
/// </summary>
internal sealed class PrompterWindowFactory : IPrompterWindowFactory
{
    private readonly ILoggerFactory loggerFactory;
    private readonly IFileSystem fileSystem;
    private readonly IAppThemeWatcher appThemeWatcher;
    private readonly IApplicationConfiguration applicationConfiguration;
    private readonly IDispatcherQueueWrapper dispatcherQueueWrapper;

    public PrompterWindowFactory(
        ILoggerFactory loggerFactory,
        IFileSystem fileSystem,
        IAppThemeWatcher appThemeWatcher,
        IApplicationConfiguration applicationConfiguration,
        IDispatcherQueueWrapper dispatcherQueueWrapper)
    {
        this.loggerFactory = loggerFactory;
        this.fileSystem = fileSystem;
        this.appThemeWatcher = appThemeWatcher;
        this.applicationConfiguration = applicationConfiguration;
        this.dispatcherQueueWrapper = dispatcherQueueWrapper;
    }

    public PrompterWindowController Create()
    {
        // Each call constructs a new controller, passing the shared theme watcher, file system,
        // configuration, dispatcher wrapper and logger factory, plus the fixed string
        // "PrompterWindow".
        return new PrompterWindowController(this.appThemeWatcher, this.fileSystem, this.applicationConfiguration, this.dispatcherQueueWrapper, this.loggerFactory, "PrompterWindow");
    }
}
