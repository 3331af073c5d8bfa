namespace Obvoto.Prompter.Editor;

/// <summary>
/// Interface defined in the application, that the editor webview consumes.
/// </summary>
internal interface IObvotoService
{
    /// <summary>
    /// Finish a communication between the plugin, host, and editor.
    /// </summary>
    /// <param name="uuid">The action's unique identifier.</param>
    /// <returns>Task.</returns>
    public Task CommunicatedAsync(string uuid);

    /// <summary>
    /// Finish a devices communication between the plugin, host, and editor.
    /// </summary>
    /// <param name="uuid">The action's unique identifier.</param>
    /// <returns>Task.</returns>
    public Task DevicesAsync(string uuid, Device[] devices);

    /// <summary>
    /// Passes the patch content to the plugin.
    /// </summary>
    /// <param name="content">The content.</param>
    /// <returns>Task.</returns>
    public Task PatchContentAsync(string content);

    /// <summary>
    /// Restores the editor's view to the specified scroll position.
    /// </summary>
    /// <param name="scrollTop">The scroll top.</param>
    /// <returns>Task.</returns>
    public Task RestoreScrollPositionAsync(int scrollTop);

    /// <summary>
    /// Restores the editor's view to the specified zoom value.
    /// </summary>
    /// <param name="zoom">The zoom value.</param>
    /// <returns>Task.</returns>
    public Task RestoreZoomValueAsync(double zoom);

    /// <summary>
    /// Sends the provided strings to the editor.
    /// </summary>
    /// <param name="strings">The strings.</param>
    public Task SendStringsAsync(EditorStrings strings);

    /// <summary>
    /// Shows the editor's search field. If <paramref name="selection"/> is not empty, prepopulates the search.
    /// </summary>
    /// <param name="selection">The selection.</param>
    /// <returns>Task.</returns>
    public Task ShowSearchAsync(string selection);

    /// <summary>
    /// Instructs the editor to load the provided markdown.
    /// </summary>
    /// <param name="markdown">The markdown.</param>
    /// <returns>Task.</returns>
    public Task<bool> LoadMarkdownAsync(string markdown, EditorLoadMarkdownOptions options);

    /// <summary>
    /// Instructs the editor to clear the current document.
    /// </summary>
    /// <param name="preserveFormatting">Whether to preserve current formatting.</param>
    /// <returns>Task.</returns>
    public Task ClearContentAsync(bool preserveFormatting);

    /// <summary>
    /// Instructs the editor to apply formatting for the specified block type.
    /// </summary>
    /// <param name="blockType">The block type (heading1, heading2, body, etc.).</param>
    /// <returns>Task.</returns>
    public Task SetBlockTypeAsync(EditorBlockType blockType);

    /// <summary>
    /// Instructs the editor to toggle bold formatting on the current selection.
    /// </summary>
    /// <returns>Task.</returns>
    public Task ToggleBoldAsync();

    /// <summary>
    /// Instructs the editor to toggle italic formatting on the current selection.
    /// </summary>
    /// <returns>Task.</returns>
    public Task ToggleItalicAsync();

    /// <summary>
    /// Instructs the editor to toggle underline formatting on the current selection.
    /// </summary>
    /// <returns>Task.</returns>
    public Task ToggleUnderlineAsync();

    /// <summary>
    /// Instructs the editor to toggle strikethrough formatting on the current selection.
    /// </summary>
    /// <returns>Task.</returns>
    public Task ToggleStrikethroughAsync();

    /// <summary>
    /// Instructs the editor to apply text alignment to the current selection.
    /// </summary>
    /// <param name="alignment">The text alignment (left, center, right, justify).</param>
    /// <returns>Task.</returns>
    public Task SetTextAlignmentAsync(EditorTextAlignment alignment);
}
