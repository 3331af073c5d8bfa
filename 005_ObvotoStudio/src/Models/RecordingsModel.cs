/*
 * Keeps the recording settings and the observable list of recordings for the current recordings
 * directory. Directory and file-name settings are validated before they are stored, and they fall
 * back to defaults when the stored value is invalid. Per-device video settings are keyed by device
 * id. New recording files are named from the prefix and suffix settings and created on disk to
 * reserve the path. The list stays in ascending creation-time order as single files are added, the
 * directory's newest file is loaded, or files that have vanished are pruned. Settings-service
 * notifications are filtered into RecordingFormatSettingChanged.
 */
using System.Collections.ObjectModel;
using System.IO.Abstractions;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Services;
using Microsoft.Extensions.Logging;
namespace Obvoto.Studio.Models;
sealed class RecordingsModel : IRecordingsModel
{
   private readonly ISettingsService _settings;
   private readonly TimeProvider _timeProvider;
   private readonly ILauncherWrapper _launcher;
   private readonly IFileSystemEx _fileSystem;
   private readonly IEnvironmentWrapper _environment;
   private readonly IThumbnailProvider _thumbnailProvider;
   private readonly IMediaFoundationInfo _mediaFoundationInfo;
   private readonly ILogger<RecordingsModel> _log;

   /// <summary>
   /// Raised directly by SetIsHdrEnabled, and also from OnSettingsChanged when a watched format key
   /// changes.
   /// </summary>
   public event EventHandler? RecordingFormatSettingChanged;
   /// <summary>
   /// Raised only after the list has been cleared and reloaded from the new directory, so handlers
   /// see the new contents.
   /// </summary>
   public event EventHandler? RecordingsDirectoryChanged;

   /// <summary>
   /// Ordered by creation time ascending, so the last item is the newest; TryAddRecording keeps
   /// this order and skips paths already present, comparing them case-insensitively.
   /// </summary>
   public ObservableCollection<RecordingItemModel> Recordings { get; } = [];

   public RecordingsModel(
      ISettingsService settings,
      TimeProvider timeProvider,
      ILauncherWrapper launcher,
      IFileSystemEx fileSystem,
      IEnvironmentWrapper environment,
      IThumbnailProvider thumbnailProvider,
      IMediaFoundationInfo mediaFoundationInfo,
      ILogger<RecordingsModel> log)
   {
      this._settings = settings;
      this._timeProvider = timeProvider;
      this._launcher = launcher;
      this._fileSystem = fileSystem;
      this._environment = environment;
      this._thumbnailProvider = thumbnailProvider;
      this._mediaFoundationInfo = mediaFoundationInfo;
      this._log = log;

      // Every settings change passes through OnSettingsChanged, which forwards only format-related
      // keys.
      this._settings.Changed += this.OnSettingsChanged;
   }

   public string GetRecordingsDirectory()
   {
      var recordingsDirectory = this._settings.Get(Settings.RecordingsDirectory);
      // An unset, missing or overlong stored directory falls back to the "Obvoto Studio" folder
      // under the user's Videos folder. The stored setting is left unchanged.
      if (!IsValidDirectory(recordingsDirectory))
         return Path.Combine(this._environment.GetFolderPath(Environment.SpecialFolder.MyVideos), "Obvoto Studio");

      return recordingsDirectory;
   }

   public string GetRecordingsDirectoryName()
      => Path.GetFileName(this.GetRecordingsDirectory());

   /// <summary>
   /// Returns false and changes nothing when the directory is blank, missing or longer than 248
   /// characters. Otherwise the list is cleared first so files from the old directory are dropped,
   /// and then only the newest recording in the new directory is loaded.
   /// </summary>
   public bool TrySetRecordingsDirectory(string directory)
   {
      if (!IsValidDirectory(directory))
         return false;

      this._settings.Set(Settings.RecordingsDirectory, directory);
      this.Recordings.Clear();
      this.UpdateRecordings();
      this.RecordingsDirectoryChanged?.Invoke(this, EventArgs.Empty);
      return true;
   }

