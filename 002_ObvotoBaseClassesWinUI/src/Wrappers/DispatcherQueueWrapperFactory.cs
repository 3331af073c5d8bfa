using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.Core.Helper;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>Makes wrappers of the UI thread's dispatcher queue.</summary>
public sealed class DispatcherQueueWrapperFactory(DispatcherQueue dispatcherQueue) : IFactory<IDispatcherQueueWrapper>
{
    public IDispatcherQueueWrapper Create() => new DispatcherQueueWrapper(dispatcherQueue);
}
