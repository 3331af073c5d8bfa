/*
 * Unpacks the zip file at a path into a destination folder.
 */
namespace Obvoto.BaseClasses.Core.Wrapper
{
    public interface IZipFileHelper
    {
        void ExtractZipRecursive(string zipFilePath, string destinationFolder);
    }
}
