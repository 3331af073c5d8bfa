namespace Obvoto.Prompter.Editor;

/// <summary>
/// Interface defined in WebKit embedded in the script editor.
/// </summary>
internal interface IObvotoApi
{
    /// <summary>
    /// Notifies the host that all editor bridges are ready to communicate.
    /// </summary>
    /// <returns>Task.</returns>
    public Task CommunicateAsync();

    /// <summary>
    /// Notifies the host that the content in the editor has been automatically saved.
    /// </summary>
    /// <returns>Task.</returns>
    public Task ContentAutosavedAsync(string content);

    /// <summary>
    /// Notifies the host that the content should be patched with the provided content.
    /// </summary>
    /// <returns>Task.</returns>
    public Task<ContentPatchNotification?> ContentPatchAsync();

    /// <summary>
    /// Notifies the host that the content has been saved.
    /// </summary>
    /// <returns>Task.</returns>
    public Task ContentSaveAsync(string content);

    /// <summary>
    /// Notifies the host that a request to deliver a log message to the telemetry endpoint has been made.
    /// </summary>
    /// <returns>Task.</returns>
    public Task LogAsync(LogNotification notification);

    /// <summary>
    /// Notifies the host that the presenter should be shown.
    /// </summary>
    /// <param name="startIndex">The start index.</param>
    /// <returns>Task.</returns>
    public Task PresentAsync(int? startIndex);

    /// <summary>
    /// Notifies the host that the scroll position in the script editor has changed.
    /// </summary>
    /// <returns>Task.</returns>
    public Task ScrollChangedAsync(int scrollTop, int scrollHeight, int clientHeight, double gap);

    /// <summary>
    /// Notifies the host that the selection in the script editor has changed.
    /// </summary>
    /// <returns>Task.</returns>
    public Task SelectionChangedAsync(int selection, int selectionStart, int selectionEnd);

    /// <summary>
    /// Notifies the host that a keyboard shortcut has been pressed.
    /// </summary>
    /// <returns>Task.</returns>
    public Task ShortcutAsync(EditorShortcut shortcut);

    /// <summary>
    /// Notifies the host that the zoom has changed.
    /// </summary>
    /// <returns>Task.</returns>
    public Task ZoomChangedAsync(double zoom);
}