   /// <summary>
   /// Unlike TrySetRecordingsDirectory, this does no validation; afterwards GetRecordingsDirectory
   /// returns whatever the reset value resolves to, or the fallback under Videos when that value is
   /// invalid.
   /// </summary>
   public void ResetRecordingsDirectory()
   {
      this._settings.Reset(Settings.RecordingsDirectory);
      this.Recordings.Clear();
      this.UpdateRecordings();
      this.RecordingsDirectoryChanged?.Invoke(this, EventArgs.Empty);
   }

   public async Task OpenRecordingsDirectoryAsync()
   {
      // Picks the newest recording because the list is in ascending creation order; with an empty
      // list fileName is null and the folder opens without a file name.
      var fileName = this.Recordings.LastOrDefault()?.FileName;
      await this.OpenRecordingsDirectoryAsync(fileName);
   }

   public async Task OpenRecordingsDirectoryAsync(string fileName)
   {
      var recordingsDirectory = this.GetRecordingsDirectory();
      // A null or empty name opens the folder alone; otherwise the launcher is given the file name
      // along with the folder.
      if (string.IsNullOrEmpty(fileName))
      {
         await this._launcher.LaunchFolderAsync(recordingsDirectory);
      }
      else
      {
         await this._launcher.LaunchFolderAsync(recordingsDirectory, fileName);
      }
   }

   /// <summary>
   /// A stored name that is blank, contains invalid file-name characters or is longer than 100
   /// characters is replaced by the setting's default, and the stored value is not rewritten.
   /// </summary>
   public string GetRecordingsFileName()
   {
      var recordingsFileName = this._settings.Get(Settings.RecordingsFileName);
      if (!IsValidFileName(recordingsFileName))
         return Settings.RecordingsFileName.DefaultValue;

      return recordingsFileName;
   }

   public bool TrySetRecordingsFileName(string fileName)
   {
      if (!IsValidFileName(fileName))
         return false;

      this._settings.Set(Settings.RecordingsFileName, fileName);
      return true;
   }

   public void ResetRecordingsFileName()
      => this._settings.Reset(Settings.RecordingsFileName);

   public FileNameSuffix GetRecordingsFileNameSuffix()
      => this._settings.Get(Settings.RecordingsFileNameSuffix);

   public void SetRecordingsFileNameSuffix(FileNameSuffix fileNameSuffix)
      => this._settings.Set(Settings.RecordingsFileNameSuffix, fileNameSuffix);

   public void ResetRecordingsFileNameSuffix()
      => this._settings.Reset(Settings.RecordingsFileNameSuffix);

   /// <summary>
   /// Returns the created file, or null if opening it fails, for example when a file appeared at
   /// that path after the existence check, since FileMode.CreateNew refuses to overwrite. Errors
   /// raised while choosing the path, including creating the directory or running out of candidate
   /// names, are not caught here and reach the caller.
   /// </summary>
   public IFileInfo? CreateNewRecordingFile(string extension)
   {
      var (directoryPath, fileName) = this.GetNewRecordingFilePath(extension);
      var filePath = this._fileSystem.Path.Combine(directoryPath, fileName);
      try
      {
         // Create the recording file to reserve the file path, so it cannot be used by other processes
         using var _ = this._fileSystem.File.Open(filePath, FileMode.CreateNew);

         // The file is zero bytes at this point, and GetLastRecording ignores empty files, so a
         // reserved but unwritten recording does not show up when the directory is scanned.
         return this._fileSystem.FileInfo.New(filePath);
      }
      catch (Exception ex)
      {
         this._log.LogError(ex, "Failed to create a new recording file");
         return null;
      }
   }

   /// <summary>
   /// Adds only the newest non-empty recording found in the directory, not every file. When none is
   /// found, including when the directory is missing or cannot be read, the whole list is cleared.
   /// </summary>
   public void UpdateRecordings()
   {
      var recording = this.GetLastRecording();
      if (recording == null)
      {
         this.Recordings.Clear();
         return;
      }

      this.TryAddRecording(recording);
   }

