namespace Obvoto.Prompter.Models.Prompter.EGAVDS;

/// <summary>
/// Immutable identity information of a Prompter device as derived by EGAVDeviceSupport.
/// This type is used to determine if a given Prompter device corresponds to a known
/// display in the system.
/// <para />
/// <b>Warning: never change this class because it's a persisted object!</b>
/// </summary>
internal record PrompterIdentity(
    string UniqueId,
    string PersistentDisplayId)
{
}
