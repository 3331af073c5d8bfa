namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// A simple interface that provides us with the environment variable value or a null value.
/// This is done this way to keep direct dependencies off any framework classes.
/// This is used to override the entitlement check of Elite Plus in the core app and hybrid plugins.
/// The Marketplace LPT sets this value to "true" when the paywall is shown.
/// It could also be manually for testing purposes.
/// </summary>
/// <remarks>Looking the implementation `BaseSDKBlogic.ForceEliteToolsSupport` is a good example.</remarks>
public interface IEnvironmentVariableReader
{
    /// <summary>Returns the value of the environment variable, or a null value.</summary>
    string? Get(string variable);
}
