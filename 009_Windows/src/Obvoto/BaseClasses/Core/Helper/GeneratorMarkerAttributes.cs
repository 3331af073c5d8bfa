using System;

// Marker attributes named by 012 (VirtualPrompterAccessGate, HardwarePrompterEntitlementSource).
// They carry no behaviour: no source generator is in the build, so the interface a class marked
// [GenerateAutoInterface] implements and the registration [RegisterAsSingle] implies must be written
// by hand. Declared in the global namespace, where the callers find them without a using.

/// <summary>Marks a class whose public members form its interface I&lt;ClassName&gt;.</summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class GenerateAutoInterfaceAttribute : Attribute
{
}

/// <summary>Marks a class that is registered as a singleton for its interfaces.</summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class RegisterAsSingleAttribute : Attribute
{
}
