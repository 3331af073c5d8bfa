namespace Obvoto.Prompter;

/// <summary>
/// Marks a service that lives once per process. The prompter registers it as a singleton in
/// <see cref="IPrompter.RegisterServices"/>; the attribute records that choice at the class.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class RegisterAsSingleAttribute : Attribute;

/// <summary>
/// Marks a class whose public members make up an interface of the same name with an I prefix,
/// kept beside it (for example IVirtualPrompterAccessGate).
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class GenerateAutoInterfaceAttribute : Attribute;
