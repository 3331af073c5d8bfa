using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Core;
using Serilog.Events;

namespace Obvoto.BaseClasses.WinUI.Logger;

/// <summary>
/// The application's log: one file a day in the configured log folder (the last week kept), written on a
/// background thread, at the level that <see cref="LevelSwitch"/> is set to.
/// </summary>
public static class ApplicationLog
{
    /// <summary>The least severe level that is written; the application sets it from its settings.</summary>
    public static LoggingLevelSwitch LevelSwitch { get; } = new(LogEventLevel.Information);

    public static ILoggingBuilder AddApplicationLog(this ILoggingBuilder builder, IApplicationConfiguration configuration)
    {
        var logger = new LoggerConfiguration()
            .MinimumLevel.ControlledBy(LevelSwitch)
            .Enrich.FromLogContext()
            .WriteTo.ChannelAsync(sink => sink.File(
                Path.Combine(configuration.LogFileDirectory, $"{configuration.AppName}-.log"),
                rollingInterval: RollingInterval.Day,
                retainedFileCountLimit: 7,
                outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {SourceContext}: {Message:lj}{NewLine}{Exception}"))
            .CreateLogger();
        return builder.SetMinimumLevel(Microsoft.Extensions.Logging.LogLevel.Trace).AddSerilog(logger, dispose: true);
    }

    /// <summary>The Serilog level for a Microsoft.Extensions.Logging level; None writes only fatal entries.</summary>
    public static LogEventLevel ToLogEventLevel(Microsoft.Extensions.Logging.LogLevel level) => level switch
    {
        Microsoft.Extensions.Logging.LogLevel.Trace => LogEventLevel.Verbose,
        Microsoft.Extensions.Logging.LogLevel.Debug => LogEventLevel.Debug,
        Microsoft.Extensions.Logging.LogLevel.Information => LogEventLevel.Information,
        Microsoft.Extensions.Logging.LogLevel.Warning => LogEventLevel.Warning,
        Microsoft.Extensions.Logging.LogLevel.Error => LogEventLevel.Error,
        _ => LogEventLevel.Fatal,
    };
}
