/*
 * Stores an update view model and a localization manager for this dialog, and builds a title by
 * formatting the "Update_IsInstalling_Title" resource with a product name.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.BaseClasses.WinUI.Update;

public sealed partial class UpdateIsInstallingContentDialog
{
    private readonly ILocalizationManager _localization;

    private UpdateViewModel ViewModel { get; }

    public UpdateIsInstallingContentDialog(UpdateViewModel updateViewModel, ILocalizationManager localization)
    {
        InitializeComponent();

        ViewModel = updateViewModel;
        _localization = localization;
    }

    /// <summary>
    /// Passes productName as the only format argument to the localized title template.
    /// </summary>
    private string GetTitle(string productName)
    {
        return _localization.GetFormatted("Update_IsInstalling_Title", productName);
    }
}
