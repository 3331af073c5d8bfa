/*
 * A dialog telling the user the product is already up to date, holding the update view model and
 * localization manager passed to its constructor and building its message text from them.
 */
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.BaseClasses.WinUI.Update;

public sealed partial class UpdateIsUpToDateContentDialog : ContentDialogEx
{
    private readonly ILocalizationManager _localization;

    public UpdateIsUpToDateContentDialog(UpdateViewModel updateViewModel, ILocalizationManager localization)
    {
        InitializeComponent();

        ViewModel = updateViewModel;
        _localization = localization;
    }

    private UpdateViewModel ViewModel { get; }

    /// <summary>
    /// Fills the "Update_UpToDate_Desc" localized template with the product name and the version as
    /// rendered by ToObvotoString.
    /// </summary>
    private string GetDescription(string productName, Version currentVersion)
    {
        return _localization.GetFormatted("Update_UpToDate_Desc", productName, currentVersion.ToObvotoString());
    }
}
