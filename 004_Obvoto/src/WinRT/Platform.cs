namespace WinRT
{
    /// <summary>
    /// The generic instantiations import this class's static members (using static WinRT.Platform);
    /// none of them calls one, so it declares none. The runtime's own Platform class is internal to
    /// WinRT.Runtime and cannot be imported from here.
    /// </summary>
    internal static class Platform
    {
    }
}
