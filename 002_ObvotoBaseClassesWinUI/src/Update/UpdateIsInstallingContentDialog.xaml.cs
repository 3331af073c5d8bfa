/*
 * Code-behind for an update-installing dialog: the constructor builds the XAML tree, then keeps
 * the view model and localization manager, which the two helpers use to fill localized text
 * templates with a product name.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml;

namespace Obvoto.BaseClasses.WinUI.Update;

public sealed partial class UpdateIsInstallingContentDialog {
    private readonly ILocalizationManager _localization;

    private UpdateViewModel ViewModel { get; }

    public UpdateIsInstallingContentDialog(UpdateViewModel updateViewModel, ILocalizationManager localization) {
        InitializeComponent();
        ViewModel = updateViewModel;
        _localization = localization;
    }

    /// <summary>
    /// Fills the title template with the full product name, while GetDescription fills its template
    /// with the short name.
    /// </summary>
    private string GetTitle(string productName)
        => _localization.GetFormatted("Update_IsInstalling_Title", productName);

    private string GetDescription(string productNameShort)
        => _localization.GetFormatted("Update_IsInstalling_Desc", productNameShort);
}
