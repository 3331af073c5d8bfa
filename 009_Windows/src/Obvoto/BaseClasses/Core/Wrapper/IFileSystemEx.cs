/*
 * Extends the System.IO.Abstractions file system with a set of extra helpers.
 */
namespace Obvoto.BaseClasses.Core.Wrapper;

public interface IFileSystemEx : System.IO.Abstractions.IFileSystem
{
    IFileSystemHelpers Helpers { get; }
}