   /// <summary>
   /// Removes recordings whose files have been deleted or moved from disk,
   /// then updates the recordings list with any new recordings.
   /// </summary>
   public void RefreshRecordings()
   {
      // Iterates backwards so RemoveAt does not shift the indexes that are still to be checked.
      for (var i = this.Recordings.Count - 1; i >= 0; i--)
      {
         if (!this._fileSystem.File.Exists(this.Recordings[i].FilePath))
            this.Recordings.RemoveAt(i);
      }

      this.UpdateRecordings();
   }

   /// <summary>
   /// Ignores files that do not exist. An unsupported extension makes the RecordingItemModel
   /// constructor throw, and that exception is not caught here.
   /// </summary>
   public void UpdateRecordings(IFileInfo recordingFile)
   {
      if (!recordingFile.Exists)
         return;

      var recording = new RecordingItemModel(recordingFile, this._thumbnailProvider);
      this.TryAddRecording(recording);
   }

   /// <summary>
   /// Passes the resolved recordings directory, which may be the fallback under Videos, to the
   /// file-system helper and returns its result.
   /// </summary>
   public DiskSpace GetUsedDiskSpace()
   {
      var directoryPath = this.GetRecordingsDirectory();
      return this._fileSystem.Helpers.GetDiskFreeSpace(directoryPath);
   }

   /// <summary>
   /// These per-device settings are keyed with WithScope(deviceId), so each device id has its own
   /// entry and a reset touches only that entry.
   /// </summary>
   public Resolution GetMaximumResolution(string deviceId)
      => this._settings.Get(Settings.RecordingsResolution.WithScope(deviceId));

   public void SetMaximumResolution(Resolution resolution, string deviceId)
      => this._settings.Set(Settings.RecordingsResolution.WithScope(deviceId), resolution);

   public void ResetMaximumResolution(string deviceId)
      => this._settings.Reset(Settings.RecordingsResolution.WithScope(deviceId));

   public bool GetIsHdrEnabled(string deviceId)
      => this._settings.Get(Settings.IsHdrEnabled.WithScope(deviceId));

   /// <summary>
   /// The event is raised after storing and logging, so a listener that calls GetEncodingFormat
   /// gets the HDR or SDR format that matches the new value.
   /// </summary>
   public void SetIsHdrEnabled(bool isHdrEnabled, string deviceId)
   {
      this._settings.Set(Settings.IsHdrEnabled.WithScope(deviceId), isHdrEnabled);
      this._log.LogInformation("Set HDR recording to {IsHdrEnabled} for device {DeviceId}", isHdrEnabled, deviceId);
      this.RecordingFormatSettingChanged?.Invoke(this, EventArgs.Empty);
   }

   public void ResetIsHdrEnabled(string deviceId)
      => this._settings.Reset(Settings.IsHdrEnabled.WithScope(deviceId));

   public QualityPreset GetRecordingsQualityPreset(string deviceId)
      => this._settings.Get(Settings.RecordingsQuality.WithScope(deviceId));

   public void ResetRecordingsQualityPreset(string deviceId)
      => this._settings.Reset(Settings.RecordingsQuality.WithScope(deviceId));

   public void SetRecordingsQualityPreset(QualityPreset preset, string deviceId)
      => this._settings.Set(Settings.RecordingsQuality.WithScope(deviceId), preset);

   /// <summary>
   /// Camera devices use a separate frame rate setting for get, reset and set alike.
   /// </summary>
   public RecordingMaxFramerate GetRecordingsMaxFramerate(string deviceId, bool isCameraDevice) =>
      this._settings.Get(MaxFramerateSetting(isCameraDevice).WithScope(deviceId));

   public void ResetRecordingsMaxFramerate(string deviceId, bool isCameraDevice)
      => this._settings.Reset(MaxFramerateSetting(isCameraDevice).WithScope(deviceId));

   public void SetRecordingsMaxFramerate(RecordingMaxFramerate framerate, string deviceId, bool isCameraDevice) =>
      this._settings.Set(MaxFramerateSetting(isCameraDevice).WithScope(deviceId), framerate);

