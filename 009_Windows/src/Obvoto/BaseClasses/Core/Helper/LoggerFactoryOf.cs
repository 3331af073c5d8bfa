using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>
/// Makes loggers for <typeparamref name="T"/> on demand, for code that creates many short-lived
/// objects (e.g. one driver update definition per offered version). Register as
/// <c>services.AddSingleton&lt;IFactory&lt;ILogger&lt;T&gt;&gt;, LoggerFactoryOf&lt;T&gt;&gt;()</c>.
/// </summary>
public sealed class LoggerFactoryOf<T>(ILoggerFactory loggerFactory) : IFactory<ILogger<T>>
{
    public ILogger<T> Create() => loggerFactory.CreateLogger<T>();
}
