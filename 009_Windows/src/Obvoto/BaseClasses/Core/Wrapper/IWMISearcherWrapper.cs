using System;
using System.Management;

namespace Obvoto.BaseClasses.Core.Wrapper;

/// <summary>
/// A class to search for information using WMI.
/// Example of a query:
///     SELECT * FROM Win32_Processor
/// <para>
/// More info here:
///     https://msdn.microsoft.com/en-gb/library/windows/desktop/aa394373(v=vs.85).aspx
/// </para>
/// </summary>
public interface IWmiSearcherWrapper : IDisposable
{
    /// <summary>
    /// The filter and the property list are optional; null leaves them unset. Call this before
    /// enumerating.
    /// </summary>
    void SetQuery(string name, string filter = null, string[] propertiesFilter = null);
    /// <summary>
    /// Executes the action for the first occurrence found
    /// </summary>
    void EnumerateFirstItem(Action<ManagementObject> actionToExecuteForItem);
    /// <summary>
    /// Calls the action once for every result row.
    /// </summary>
    void EnumerateItems(Action<ManagementObject> actionToExecuteForEachItem);
}
