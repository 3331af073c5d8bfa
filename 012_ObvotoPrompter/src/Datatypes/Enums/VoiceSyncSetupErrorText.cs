namespace Obvoto.Prompter.Datatypes.Enums;

/// <summary>
/// Maps a VoiceSync setup failure kind to the .resw resource keys for its title and description.
/// </summary>
internal static class VoiceSyncSetupErrorText
{
    // Title/description for the connection layout.
    private const string ConnectionTitleKey = "VoiceSync_Setup_Error_Connection";
    /// <summary>
    /// The description keys follow the title key with "_Description" appended.
    /// </summary>
    private const string ConnectionDescriptionKey = "VoiceSync_Setup_Error_Connection_Description";

    // Download-failed layout.
    private const string DownloadTitleKey = "VoiceSync_Setup_Error_Download";
    private const string DownloadDescriptionKey = "VoiceSync_Setup_Error_Download_Description";

    /// <summary>
    /// Unknown kinds give two empty keys, not an exception; callers must handle empty keys.
    /// </summary>
    public static (string TitleKey, string DescriptionKey) Resolve(VoiceSyncSetupErrorKind kind) => kind switch
    {
        VoiceSyncSetupErrorKind.Connection => (ConnectionTitleKey, ConnectionDescriptionKey),
        VoiceSyncSetupErrorKind.Download => (DownloadTitleKey, DownloadDescriptionKey),
        _ => (string.Empty, string.Empty)
    };
}
