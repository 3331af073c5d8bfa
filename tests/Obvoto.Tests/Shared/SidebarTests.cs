using Obvoto.BaseClasses.Core.Sidebar;
using Xunit;

namespace Obvoto.Tests.Shared;

// S12: the sidebar is brought to its new layout with removals, then insertions, never rebuilding an item.
public class SidebarTests
{
	[Fact]
	public void PlanEdits_RemovesBackToFrontThenInsertsFrontToBack()
	{
		string a = "A", b = "B", c = "C", d = "D";

		var edits = SidebarListReconciler.PlanEdits(new[] { a, b, c }, new[] { a, d, c });

		Assert.Equal(new[] { new SidebarListEdit<string>(false, 1, b), new SidebarListEdit<string>(true, 1, d) }, edits);
	}

	[Fact]
	public void PlanEdits_SharedItemsInAnotherOrderOrRepeated_NeedsAWholeReplacement()
	{
		string a = "A", c = "C";

		Assert.Null(SidebarListReconciler.PlanEdits(new[] { a, "B", c }, new[] { c, a }));
		Assert.Null(SidebarListReconciler.PlanEdits(new[] { a, a }, new[] { a }));
		Assert.Empty(SidebarListReconciler.PlanEdits(new[] { a, c }, new[] { a, c })!);
	}
}