   private static ScopedSetting<RecordingMaxFramerate> MaxFramerateSetting(bool isCameraDevice)
      => isCameraDevice ? Settings.CameraRecordingsMaxFramerate : Settings.RecordingsMaxFramerate;

   public RecordingQualityMode GetRecordingQualityMode(string deviceId)
      => this._settings.Get(Settings.RecordingQualityMode.WithScope(deviceId));

   public void ResetRecordingQualityMode(string deviceId)
      => this._settings.Reset(Settings.RecordingQualityMode.WithScope(deviceId));

   public void SetRecordingQualityMode(RecordingQualityMode qualityMode, string deviceId)
      => this._settings.Set(Settings.RecordingQualityMode.WithScope(deviceId), qualityMode);

   /// <summary>
   /// The format is stored as a string; any stored value that VideoFormat.TryParse rejects yields
   /// null rather than an exception.
   /// </summary>
   public VideoFormat? GetCameraOutputFormat(string deviceId)
   {
      if (!VideoFormat.TryParse(this._settings.Get(Settings.CameraOutputFormat.WithScope(deviceId)), out var format))
         return null;

      return format;
   }

   public void ResetCameraOutputFormat(string deviceId)
      => this._settings.Reset(Settings.CameraOutputFormat.WithScope(deviceId));

   /// <summary>
   /// A null format resets the device's setting instead of storing a value.
   /// </summary>
   public void SetCameraOutputFormat(VideoFormat? format, string deviceId)
   {
      if (format is VideoFormat settingFormat)
         this._settings.Set(Settings.CameraOutputFormat.WithScope(deviceId), settingFormat.ToSettingValue());
      else
         this._settings.Reset(Settings.CameraOutputFormat.WithScope(deviceId));
   }

   /// <summary>
   /// Ensures the directory exists, then tries indexes 0 to 9999 in order and returns the first
   /// name whose path is free. With any suffix type other than DateAndTime and prefix P, index 0
   /// gives P.mp4 and index 1 gives P (1).mp4; with DateAndTime the timestamp comes first, as in P
   /// (yyyy-MM-dd HH-mm-ss) (1).mp4. Throws InvalidOperationException when all 10000 names are
   /// taken.
   /// </summary>
   private (string DirectoryPath, string FileName) GetNewRecordingFilePath(string extension)
   {
      var directoryPath = this.GetRecordingsDirectory();
      this._fileSystem.Directory.CreateDirectory(directoryPath);

      var suffixType = this.GetRecordingsFileNameSuffix();
      var fileNamePrefix = this.GetRecordingsFileName();

      for (var i = 0; i < 10000; i++)
      {
         var fileNameSuffix = this.GetFileNameSuffix(suffixType, i);
         // Appending a dot makes that dot the one ChangeExtension replaces, so dots inside the
         // prefix or timestamp are kept; ChangeExtension adds the leading dot when the extension
         // lacks one.
         var fileName = Path.ChangeExtension(fileNamePrefix + fileNameSuffix + ".", extension);
         var filePath = Path.Combine(directoryPath, fileName);
         if (filePath.Length > 260)
         {
            // A file path longer than MAX_PATH requires a Long Path-aware process, and even then
            // it can fail to create or open the file. Fall back to a random, shorter file name
            // that is known to be allowed in the directory, so creating the file cannot fail.
            this._log.LogWarning("Recording file path exceeds MAX_PATH, using a random file name instead");
            // The random name is returned without an existence check, and it ends the search at
            // the first over-long candidate.
            fileName = Path.ChangeExtension(Path.GetRandomFileName(), extension);
            return (directoryPath, fileName);
         }

         if (!this._fileSystem.File.Exists(filePath))
            return (directoryPath, fileName);
      }

      throw new InvalidOperationException("Cannot find new recording file path");
   }

   /// <summary>
   /// The local time is read on every call, so successive indexes can carry different timestamps if
   /// the clock moves on during the search.
   /// </summary>
   private string GetFileNameSuffix(FileNameSuffix suffix, int index)
   {
      var str = suffix switch
      {
         FileNameSuffix.DateAndTime
            => $" ({this._timeProvider.GetLocalNow():yyyy-MM-dd HH-mm-ss})",
         _ => string.Empty,
      };

      // Index 0 adds nothing extra, and later indexes append a counter; for example, index 3 with
      // an empty base gives " (3)".
      return index == 0 ? str : $"{str} ({index})";
   }

