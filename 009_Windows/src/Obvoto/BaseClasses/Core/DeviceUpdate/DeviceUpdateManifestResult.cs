namespace Obvoto.BaseClasses.Core.DeviceUpdate;

// Exclude the class from coverage as have no control over generated code within
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
/// <summary>
/// Represents the outcome of fetching a device update manifest.
/// </summary>
/// <param name="Outcome">Outcome of fetching the manifest.</param>
/// <param name="RawJson">Raw JSON of the update manifest.</param>
/// <param name="UpdateData">The update manifest (<see langword="null"/> if no update is available).</param>
/// <param name="ErrorMessage">Additional details on the error (<see langword="null"/> if successful).</param>
/// <param name="FromCache">Whether the update was retrieved from the cache.</param>
public record DeviceUpdateManifestResult(DeviceUpdateOutcome Outcome, string RawJson, UpdateJsonModel UpdateData, string? ErrorMessage = null, bool FromCache = false)
{
}
