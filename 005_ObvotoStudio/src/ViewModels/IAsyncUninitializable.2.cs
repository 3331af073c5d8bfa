/*
 * Declares one awaitable UninitializeAsync call that implementers complete asynchronously.
 */
using System.Threading.Tasks;

namespace Obvoto.Studio.ViewModels;

internal interface IAsyncUninitializable
{
    Task UninitializeAsync();
}
