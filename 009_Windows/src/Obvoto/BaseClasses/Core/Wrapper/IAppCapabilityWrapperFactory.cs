/*
 * Creates an app capability wrapper from a capability key string.
 */
namespace Obvoto.BaseClasses.Core.Wrapper;

public interface IAppCapabilityWrapperFactory
{
    IAppCapabilityWrapper Create(string appCapabilityKey);
}
