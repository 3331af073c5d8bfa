namespace Obvoto.BaseClasses.WinUI.Ui;

/// <summary>
/// Additional behaviors for the content of a <see cref="WindowDialogControl"/> with
/// <see cref="IContentDialog"/>. This enum alone is just a passive value but is read by the dialog control when it is shown.
/// </summary>
/// <remarks>
/// Can be merged with <see cref="DialogBehaviors"/>.
/// </remarks>
[Flags]
public enum DialogWindowBehaviors
{
    /// <summary>
    /// No additional behaviors. This is the default value for T.
    /// </summary>
    None = 0,
    /// <summary>
    /// <para>
    /// The dialog content's (presented with window dialog) HWND window's close button
    /// will be diabled completely when ShowDialogAsync begins. Supports multiple windows at the same time,
    /// remembering which windows need to be re-enabled. Integrates automatically with <see cref="DialogBehaviors.DisableWindowCloseButton"/>
    /// and with other <see cref="DialogWindowBehaviors"/>.
    /// </para>
    /// <para>
    /// Window close button is disabled using the DWM API border color method, which doesn't support transparent window titlebars (see
    /// https://learn.microsoft.com/en-us/windows/win32/api/dwmapi/nf-dwmapi-dwmsetwindowattribute#remarks).
    /// </para>
    /// <para>
    /// When using this behavior, the content's window background color and Mica material can appear faded or
    /// flickery when a titlebar dialog is shown, especially with the <see cref="DialogWindowBehaviors.IsModal"/>.
    /// This is likely because WinUI's titlebar is implemented using Win32 non-client area drawing, and
    /// our control implementation doesn't have enough information to prevent this flickering.
    /// </para>
    /// <para>
    /// This behavior only works when the application content is still using the transparent titlebar (so-called hybrid mode) and,
    /// around 2023, hasn't updated to the real transparent titlebar with client content in titlebar.
    /// </para>
    /// </summary>
    DisableWindowCloseButton = 1 << 0,
    /// <summary>
    /// Makes the HWND window modal to <c>WindowExtensions.WindowSubclassManager.SubclassedWindows</c> using a HWND Message Filter
    /// when ShowDialogAsync begins. Will not enable when another window is already modal to this window. The HWND Message Filter
    /// provides some mouse interaction state that the window (and non-client area) is not aware of without completely subclassing it. 
    /// </summary>
    /// <remarks>
    /// In modal mode extra steps must be taken to prevent the null owner window from escaping to the background above the
    /// owner window. A window handle is acquired by using Win32 API GetForegroundWindow(), a NULL (NULL check is performed) Owner HWND window is
    /// eventually set as the owner if we require modal capability in this behavior, and the owner window has been focused and made active by
    /// using Win32 API SetActiveWindow(). To keep this window active after the content dialog is closed, another Win32 API call
    /// SetForegroundWindow().
    /// </remarks>
    IsModal = 1 << 1,
    /// <summary>
    /// Ensures that any existing windows dialog within the same window(context) of the new dialog are closed. This prevents multiple dialog
    /// exceptions in <see cref="Microsoft.UI.Xaml.Controls.ContentDialog"/> which only supports a single dialog at a time.
    /// </summary>
    CloseExistingWindowDialogs = 1 << 2,
    /// <summary>
    /// Automatically determines the owner window while on any controls that aren't the titlebar control.
    /// </summary>
    /// <remarks>
    /// Attempt to use this option when the <see cref="DialogWindowBehaviors.IsModal"/> window behavior has been to the window behaviors directly
    /// instead of using the value -1 as the owner which will happen otherwise.
    /// </remarks>
    AutoChooseOwnerWindow = 1 << 3,
    /// <summary>
    /// Centers the window on its owner; without an owner the window is centered on the main window, where there is one.
    /// </summary>
    AppCenterFallback = 1 << 4,
    /// <summary>The same as <see cref="IsModal"/>.</summary>
    Modal = IsModal,
    /// <summary>Centers the window on its owner window (which the window does whenever it has one).</summary>
    CenterOnOwner = 1 << 5,
    /// <summary>The same as <see cref="CenterOnOwner"/>.</summary>
    OwnerCentered = CenterOnOwner,
}
