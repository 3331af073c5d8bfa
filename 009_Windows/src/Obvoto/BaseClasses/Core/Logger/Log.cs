using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Obvoto.BaseClasses.Core.Logger;

/// <summary>
/// The application's logger factory, for code that is not created by dependency injection; the
/// application sets it once its logging is configured, and it logs nowhere until then.
/// </summary>
public static class Log
{
    public static ILoggerFactory LoggerFactory { get; set; } = NullLoggerFactory.Instance;
}
