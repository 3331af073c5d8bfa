using System.Diagnostics.CodeAnalysis;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>Default <see cref="IEnvironmentVariableReader"/> backed by the process environment.</summary>
[ExcludeFromCodeCoverage(Justification = "Trivial wrapper over System.Environment")]
internal sealed class ProcessEnvironmentVariableReader : IEnvironmentVariableReader
{
    /// <inheritdoc />
    public string Get(string variable) => System.Environment.GetEnvironmentVariable(variable);
}
