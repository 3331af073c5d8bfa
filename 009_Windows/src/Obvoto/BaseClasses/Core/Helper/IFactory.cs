namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>
/// Interface for factories of <typeparamref name="T"/>.
/// </summary>
/// <typeparam name="T">Type which the created factory returns.</typeparam>
public interface IFactory<T>
{
    /// <summary>
    /// Creates an object of Type <typeparamref name="T"/>.
    /// </summary>
    /// <returns>New object of Type <typeparamref name="T"/>.</returns>
    T Create();
}
