using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models.Records
{
    /// <summary>
    /// Represents a catalogue entry for an execution provider.
    /// </summary>
    /// <param name="Id">The unique identifier for the execution provider.</param>
    /// <param name="Name">The display name of the execution provider.</param>
    /// <param name="RegistrationName">The registration name used to register the provider with ONNX Runtime.</param>
    /// <param name="Requirements">The hardware and platform requirements for the provider.</param>
    /// <param name="Version">The version of the execution provider.</param>
    /// <param name="RemoteUrl">The remote URL for downloading the provider.</param>
    /// <param name="Sha256">The SHA256 hash of the provider package.</param>
    /// <param name="SizeInBytes">The size of the provider package in bytes.</param>
    internal record ExecutionProviderCatalogueEntry(
        string Id,
        string Name,
        string RegistrationName,
        ExecutionProviderRequirements Requirements,
        string Version,
        [property: JsonPropertyName("downloadUrl")] string RemoteUrl,
        string Sha256,
        long SizeInBytes);

    /// <summary>
    /// Defines the hardware and platform requirements needed to use an execution provider.
    /// </summary>
    /// <param name="GpuVendor">The required GPU vendor, e.g. "NVIDIA".</param>
    /// <param name="DeviceType">The required device type, e.g. "GPU".</param>
    /// <param name="Architecture">The required CPU architecture, e.g. "x64".</param>
    /// <param name="MinComputeCapability">The minimum CUDA compute capability required, if applicable.</param>
    internal record ExecutionProviderRequirements(
        string GpuVendor,
        string DeviceType,
        [property: JsonPropertyName("arch")] string Architecture,
        string MinComputeCapability);

    /// <summary>
    /// Represents locally stored information about an installed execution provider.
    /// </summary>
    /// <param name="Id">The unique identifier for the execution provider.</param>
    /// <param name="Version">The installed version of the execution provider.</param>
    /// <param name="RegistrationName">The registration name used to register the provider with ONNX Runtime.</param>
    /// <param name="LibraryFileName">The file name of the provider's native library.</param>
    internal record ExecutionProviderLocalInfo(
        string Id,
        string Version,
        string RegistrationName,
        string LibraryFileName);
}
