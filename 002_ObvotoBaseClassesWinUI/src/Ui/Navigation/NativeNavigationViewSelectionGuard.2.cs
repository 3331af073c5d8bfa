namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

/// <summary>
///     Detects spurious changes of a navigation view's <c>SelectedItem</c> to <c>null</c>.
/// </summary>
public static class NativeNavigationViewSelectionGuard
{
    /// <summary>
    ///     Returns <c>true</c> when the selection changed from an item to
    ///     <c>null</c> without an intentional clear.
    /// </summary>
    /// <param name="oldValue">The previous <c>SelectedItem</c>.</param>
    /// <param name="newValue">The new <c>SelectedItem</c>.</param>
    /// <param name="isIntentionalClear">
    ///     Set to <c>true</c> by code paths that explicitly clear the
    ///     selection; the null write is then not treated as spurious.
    /// </param>
    public static bool IsSpuriousNullSelection(object oldValue, object newValue, bool isIntentionalClear)
    {
        // Only an item-to-null change counts; null-to-null and null-to-item are never spurious,
        // and an intentional clear always suppresses the result.
        return !isIntentionalClear && oldValue != null && newValue == null;
    }
}
