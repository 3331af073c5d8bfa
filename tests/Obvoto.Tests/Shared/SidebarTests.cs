/*
 * Covers sidebar customisation end to end. A layout is edited through the layout service and
 * stored in the settings, then reread by a second service over the same mock file system. The
 * reread layout feeds SidebarListComposer, which turns section contents into one list with
 * separators. SidebarListReconciler.PlanEdits turns an old list into a new one as removals
 * followed by insertions, and returns null when only a whole replacement would do.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.DependencyInjection;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Sidebar;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Xunit;

namespace Obvoto.Tests.Shared;

// The layout the user arranges is stored through the settings, composed into the sidebar list, and the
// sidebar is brought to its new list with removals, then insertions, never rebuilding an item.
public class SidebarTests
{
	/// <summary>
	/// devices cannot be hidden but its dynamic items can; in tools, shortcuts can be hidden and
	/// settings cannot; help can be hidden.
	/// </summary>
	private static readonly SidebarLayoutDefinition Definition = new([
		new("devices", IsHideable: false) { DynamicItems = new(IsHideable: true) },
		new("tools", IsHideable: true) { Pages = [new("shortcuts", IsHideable: true), new("settings", IsHideable: false)] },
		new("help", IsHideable: true),
	]);

	/// <summary>
	/// Each call builds its own container, so a second call rereads what the first stored.
	/// </summary>
	private static ISidebarLayoutService LayoutService(MockFileSystem fileSystem) => new ServiceCollection()
		.AddSingleton<ISettingsService>(SettingsTests.Open(fileSystem))
		.AddSidebarCustomization(Definition)
		.BuildServiceProvider()
		.GetRequiredService<ISidebarLayoutService>();

	[Fact]
	public void ArrangedLayout_IsStoredAndComposesTheSidebarAfterAReload()
	{
		var fileSystem = new MockFileSystem();
		var service = LayoutService(fileSystem);
		// The move by -1 takes help one step forward: devices, tools, help becomes devices, help,
		// tools.
		service.Update(service.Current
			.WithHidden(new("devices", "mic"), true)
			.WithHidden(new("tools", "shortcuts"), true)
			.WithMoved(new(SidebarLayoutDefinition.SectionsGroup, "help"), -1, [], _ => true));

		var layout = LayoutService(fileSystem).Current;
		// The Add item has a null id, so no hide flag applies to it; tools shows only settings,
		// because shortcuts is hidden.
		var items = SidebarListComposer.Compose(layout, section => section switch
		{
			"devices" => new SidebarSectionContent<string>([]) { Dynamic = [new("cam", ["Camera"]), new("mic", ["Mic"]), new(null, ["Add"])] },
			"tools" => new SidebarSectionContent<string>(layout.GetShownOrder("tools")),
			_ => new SidebarSectionContent<string>(["Help"]),
		}, _ => "--");

		// Camera and Add from devices, then help, then tools, with "--" between each pair of
		// sections.
		Assert.Equal(["Camera", "Add", "--", "Help", "--", "settings"], items);
	}

	[Fact]
	public void Compose_LeavesOutSectionsThatShowNothingWithTheirSeparators()
	{
		// mic, the only dynamic item of devices, is hidden.
		var layout = SidebarLayout.CreateDefault(Definition).WithHidden(new("devices", "mic"), true);

		var items = SidebarListComposer.Compose(layout, section => section switch
		{
			"devices" => new SidebarSectionContent<string>(["Devices header"]) { Dynamic = [new("mic", ["Mic"])] },
			"tools" => null,
			_ => new SidebarSectionContent<string>(["Help"]),
		}, _ => "--");

		// devices drops out despite its header, and tools gives null, so only Help remains, with
		// no separator.
		Assert.Equal(["Help"], items);
	}

	[Fact]
	public void StoredLayoutOfAnotherVersion_DropsUnknownIdsAndPlacesNewOnesAfterTheirPredecessor()
	{
		var fileSystem = new MockFileSystem();
		// The stored order names an unknown "gone" and omits tools; settings is listed as hidden
		// though it cannot be hidden.
		fileSystem.AddFile("/appdata/settings.json", new MockFileData("""
			{ "General": { "SidebarLayout": { "Groups": { "Sections": ["help", "gone", "devices"] }, "Hidden": ["settings", "help"] } } }
			"""));

		var layout = LayoutService(fileSystem).Current;

		// gone is dropped, and tools is placed after devices, the section before it in the
		// definition.
		Assert.Equal(["help", "devices", "tools"], layout.GetOrder(SidebarLayoutDefinition.SectionsGroup));
		Assert.True(layout.IsHidden(new(SidebarLayoutDefinition.SectionsGroup, "help")));
		// settings stays shown, since it is declared not hideable.
		Assert.False(layout.IsHidden(new("tools", "settings")));
	}

	[Fact]
	public void Reset_StoresNothingAndIsReportedOnce()
	{
		var fileSystem = new MockFileSystem();
		var service = LayoutService(fileSystem);
		service.Update(service.Current.WithHidden(new(SidebarLayoutDefinition.SectionsGroup, "help"), true));
		var changes = 0;
		service.Changed += (_, _) => changes++;

		service.Reset();
		// The second Reset changes nothing and raises no event.
		service.Reset();

		Assert.True(service.Current.IsDefault);
		Assert.Equal(1, changes);
		// After a reset the settings file holds no layout entry.
		Assert.DoesNotContain("SidebarLayout", fileSystem.File.ReadAllText("/appdata/settings.json"));
	}

	[Fact]
	public void PlanEdits_RemovesBackToFrontThenInsertsFrontToBack()
	{
		string a = "A", b = "B", c = "C", d = "D";

		// A,B,C to A,D,C: remove B at index 1, then insert D at index 1.
		var edits = SidebarListReconciler.PlanEdits(new[] { a, b, c }, new[] { a, d, c });

		Assert.Equal(new[] { new SidebarListEdit<string>(false, 1, b), new SidebarListEdit<string>(true, 1, d) }, edits);
	}

	[Fact]
	public void PlanEdits_SharedItemsInAnotherOrderOrRepeated_NeedsAWholeReplacement()
	{
		string a = "A", c = "C";

		// Reordered shared items, or repeated ones, make the plan null; equal lists give an empty
		// plan.
		Assert.Null(SidebarListReconciler.PlanEdits(new[] { a, "B", c }, new[] { c, a }));
		Assert.Null(SidebarListReconciler.PlanEdits(new[] { a, a }, new[] { a }));
		Assert.Empty(SidebarListReconciler.PlanEdits(new[] { a, c }, new[] { a, c })!);
	}
}
