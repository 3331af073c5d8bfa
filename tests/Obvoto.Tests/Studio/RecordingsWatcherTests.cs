/*
 * The first two tests check RecordingsWatcherService against a substituted IRecordingsModel and
 * file system. Every FileSystemWatcher the service creates is recorded by path, so the tests can
 * raise its Deleted and Renamed events and count RefreshRecordings calls. The third test uses a
 * real RecordingsModel over a MockFileSystem reached through an IFileSystemEx substitute, and
 * checks which file the list holds before and after a deletion.
 */
using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Models;
using Obvoto.Studio.Services;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// A recording deleted or renamed outside Studio refreshes the recordings list, through the dispatcher's
// debounce; other files, and a folder that doesn't exist yet, are left alone. The file system's watcher and the
// dispatcher are WinUI/OS services and are substituted: the dispatcher runs what it is given at once. The list, refreshed
// over an in-memory disk, holds the newest finished recording (an empty file is a cancelled one) and drops deleted ones.
public class RecordingsWatcherTests
{
	private readonly IRecordingsModel _recordings = Substitute.For<IRecordingsModel>();
	private readonly IFileSystem _fileSystem = Substitute.For<IFileSystem>();
	/// <summary>
	/// The debounce timer the service gets from dispatcher.CreateTimer.
	/// </summary>
	private readonly IDispatcherQueueTimerWrapper _debounce = Substitute.For<IDispatcherQueueTimerWrapper>();
	/// <summary>
	/// Each watcher the service creates, keyed by the folder it was created for, in creation order.
	/// </summary>
	private readonly Dictionary<string, IFileSystemWatcher> _watchers = [];
	private readonly RecordingsWatcherService _service;

	public RecordingsWatcherTests()
	{
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		dispatcher.CreateTimer().Returns(_debounce);
		dispatcher.TryEnqueue(Arg.Do<DispatcherQueueHandler>(callback => callback())).Returns(true);
		// Only a 500 ms debounce runs its action immediately; a call with any other delay would
		// never run and would refresh nothing.
		_debounce.When(timer => timer.Debounce(Arg.Any<Action>(), TimeSpan.FromMilliseconds(500), Arg.Any<bool>())).Do(call => call.Arg<Action>()());
		// Only paths under /videos exist, so /missing counts as an absent folder.
		_fileSystem.Directory.Exists(Arg.Is<string>(path => path.StartsWith("/videos"))).Returns(true);
		// Each new watcher is stored under its folder; the filter must be "*.*" for the substitute
		// to answer.
		_fileSystem.FileSystemWatcher.New(Arg.Any<string>(), "*.*").Returns(call => _watchers[call.ArgAt<string>(0)] = Substitute.For<IFileSystemWatcher>());
		_recordings.GetRecordingsDirectory().Returns("/videos");
		_service = new RecordingsWatcherService(_recordings, _fileSystem, dispatcher, NullLogger<RecordingsWatcherService>.Instance);
	}

	private static void Delete(IFileSystemWatcher watcher, string name) =>
		watcher.Deleted += Raise.Event<FileSystemEventHandler>(watcher, new FileSystemEventArgs(WatcherChangeTypes.Deleted, "/videos", name));

	/// <summary>
	/// RenamedEventArgs takes the new name before the old one.
	/// </summary>
	private static void Rename(IFileSystemWatcher watcher, string from, string to) =>
		watcher.Renamed += Raise.Event<RenamedEventHandler>(watcher, new RenamedEventArgs(WatcherChangeTypes.Renamed, "/videos", to, from));

	[Fact]
	public void DeletingOrRenamingARecording_RefreshesTheList()
	{
		_service.Start();
		var watcher = _watchers["/videos"];
		// Start both creates the watcher and enables its events.
		Assert.True(watcher.EnableRaisingEvents);

		Delete(watcher, "Clip.mp4");
		// The extension check ignores case, and each event refreshes on its own: the two deletes
		// and the rename add up to three refreshes. The rename counts because its old name was a
		// .png.
		Delete(watcher, "Clip.MP4");
		Rename(watcher, "Snapshot.png", "Snapshot.bak");

		_recordings.Received(3).RefreshRecordings();
	}

	[Fact]
	public void OtherFiles_AMissingFolderAndAStoppedWatcher_RefreshNothing_AndANewFolderIsFollowed()
	{
		_service.Start();
		var first = _watchers["/videos"];
		// A .txt delete and a .tmp-to-.bak rename touch no recording on either side, so they
		// refresh nothing.
		Delete(first, "notes.txt");
		Rename(first, "draft.tmp", "draft.bak");

		_recordings.GetRecordingsDirectory().Returns("/missing");
		_recordings.RecordingsDirectoryChanged += Raise.Event();
		// Switching to a missing folder disables the old watcher and creates no new one.
		Assert.False(first.EnableRaisingEvents);
		Assert.Single(_watchers);

		_recordings.GetRecordingsDirectory().Returns("/videos/new");
		_recordings.RecordingsDirectoryChanged += Raise.Event();
		// After Dispose, a further folder change creates no watcher.
		_service.Dispose();
		_recordings.RecordingsDirectoryChanged += Raise.Event();

		_recordings.DidNotReceive().RefreshRecordings();
		Assert.Equal(["/videos", "/videos/new"], _watchers.Keys);
		// Dispose also leaves the watcher for the new folder disabled.
		Assert.False(_watchers["/videos/new"].EnableRaisingEvents);
	}

	[Fact]
	public void TheList_TakesTheNewestFinishedRecording_AndDropsADeletedOne()
	{
		var disk = new MockFileSystem();
		var start = new DateTimeOffset(2026, 5, 1, 12, 0, 0, TimeSpan.Zero);
		disk.AddFile("/videos/Interview.mp4", new MockFileData("video") { CreationTime = start });
		disk.AddFile("/videos/Outro.MP4", new MockFileData("video") { CreationTime = start.AddMinutes(1) });
		disk.AddFile("/videos/Cancelled.mp4", new MockFileData("") { CreationTime = start.AddMinutes(2) });
		disk.AddFile("/videos/notes.txt", new MockFileData("text") { CreationTime = start.AddMinutes(3) });
		// Forwards File, Directory and DirectoryInfo to the mock disk.
		var files = Substitute.For<IFileSystemEx>();
		files.File.Returns(disk.File);
		files.Directory.Returns(disk.Directory);
		files.DirectoryInfo.Returns(disk.DirectoryInfo);
		var settings = SettingsTests.Open(disk);
		settings.Set(Settings.RecordingsDirectory, "/videos");
		var recordings = new RecordingsModel(settings, TimeProvider.System, Substitute.For<ILauncherWrapper>(), files, Substitute.For<IEnvironmentWrapper>(),
			Substitute.For<IThumbnailProvider>(), Substitute.For<IMediaFoundationInfo>(), NullLogger<RecordingsModel>.Instance);

		recordings.UpdateRecordings();
		// The list holds Outro.MP4 alone. Cancelled.mp4 is newer but empty, notes.txt is newer but
		// not a video, and Interview.mp4 is older.
		Assert.Equal(["Outro.MP4"], recordings.Recordings.Select(recording => recording.FileName));
		disk.File.Delete("/videos/Outro.MP4");
		recordings.RefreshRecordings();
		// Once Outro.MP4 is gone, the refresh falls back to Interview.mp4, the only finished
		// recording left.
		Assert.Equal(["Interview.mp4"], recordings.Recordings.Select(recording => recording.FileName));
	}
}
