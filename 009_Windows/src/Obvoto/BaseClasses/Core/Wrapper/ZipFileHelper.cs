using System.IO.Compression;

namespace Obvoto.BaseClasses.Core.Wrapper
{
    /// <summary>
    /// <see cref="IZipFileHelper" /> over <see cref="ZipFile" />: the whole archive, with its folders, is extracted
    /// (existing files are replaced).
    /// </summary>
    public sealed class ZipFileHelper : IZipFileHelper
    {
        public void ExtractZipRecursive(string zipFilePath, string destinationFolder)
            => ZipFile.ExtractToDirectory(zipFilePath, destinationFolder, overwriteFiles: true);
    }
}
