/*
 * Wraps one recording file on disk and accepts only the extensions in a case-insensitive table
 * that maps .jpg and .png to snapshots and .mp4 to video. The constructor throws for any other
 * extension, so every instance has a known type. Path, name and creation time are read through the
 * wrapped file info on each access. Thumbnails are fetched through the injected provider in
 * single-item mode.
 */
using System.Collections.Frozen;
using System.IO.Abstractions;
using Obvoto.BaseClasses.Core.WindowsShell;
namespace Obvoto.Studio.Models;
public class RecordingItemModel
{
   /// <summary>
   /// The comparer is passed again to ToFrozenDictionary so lookups stay case-insensitive after
   /// freezing; for example, an extension of ".MP4" still maps to Video.
   /// </summary>
   public static readonly IReadOnlyDictionary<string, RecordingType> SupportedFileTypes = new Dictionary<string, RecordingType>(StringComparer.OrdinalIgnoreCase)
   {
      [".jpg"] = RecordingType.Snapshot,
      [".png"] = RecordingType.Snapshot,
      [".mp4"] = RecordingType.Video,
   }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

   private readonly IFileInfo _fileInfo;
   private readonly IThumbnailProvider _thumbnailProvider;
   public RecordingItemModel(IFileInfo fileInfo, IThumbnailProvider thumbnailProvider)
   {
      this._fileInfo = fileInfo;
      this._thumbnailProvider = thumbnailProvider;

      // Verify the file extension is supported, and initialize the type
      if (!SupportedFileTypes.TryGetValue(fileInfo.Extension, out var recordingType))
         throw new InvalidOperationException("File does not have supported image or video extension");
      this.RecordingType = recordingType;
   }

   public RecordingType RecordingType { get; }
   public string FilePath => this._fileInfo.FullName;
   public string FileName => this._fileInfo.Name;
   public DateTime CreationTimeUtc => this._fileInfo.CreationTimeUtc;

   /// <summary>
   /// Returns null when the provider returns no thumbnail and also when it returns a non-image one,
   /// so a non-null result always has the Image type.
   /// </summary>
   public async Task<IThumbnail?> GetThumbnailAsync(Windows.Devices.PointOfService.SizeUInt32 requestedSize)
   {
      // https://learn.microsoft.com/en-us/uwp/api/windows.storage.filepropertes.thumbnailmode
      var thumbnail = await this._thumbnailProvider.GetThumbnailAsync(this.FilePath, Windows.Storage.FileProperties.ThumbnailMode.SingleItem, requestedSize);
      if (thumbnail != null && thumbnail.Type != Windows.Storage.FileProperties.ThumbnailType.Image)
      {
         // Returned thumbnail is not an image type; must be an icon. Dispose the thumbnail and return null instead.
         thumbnail.ImageStream.Dispose();
         return null;
      }

      return thumbnail;
   }
}
