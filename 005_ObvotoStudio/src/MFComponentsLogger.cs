/*
 * Routes component log calls into Microsoft.Extensions.Logging, keeping one factory-created logger
 * per module name, cached for reuse.
 */
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;

namespace Obvoto.Studio;

/// <inheritdoc cref="Obvoto.MFComponents.Logging.ILogger" />
internal class MFComponentsLogger : Obvoto.MFComponents.Logging.ILogger
{
	private readonly ILoggerFactory _loggerFactory;

	private readonly ConcurrentDictionary<string, ILogger> _moduleLoggers;

	public MFComponentsLogger(ILoggerFactory loggerFactory)
	{
		_loggerFactory = loggerFactory;
		_moduleLoggers = new ConcurrentDictionary<string, ILogger>();
	}

	public void Log(Obvoto.MFComponents.Logging.LogLevel logLevel, string moduleName, string message)
	{
		// Under contention, GetOrAdd may call the factory more than once, but only one logger is
		// kept per name.
		var logger = _moduleLoggers.GetOrAdd(moduleName, _loggerFactory.CreateLogger);
		// The cast maps the level by numeric value, not by name.
		logger.Log((LogLevel)logLevel, message);
	}
}
