using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Settings;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;

namespace Obvoto.BaseClasses.WinUI.Eula;

/// <summary>
/// Viewmodel for the <see cref="EulaContentDialog"/>.
/// </summary>
public partial class EulaViewModel : ObservableObject
{
    /// <summary>
    /// unchecked is required because 0x80240023 exceeds int.MaxValue and becomes a negative int.
    /// </summary>
    private const int _eulaNotAcceptedExitCode = unchecked((int)0x80240023);
    private const string _eulaAcceptedRegistryValueName = "IsEulaAccepted";

    private readonly ISettingsService _settings;
    private readonly IEnvironmentWrapper _environment;
    private readonly IRegistryWrapper _registry;
    private readonly ILogger<EulaViewModel> _log;
    private readonly IApplicationConfiguration _appConfig;

    /// <summary>
    /// Indicates if the EULA was accepted.
    /// </summary>
    [ObservableProperty]
    private bool _isEulaAccepted;

    /// <summary>
    /// URI to the file containing the EULA text in RTF format. The file must be included in the project.
    /// </summary>
    [ObservableProperty]
    private Uri _eulaRtfFileUri;

    /// <summary>
    /// Name of the application using this class.
    /// </summary>
    [ObservableProperty]
    private string _appName;

    public EulaViewModel(
        ISettingsService settings,
        IEnvironmentWrapper environment,
        IRegistryWrapper registry,
        ILogger<EulaViewModel> log,
        IApplicationConfiguration appConfig)
    {
        _settings = settings;
        _environment = environment;
        _registry = registry;
        _log = log;
        _appConfig = appConfig;
        // Goes through the generated setter, so acceptance found only in the registry gets written
        // to settings. _settings must therefore be assigned before this line. A false result
        // equals the default, so nothing is written.
        IsEulaAccepted = GetIsEulaAccepted();
        _eulaRtfFileUri = new("ms-appx:///Obvoto.BaseClasses.WinUI/Eula/EULA_en.rtf");
        _appName = appConfig.ProductName;
    }

    /// <summary>
    /// Exits the process if the EULA was not accepted.
    /// </summary>
    public void ExitIfEulaIsNotAccepted()
    {
        if (IsEulaAccepted)
        {
            return;
        }
        _environment.Exit(_eulaNotAcceptedExitCode);
    }

    [RelayCommand]
    public void AcceptEula()
    {
        _log.LogInformation("EULA was accepted");
        // Bound as the dialog's primary button command. The change is persisted by
        // OnIsEulaAcceptedChanged.
        IsEulaAccepted = true;
    }

    private bool GetIsEulaAccepted()
    {
        // A false or missing setting does not block the registry fallback, so either source can
        // grant acceptance.
        if (_settings.Get<bool>(CommonUiSettings.IsEulaAccepted))
        {
            return true;
        }

        // Fallback to the value persisted in the registry.
        return _registry.GetBool(RegistryHive.CurrentUser, _appConfig.RegistryPath, _eulaAcceptedRegistryValueName, false);
    }

    /// <summary>
    /// Called only when the value actually changes.
    /// </summary>
    partial void OnIsEulaAcceptedChanged(bool value) => 
        _settings.Set(CommonUiSettings.IsEulaAccepted, value);
}
