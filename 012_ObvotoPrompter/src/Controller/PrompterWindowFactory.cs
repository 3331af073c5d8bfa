/*
 * Creates a new PrompterWindowController on each Create call and passes it the logger factory,
 * file system, theme watcher, configuration and dispatcher received here, plus the fixed name
 * "PrompterWindow". The factory holds no other state, so each call returns a separate controller
 * that shares these injected services.
 */
using Microsoft.Extensions.Logging;
using System.IO.Abstractions;
using Obvoto.Prompter.Configuration;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.BaseClasses.WinUI;

namespace Obvoto.Prompter.Controller;

internal sealed class PrompterWindowFactory : IPrompterWindowFactory
{
	public PrompterWindowFactory(ILoggerFactory loggerFactory, IFileSystem fileSystem, IAppThemeWatcher appThemeWatcher,
		IApplicationConfiguration applicationConfiguration, IDispatcherQueueWrapper dispatcherQueueWrapper)
	{
		_loggerFactory = loggerFactory;
		_fileSystem = fileSystem;
		_appThemeWatcher = appThemeWatcher;
		_applicationConfiguration = applicationConfiguration;
		_dispatcherQueueWrapper = dispatcherQueueWrapper;
	}

	public PrompterWindowController Create() => new(_appThemeWatcher, _fileSystem, _applicationConfiguration, _dispatcherQueueWrapper, _loggerFactory, "PrompterWindow");

	private ILoggerFactory _loggerFactory;
	private IFileSystem _fileSystem;
	private IAppThemeWatcher _appThemeWatcher;
	private IApplicationConfiguration _applicationConfiguration;
	private IDispatcherQueueWrapper _dispatcherQueueWrapper;
}
