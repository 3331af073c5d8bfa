namespace Obvoto.BaseClasses.WinUI.Ui;

/// <summary>
/// Additional behaviors for the content of a <see cref="WindowDialogControl"/> with
/// <see cref="IContentDialog"/>. This enum alone is just a passive value but is read by the dialog control when it becomes enabled.
/// </summary>
/// <remarks>
/// Can be merged with <see cref="DialogWindowBehaviors"/>. Never combine
/// <see cref="DialogBehaviors.DisableWindowCloseButton"/> with <see cref="DialogWindowBehaviors.DisableWindowCloseButton"/>
/// or an exception will be thrown.
/// </remarks>
[Flags]
public enum DialogBehaviors
{
    /// <summary>
    /// No additional behaviors. This is the default value.
    /// </summary>
    None = 0,
    /// <summary>
    /// <para>
    /// The close button (composite caption/titlebar close button) will be disabled when the <see cref="WindowDialogControl"/> becomes enabled
    /// and re-enabled when the <see cref="WindowDialogControl"/> becomes disabled.
    /// </para>
    /// <para>
    /// The close button is disabled using the DWM API border color method, which doesn't support transparent window titlebars (see
    /// https://learn.microsoft.com/en-us/windows/win32/api/dwmapi/nf-dwmapi-dwmsetwindowattribute#remarks).
    /// </para>
    /// <para>
    /// This method only works when the application content is still using the transparent titlebar (so-called hybrid mode)
    /// and, around 2023, hasn't updated to the real transparent titlebar with client content in titlebar. Notice that the interactive WinUI window's hosting
    /// of titlebar can still seem to be flickering slightly when ContentDialog OR window close button disable is performed. Nonetheless, this works today.
    /// </para>
    /// </summary>
    DisableWindowCloseButton = 1 << 0,
    /// <summary>The same as <see cref="None"/>.</summary>
    Default = None,
    /// <summary>A dialog in its owner window is always modal to it, so this adds nothing to <see cref="None"/>.</summary>
    IsModal = None,
    /// <summary>The user can't close the owner window while the dialog is open: <see cref="DisableWindowCloseButton"/>.</summary>
    Mandatory = DisableWindowCloseButton,
}
