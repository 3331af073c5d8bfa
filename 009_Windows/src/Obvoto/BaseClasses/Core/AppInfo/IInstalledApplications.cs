using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.AppInfo;

public interface IInstalledApplications
{
	IReadOnlyCollection<AppInfo> Applications { get; }
	
	/// <summary>
	/// A <see cref="Task"/> that resolves when the initial refresh (triggered by the constructor) has finished.
	/// <para>Awaiting this task will throw whatever exception is thrown by the initial refresh, if any.</para>
	/// </summary>
	Task InitialRefresh { get; }
	
	/// <summary>
	/// This is separate from InitialRefresh, which covers only the refresh that the constructor
	/// starts.
	/// </summary>
	Task Refresh();
}
