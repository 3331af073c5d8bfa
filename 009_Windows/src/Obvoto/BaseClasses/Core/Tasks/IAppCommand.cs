/*
 * A named command, run asynchronously with an optional string parameter.
 */
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Tasks;

public interface IAppCommand
{
    string Name { get; }
    bool IsSilent { get; }
    bool IsStandalone { get; }
    Task RunAsync(string? parameter = null);
}
