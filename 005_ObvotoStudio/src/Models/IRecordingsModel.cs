/*
 * Exposes the observable recordings list, the creation of new recording files, and the settings
 * that govern them. Global settings for directory, file name and suffix, and per-device settings
 * keyed by device id, mostly come as get, reset and set members, with the Try setters returning a
 * bool.
 */
using System;
using System.Collections.ObjectModel;
using System.IO.Abstractions;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.Studio.DataTypes;

namespace Obvoto.Studio.Models;

/// <summary>
/// Defines an abstraction for a model which manages the recordings and their settings.
/// </summary>
internal interface IRecordingsModel
{
    /// <summary>
    /// Gets the recordings.
    /// </summary>
    ObservableCollection<RecordingItemModel> Recordings { get; }

    /// <summary>
    /// Occurs when a recording format setting has changed.
    /// </summary>
    event EventHandler RecordingFormatSettingChanged;

    /// <summary>
    /// Occurs when the recordings directory has changed.
    /// </summary>
    event EventHandler RecordingsDirectoryChanged;

    IFileInfo CreateNewRecordingFile(string extension);

    string GetRecordingsDirectory();

    string GetRecordingsDirectoryName();

    string GetRecordingsFileName();

    /// <summary>
    /// Selects a date-and-time or a sequential-number suffix for recording file names.
    /// </summary>
    FileNameSuffix GetRecordingsFileNameSuffix();

    DiskSpace GetUsedDiskSpace();

    Task OpenRecordingsDirectoryAsync();

    Task OpenRecordingsDirectoryAsync(string fileName);

    void ResetRecordingsFileNameSuffix();

    void ResetRecordingsDirectory();

    void ResetRecordingsFileName();

    void SetRecordingsFileNameSuffix(FileNameSuffix fileNameSuffix);

    /// <summary>
    /// Returns a bool, so callers should check it before assuming the directory changed.
    /// </summary>
    bool TrySetRecordingsDirectory(string directory);

    bool TrySetRecordingsFileName(string fileName);

    void UpdateRecordings(IFileInfo recordingFile);

    void UpdateRecordings();

    void RefreshRecordings();

    /// <summary>
    /// From here on, each per-device getter, Reset and Set takes the deviceId of the device whose
    /// value is read or changed.
    /// </summary>
    Resolution GetMaximumResolution(string deviceId);

    void ResetMaximumResolution(string deviceId);

    void SetMaximumResolution(Resolution resolution, string deviceId);

    bool GetIsHdrEnabled(string deviceId);

    void ResetIsHdrEnabled(string deviceId);

    void SetIsHdrEnabled(bool isHdrEnabled, string deviceId);

    QualityPreset GetRecordingsQualityPreset(string deviceId);

    void ResetRecordingsQualityPreset(string deviceId);

    void SetRecordingsQualityPreset(QualityPreset preset, string deviceId);

    /// <summary>
    /// Unlike the other per-device triples, these three also take isCameraDevice.
    /// </summary>
    RecordingMaxFramerate GetRecordingsMaxFramerate(string deviceId, bool isCameraDevice);

    void ResetRecordingsMaxFramerate(string deviceId, bool isCameraDevice);

    void SetRecordingsMaxFramerate(RecordingMaxFramerate framerate, string deviceId, bool isCameraDevice);

    /// <summary>
    /// Selects Bitrate or Quality control, separate from the QualityPreset members above.
    /// </summary>
    RecordingQualityMode GetRecordingQualityMode(string deviceId);

    void ResetRecordingQualityMode(string deviceId);

    void SetRecordingQualityMode(RecordingQualityMode qualityMode, string deviceId);

    /// <summary>
    /// Same signature as IMediaFoundationInfo.IsEncodingFormatSupported; unlike the encoding-format
    /// triple below, it takes no deviceId.
    /// </summary>
    bool IsEncodingFormatSupported(EncodingFormat encodingFormat);

    EncodingFormat GetEncodingFormat(string deviceId);

    void ResetEncodingFormat(string deviceId);

    void SetEncodingFormat(EncodingFormat encodingFormat, string deviceId);

    /// <summary>
    /// Nullable both ways: the getter may return null and SetCameraOutputFormat accepts null.
    /// </summary>
    VideoFormat? GetCameraOutputFormat(string deviceId);

    void ResetCameraOutputFormat(string deviceId);

    void SetCameraOutputFormat(VideoFormat? format, string deviceId);
}
