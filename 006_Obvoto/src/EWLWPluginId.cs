// C# side of the native EWLWPluginManager_API library: an enum of the native plug-in host, which is
// not part of this source. Wave Link uses only the name of its member (nameof), so only that
// member is declared.

/// <summary>
/// Ids of the plug-ins that the native plug-in host brings with it.
/// </summary>
public enum EWLWPluginId
{
    VoiceFocus,
}
