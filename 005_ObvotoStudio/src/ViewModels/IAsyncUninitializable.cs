/*
 * Declares one awaitable teardown step for implementing view-models.
 */
namespace Obvoto.Studio.ViewModels;

interface IAsyncUninitializable
{
    Task UninitializeAsync();
}
