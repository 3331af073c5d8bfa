namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

/// <summary>
/// Classifies whether a mid-toggle <c>NavigationView.SelectedItem</c> value is a legitimate
/// consequence of the explicit toggle or the native sync bouncing the state back.
/// </summary>
/// <remarks>
/// While a pane toggle is in flight, the native side can write <c>null</c> to <c>SelectedItem</c>.
/// We detect that shape: the new value is spurious when it is null, the old value was non-null,
/// and the clear was not intentional.
/// </remarks>
public static class NativeNavigationViewSelectionGuard
{
    /// <summary>
    /// True only when the <c>SelectedItem</c> callback looks like the native pane-toggle sync bouncing
    /// the state back, rather than a consequence of our explicit toggle / user interaction.
    /// </summary>
    /// <remarks>
    /// Requires <paramref name="isIntentionalClear"/> to be false.
    /// </remarks>
    public static bool IsSpuriousNullSelection(object? oldValue, object? newValue, bool isIntentionalClear)
    {
        // Only a change from non-null to null counts. Null to null, or any change to a non-null
        // value, is treated as legitimate. An intentional clear is never spurious.
        return !isIntentionalClear && oldValue is not null && newValue is null;
    }
}
