using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.BaseClasses.WinUI.Update;

/// <summary>
/// Content dialog displayed when an update fails to install. Shows an error message with the outcome details.
/// </summary>
public sealed partial class UpdateInstallErrorContentDialog : ContentDialogEx
{
    private readonly ILocalizationManager _localization;
    /// <summary>
    /// Private works here because x:Bind code is generated into this partial class.
    /// </summary>
    private  UpdateViewModel ViewModel { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateInstallErrorContentDialog"/> class.
    /// </summary>
    /// <param name="updateViewModel">The update view model containing error details.</param>
    /// <param name="localization">The localization manager for translations.</param>
    public UpdateInstallErrorContentDialog(UpdateViewModel updateViewModel, ILocalizationManager localization)
    {
        InitializeComponent();
        ViewModel = updateViewModel;
        _localization = localization;
    }

    /// <summary>
    /// Called only from the x:Bind in the XAML. The outcome's ToString() text is inserted into the
    /// translated message.
    /// </summary>
    private string GetErrorMessage(UpdateInstallOutcome outcome)
    {
        return _localization.GetFormatted("Update_InstallError_ErrorCode", outcome.ToString());
    }
}