   /// <summary>
   /// Enumerates only the top level of the directory. Returns null for a missing directory or any
   /// other enumeration error, and UpdateRecordings treats that the same as an empty directory by
   /// clearing the list.
   /// </summary>
   private RecordingItemModel? GetLastRecording()
   {
      var directoryPath = this.GetRecordingsDirectory();
      try
      {
         // Use CreationTimeUtc since DateTime.Now has the least precision
         var lastRecording = this._fileSystem.DirectoryInfo.New(directoryPath)
            .EnumerateFiles()
            .Where(f => RecordingItemModel.SupportedFileTypes.ContainsKey(f.Extension))
            .Where(f => f.Length > 0) // Empty file means the recording was cancelled
            .OrderByDescending(f => f.CreationTimeUtc)
            .FirstOrDefault();

         if (lastRecording == null)
            return null;

         // The constructor cannot throw here because the extension was already checked against
         // SupportedFileTypes.
         return new(lastRecording, this._thumbnailProvider);
      }
      catch (DirectoryNotFoundException)
      {
         // If the directory does not exist, then we have no recordings
         this._log.LogDebug("Recordings directory does not exist, no recordings found");
         return null;
      }
      catch (Exception ex)
      {
         this._log.LogError(ex, "Failed to get recordings");
         return null;
      }
   }

   private void TryAddRecording(RecordingItemModel recording)
   {
      // If the recording already exists, skip
      if (this.Recordings.Any(r => string.Equals(r.FilePath, recording.FilePath, StringComparison.OrdinalIgnoreCase)))
         return;

      // Find the insertion point such that recordings are ordered by creation time ascending
      var i = this.Recordings.Count;
      // Walks back from the end past items strictly newer than the new one, so an item with an
      // equal time goes after the existing ones. Example: times 1, 3 and 5 with a new time of 4
      // give i = 2 and the order 1, 3, 4, 5.
      while (i > 0 && this.Recordings[i - 1].CreationTimeUtc > recording.CreationTimeUtc)
         i--;

      this.Recordings.Insert(i, recording);
   }

   /// <summary>
   /// Forwards the change only when the scope starts with the literal "Capture." prefix and the key
   /// is one of the listed names; both comparisons are ordinal and case-sensitive.
   /// </summary>
   private void OnSettingsChanged(object? sender, (string scope, string key) e)
   {
      if (e.scope.StartsWith("Capture.", StringComparison.Ordinal))
      {
         if (e.key == "RecordingsResolution"
          || e.key == "IsHdrEnabled"
          || e.key == "RecordingsQuality"
          || e.key == "RecordingsMaxFramerate"
          || e.key == "CameraRecordingsMaxFramerate"
          || e.key == "RecordingQualityMode"
          || e.key == "RecordingsFormat"
          || e.key == "HdrRecordingsFormat"
          || e.key == "CameraOutputFormat")
         {
            this.RecordingFormatSettingChanged?.Invoke(this, EventArgs.Empty);
         }
      }
   }

