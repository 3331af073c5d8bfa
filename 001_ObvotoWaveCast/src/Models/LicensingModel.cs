using Obvoto.WaveCast.Services;
using static Obvoto.WaveCast.Services.WaveCastAPI;

namespace Obvoto.WaveCast.Models;

/// <summary>
/// The licence check: a key goes to the engine, and only the engine's answer, reported back as a
/// licence state, unlocks the program.
/// </summary>
public class LicensingModel
{
    public record LicenseState(LicensingStates state, InvalidSerialKeyErrors error);

    public event BackendConnection.LicenseStateChangedHandler? LicenseStateChanged;
    public event BackendConnection.RemoteLicensingRequestAnsweredHandler? RemoteLicensingRequestAnswered;

    public LicensingModel(BackendConnection backendConnection)
    {
        backendConnection.LicenseStateChanged += state => LicenseStateChanged?.Invoke(state);
        backendConnection.RemoteLicensingRequestAnswered += accepted => RemoteLicensingRequestAnswered?.Invoke(accepted);
    }

    public bool GetUnlocked() => WaveCastAPI.GetLicensed();

    public bool VerifyLicenseKey(string serialKey) => WaveCastAPI.ValidateLicense(serialKey);
}