   /// <summary>
   /// NotNullWhen lets callers treat the string as non-null after a true result. Existence is
   /// checked on disk each time, so a stored directory that is later deleted falls back again.
   /// </summary>
   private bool IsValidDirectory([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? directory)
      => !string.IsNullOrWhiteSpace(directory)
      && this._fileSystem.Directory.Exists(directory)
      && directory.Length <= 248; // Max directory path of 248 https://learn.microsoft.com/en-us/windows/win32/fileio/maximum-file-path-limitation?tabs=registry#maximum-path-length-limitation

   private static bool IsValidFileName(string? fileName)
      => !string.IsNullOrWhiteSpace(fileName)
      && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
      && fileName.Length <= 100; // Choose max (arbitrary) file name length that is less than remaining full path length (260 - 248 - 3 - 1).

   public bool IsEncodingFormatSupported(EncodingFormat encodingFormat)
      => this._mediaFoundationInfo.IsEncodingFormatSupported(encodingFormat);

   /// <summary>
   /// Chooses between the separate SDR and HDR settings by the device's current HDR flag, and each
   /// getter applies its own fallback.
   /// </summary>
   public EncodingFormat GetEncodingFormat(string deviceId)
   {
      if (!this.GetIsHdrEnabled(deviceId))
         return this.GetSdrEncodingFormat(deviceId);
      else
         return this.GetHdrEncodingFormat(deviceId);
   }

   /// <summary>
   /// An unsupported stored format is replaced by H264 in the returned value only, and the stored
   /// setting is left unchanged.
   /// </summary>
   public EncodingFormat GetSdrEncodingFormat(string deviceId)
   {
      var format = this._settings.Get(Settings.RecordingsFormat.WithScope(deviceId));

      if (!this.IsEncodingFormatSupported(format))
      {
         this._log.LogWarning("SDR encoding format {EncodingFormat} is not supported, falling back to H264", format);
         format = EncodingFormat.H264;
      }

      return format;
   }

   /// <summary>
   /// Only H264 is replaced, by HEVC; any other stored value is returned as it is, without a
   /// support check.
   /// </summary>
   public EncodingFormat GetHdrEncodingFormat(string deviceId)
   {
      var format = this._settings.Get(Settings.HdrRecordingsFormat.WithScope(deviceId));

      if (format == EncodingFormat.H264)
      {
         this._log.LogWarning("HDR encoding format is H264 which doesn't support HDR, falling back to HEVC");
         format = EncodingFormat.HEVC;
      }

      return format;
   }

   /// <summary>
   /// Writes to whichever setting, HDR or SDR, is active for the device. A rejected format leaves
   /// the stored value unchanged and only writes a log entry.
   /// </summary>
   public void SetEncodingFormat(EncodingFormat encodingFormat, string deviceId)
   {
      if (!this.IsEncodingFormatSupported(encodingFormat))
      {
         this._log.LogWarning("Encoding format {EncodingFormat} is not supported, not changing the setting", encodingFormat);
         return;
      }

      if (this.GetIsHdrEnabled(deviceId))
         this.SetHdrEncodingFormat(encodingFormat, deviceId);
      else
         this.SetSdrEncodingFormat(encodingFormat, deviceId);
   }

   public void SetSdrEncodingFormat(EncodingFormat encodingFormat, string deviceId)
   {
      if (!this.IsEncodingFormatSupported(encodingFormat))
      {
         this._log.LogWarning("SDR encoding format {EncodingFormat} is not supported, not changing the setting", encodingFormat);
         return;
      }

      this._settings.Set(Settings.RecordingsFormat.WithScope(deviceId), encodingFormat);
      this._log.LogInformation("Set SDR encoding format to {EncodingFormat}", encodingFormat);
   }

   public void SetHdrEncodingFormat(EncodingFormat encodingFormat, string deviceId)
   {
      // The H264 check comes before the support check, so H264 is refused for HDR even where it is
      // supported.
      if (encodingFormat == EncodingFormat.H264)
      {
         this._log.LogWarning("Cannot set HDR encoding format to H264 as it doesn't support HDR");
         return;
      }

      if (!this.IsEncodingFormatSupported(encodingFormat))
      {
         this._log.LogWarning("HDR encoding format {EncodingFormat} is not supported, not changing the setting", encodingFormat);
         return;
      }

      this._settings.Set(Settings.HdrRecordingsFormat.WithScope(deviceId), encodingFormat);
      this._log.LogInformation("Set HDR encoding format to {EncodingFormat}", encodingFormat);
   }

   /// <summary>
   /// Resets both the SDR and the HDR format settings for the device, whatever the HDR flag is.
   /// </summary>
   public void ResetEncodingFormat(string deviceId)
   {
      this._settings.Reset(Settings.RecordingsFormat.WithScope(deviceId));
      this._settings.Reset(Settings.HdrRecordingsFormat.WithScope(deviceId));
   }
}
