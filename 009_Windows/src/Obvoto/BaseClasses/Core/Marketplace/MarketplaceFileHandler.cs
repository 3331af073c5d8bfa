using System.Diagnostics;
using System.IO.Abstractions;
using Obvoto.BaseClasses.Core.Wrapper;
using Microsoft.Extensions.Logging;
using static Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures;
using Environment = System.Environment;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// Handles all file system operations for the marketplace, including moving files, copying items,
/// processing unzipped content, and managing admin elevation
/// </summary>
/// <summary>
/// Initializes a new instance of the <see cref="MarketplaceFileHandler"/> class
/// </summary>
/// <param name="fileSystem">The file system abstraction</param>
/// <param name="environmentWrapper">The environment wrapper for accessing special folder paths</param>
/// <param name="log">The logger instance</param>
public class MarketplaceFileHandler(IFileSystem fileSystem, IEnvironmentWrapper environmentWrapper, ILogger<MarketplaceFileHandler> log)
{
	private readonly IFileSystem _fileSystem = fileSystem;
	private readonly IEnvironmentWrapper _environmentWrapper = environmentWrapper;
	private readonly ILogger<MarketplaceFileHandler> _log = log;

	/// <summary>
	/// Gets the AppData roaming folder path
	/// </summary>
	public string AppDataRoamingPath
	{
		get
		{
			return _environmentWrapper.GetFolderPath(Environment.SpecialFolder.ApplicationData);
		}
	}

	/// <summary>
	/// Gets the user's Documents folder path
	/// </summary>
	public string DocumentsPath
	{
		get
		{
			return _environmentWrapper.GetFolderPath(Environment.SpecialFolder.MyDocuments);
		}
	}

	/// <summary>
	/// Gets the CommonProgramFiles folder path
	/// </summary>
	public string ProgramFilesCommonPath
	{
		get
		{
			return _environmentWrapper.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
		}
	}
	/// <summary>
	/// For each top-level item in the unzipped folder path, processes it with the handler for its extension
	/// </summary>
	public async Task ProcessUnzippedItemAsync(string filePath, ItemInfo itemInfo, Dictionary<string, Func<string, ItemInfo, Task<int>>> fileExtension2HandlerMap)
	{
		// Entries are processed one at a time in order. An exception from a handler propagates and
		// leaves the remaining entries unprocessed.
		_log.LogInformation("Processing unzipped item at path: {sourcePath}", filePath);
		string[] items = _fileSystem.Directory.GetFileSystemEntries(filePath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
		foreach (string item in items)
		{
			await ProcessItemAsync(item, itemInfo, fileExtension2HandlerMap);
		}
	}

	/// <summary>
	/// Invokes the handler registered for the item's file extension, if any
	/// </summary>
	public async Task ProcessItemAsync(string filePath, ItemInfo itemInfo, Dictionary<string, Func<string, ItemInfo, Task<int>>> fileExtension2HandlerMap)
	{
		_log.LogInformation("Processing item at path: {sourcePath}", filePath);
		// The extension is lower-cased and includes its dot, so map keys must look like ".zip".
		// Entries with no matching key are skipped, and the handler's int result is ignored.
		string fileExtension = _fileSystem.Path.GetExtension(filePath).ToLower();
		if (fileExtension2HandlerMap.TryGetValue(fileExtension, out Func<string, ItemInfo, Task<int>>? handler))
		{
			await handler(filePath, itemInfo);
		}
	}


	/// <summary>
	/// Renames a file or directory to the destination name and copies it to the destination folder
	/// </summary>
	/// <param name="sourcePath">The source file or directory path</param>
	/// <param name="destinationPath">The destination path, including the new name</param>
	/// <param name="overwrite">Whether to overwrite existing files/folders</param>
	/// <param name="needAdminMode">Whether to use admin elevation for the copy operation</param>
	/// <returns>True if copy succeeded, false otherwise</returns>
	public async Task<bool> CopyItemToPath(string sourcePath, string destinationPath, bool overwrite, bool needAdminMode)
	{
		string newName = _fileSystem.Path.GetFileName(destinationPath);
		string? destinationFolder = _fileSystem.Path.GetDirectoryName(destinationPath);

		if (destinationFolder == null)
		{
			_log.LogError("Failed to get destination folder from path: {destinationPath}", destinationPath);
			return false;
		}

		string? sourceFolder = _fileSystem.Path.GetDirectoryName(sourcePath);
		if (sourceFolder == null)
		{
			_log.LogError("Failed to get source folder from path: {sourcePath}", sourcePath);
			return false;
		}

		string renamedSourcePath = _fileSystem.Path.Combine(sourceFolder, newName);
		// The item is first renamed beside its source, so it lands in the destination folder
		// already carrying the new name. For example, C:\tmp\x\a.dll with destination
		// C:\Plugins\b.dll becomes C:\tmp\x\b.dll and is then copied to C:\Plugins\b.dll. The
		// rename stays on disk even if the later copy fails.
		if (renamedSourcePath != sourcePath)
		{
			// A leftover item that already has the new name beside the source is removed so the
			// move below does not collide with it.
			if (!string.IsNullOrEmpty(renamedSourcePath) && FileOrDirectoryExists(renamedSourcePath))
			{
				try
				{
					TryDeleteFileOrDirectory(renamedSourcePath);
					_log.LogInformation("Deleted existing file at path: {renamedSourcePath}", renamedSourcePath);
				}
				catch (IOException ex)
				{
					_log.LogError(ex, "Failed to delete existing file at path: {renamedSourcePath}", renamedSourcePath);
					return false;
				}
				catch (UnauthorizedAccessException ex)
				{
					_log.LogError(ex, "Access denied when deleting existing file at path: {renamedSourcePath}", renamedSourcePath);
					return false;
				}
			}
			try
			{
				TryMoveFileOrDirectory(sourcePath, renamedSourcePath);
				_log.LogInformation("Renamed file from {sourcePath} to {renamedSourcePath}", sourcePath, renamedSourcePath);
			}
			catch (IOException ex)
			{
				_log.LogError(ex, "Failed to rename file from {sourcePath} to {renamedSourcePath}", sourcePath, renamedSourcePath);
				return false;
			}
			catch (UnauthorizedAccessException ex)
			{
				_log.LogError(ex, "Access denied when renaming file from {sourcePath} to {renamedSourcePath}", sourcePath, renamedSourcePath);
				return false;
			}
		}

		// When the name already matched, renamedSourcePath equals sourcePath and the original item
		// is copied unchanged.
		bool copySucceeded = await CopyItemToFolder(renamedSourcePath, destinationFolder, overwrite, needAdminMode);
		if (copySucceeded)
		{
			_log.LogInformation("Copied item to path: {destinationPath}", destinationPath);
		}
		else
		{
			_log.LogError("Failed to copy item to path: {destinationPath}", destinationPath);
		}

		return copySucceeded;
	}

	/// <summary>
	/// Copies a file or directory to the destination folder, optionally overwriting existing items and using admin elevation if needed
	/// </summary>
	/// <param name="sourcePath">The source file or directory path</param>
	/// <param name="destinationFolder">The target destination folder path</param>
	/// <param name="overwrite">Whether to overwrite existing files/folders at the destination</param>
	/// <param name="needAdminMode">Whether to use admin elevation for the copy operation</param>
	/// <returns>True if copy succeeded, false otherwise</returns>
	public async Task<bool> CopyItemToFolder(string sourcePath, string destinationFolder, bool overwrite, bool needAdminMode)
	{
		// 1. Determine the full destination path for the item
		string itemName = _fileSystem.Path.GetFileName(sourcePath);
		// destinationFolder is the folder; final target path is folder + itemName
		string destinationPath = _fileSystem.Path.Combine(destinationFolder, itemName);

		// 2. If we need to overwrite, remove any existing item first
		if (needAdminMode)
		{
			// Build a command to run with cmd.exe to perform the copy:
			string arguments = "/c ";
			try
			{
				// The exists/overwrite decision is made here, without elevation. Only the delete
				// itself goes into the elevated command.
				if (FileOrDirectoryExists(destinationPath))
				{
					if (overwrite)
					{
						// The steps are chained with &&, so a later step runs only if the earlier
						// one succeeded. A failure anywhere shows up as a non-zero exit code.
						arguments += (_fileSystem.File.Exists(destinationPath)) ? "del \"" + EscapeQuotes(destinationPath) + "\" && " : "rmdir /s /q \"" + EscapeQuotes(destinationPath) + "\" && ";
					}
					else
					{
						_log.LogInformation("Aborted copy operation because file or directory already existing at path: {destinationPath}",
											destinationPath);
						return false;
					}
				}
				if (!_fileSystem.Directory.Exists(destinationFolder))
				{
					arguments = arguments + "mkdir \"" + EscapeQuotes(destinationFolder) + "\" && ";
				}
				// For a directory, the target is created first and xcopy /e then copies its
				// contents into it, including empty subfolders. A single file is copied into the
				// folder under its own name.
				if (_fileSystem.Directory.Exists(sourcePath))
				{
					arguments = arguments + "mkdir \"" + EscapeQuotes(destinationPath) + "\" && " +
								"xcopy /e \"" + EscapeQuotes(sourcePath) + "\" \"" + EscapeQuotes(destinationPath) + "\"";
				}
				else
				{
					arguments = arguments + "copy \"" + EscapeQuotes(sourcePath) + "\" \"" + EscapeQuotes(destinationFolder) + "\"";
				}
			}
			catch (Exception ex)
			{
				_log.LogError(ex, "Failed to prepare copy command for admin mode from {sourcePath} to {destinationPath}",
							  sourcePath, destinationPath);
				return false;
			}
			_log.LogInformation("Starting copy process with admin mode. Command: {arguments}", arguments);
			// 3. Start process and wait for exit
			Process process = new()
			{
				StartInfo = new ProcessStartInfo
				{
					FileName = "cmd.exe",
					Arguments = arguments,
					Verb = "runas",
					UseShellExecute = true,
					WindowStyle = ProcessWindowStyle.Hidden
				}
			};

			// Timeout.InfiniteTimeSpan means this waits for as long as the elevated command runs.
			// StartProcessAsync returns -1 when the process could not be started, so that case
			// also reports false.
			int exitCode = await StartProcessAsync(process, Timeout.InfiniteTimeSpan);
			return exitCode == 0;
		}
		else
		{
			// The existing target is removed up front, which is why the copy below can use
			// overwrite: false.
			if (FileOrDirectoryExists(destinationPath))
			{
				if (overwrite)
				{
					try
					{
						TryDeleteFileOrDirectory(destinationPath);
						_log.LogInformation("Deleted existing file or directory at path: {destinationPath}", destinationPath);
					}
					catch (IOException ex)
					{
						_log.LogError(ex, "Failed to delete existing file or directory at path: {destinationPath}", destinationPath);
						return false;
					}
					catch (UnauthorizedAccessException ex)
					{
						_log.LogError(ex, "Access denied when deleting existing file or directory at path: {destinationPath}", destinationPath);
						return false;
					}
				}
				else
				{
					_log.LogInformation("Aborted copy operation because file or directory already existing at path: {destinationPath}",
										destinationPath);
					return false;
				}
			}
			if (!_fileSystem.Directory.Exists(destinationFolder))
			{
				try
				{
					_fileSystem.Directory.CreateDirectory(destinationFolder);
					_log.LogInformation("Created directory at path: {destinationFolder}", destinationFolder);
				}
				catch (UnauthorizedAccessException ex)
				{
					_log.LogError(ex, "Access denied when creating directory at path: {destinationFolder}", destinationFolder);
					return false;
				}
				catch (IOException ex)
				{
					_log.LogError(ex, "Failed to create directory at path: {destinationFolder}", destinationFolder);
					return false;
				}
				catch (Exception ex)
				{
					_log.LogError(ex, "Failed to create directory at path: {destinationFolder}", destinationFolder);
					return false;
				}
			}
			try
			{
				TryCopyFileOrDirectory(sourcePath, destinationPath);
				_log.LogInformation("Copied item to path: {destinationPath}", destinationPath);
			}
			catch (IOException ex)
			{
				_log.LogError(ex, "Failed to copy file from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
				return false;
			}
			catch (UnauthorizedAccessException ex)
			{
				_log.LogError(ex, "Access denied when copying file from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Moves a file or folder into its own individual folder
	/// </summary>
	/// <param name="sourcePath">The source file or folder path</param>
	/// <returns>The new destination path, or string.Empty on failure</returns>
	public string MoveFileOrFolderToIndividualFolder(string sourcePath)
	{
		string baseFolder = _fileSystem.Path.Combine(
			_fileSystem.Path.GetDirectoryName(sourcePath)!,
			_fileSystem.Path.GetFileNameWithoutExtension(sourcePath));
		string newFolderPath;
		int counter = 1;

		do
		{
			// Picks the first unused numbered folder next to the source. For example, C:\x\pkg.zip
			// gives C:\x\pkg_1.dir, or pkg_2.dir if that one exists. The item then ends up at
			// C:\x\pkg_1.dir\pkg.zip.
			newFolderPath = $"{baseFolder}_{counter++}.dir";
		}
		while (_fileSystem.Directory.Exists(newFolderPath));
		try
		{
			_fileSystem.Directory.CreateDirectory(newFolderPath);
			_log.LogInformation("Created directory at path: {newFolderPath}", newFolderPath);
		}
		catch (UnauthorizedAccessException ex)
		{
			_log.LogError(ex, "Access denied when creating directory at path: {newFolderPath}", newFolderPath);
			return string.Empty;
		}
		catch (IOException ex)
		{
			_log.LogError(ex, "Failed to create directory at path: {newFolderPath}", newFolderPath);
			return string.Empty;
		}
		catch (Exception ex)
		{
			_log.LogError(ex, "Failed to create directory at path: {newFolderPath}", newFolderPath);
			return string.Empty;
		}

		string filePath = _fileSystem.Path.GetFileName(sourcePath); // file or folder
		string destPath = _fileSystem.Path.Combine(newFolderPath, filePath);

		// If the move fails, the folder that was just created stays behind and string.Empty is
		// returned.
		try
		{
			TryMoveFileOrDirectory(sourcePath, destPath);
			_log.LogInformation("Moved file or folder from {sourcePath} to {destPath}", sourcePath, destPath);
		}
		catch (IOException ex)
		{
			_log.LogError(ex, "Failed to move file or folder from {sourcePath} to {destPath}", sourcePath, destPath);
			return string.Empty;
		}
		catch (UnauthorizedAccessException ex)
		{
			_log.LogError(ex, "Access denied when moving file or folder from {sourcePath} to {destPath}", sourcePath, destPath);
			return string.Empty;
		}
		catch (Exception ex)
		{
			_log.LogError(ex, "Unexpected error moving file or folder from {sourcePath} to {destPath}", sourcePath, destPath);
			return string.Empty;
		}

		return destPath;
	}

	/// <summary>
	/// Any exception while checking, such as an invalid path, is logged and treated as "does not
	/// exist".
	/// </summary>
	private bool FileOrDirectoryExists(string path)
	{
		try
		{
			if (_fileSystem.FileInfo.New(path).Exists)
			{
				return true;
			}
			else
			{
				return _fileSystem.DirectoryInfo.New(path).Exists;
			}
		}
		catch (Exception ex)
		{
			_log.LogError(ex, "Error checking existence of {path}", path);
			return false;
		}
	}

	/// <summary>
	/// Does nothing when neither a file nor a directory exists at path. Directories are deleted
	/// with all their contents.
	/// </summary>
	private void TryDeleteFileOrDirectory(string path)
	{
		if (_fileSystem.File.Exists(path))
		{
			_fileSystem.File.Delete(path);
			return;
		}

		if (_fileSystem.Directory.Exists(path))
		{
			_fileSystem.Directory.Delete(path, recursive: true);
			return;
		}
	}

	/// <summary>
	/// Anything that is not an existing file is treated as a directory. A missing source therefore
	/// fails in Directory.Move.
	/// </summary>
	private void TryMoveFileOrDirectory(string source, string destination)
	{
		if (_fileSystem.File.Exists(source))
		{
			_fileSystem.File.Move(source, destination);
			return;
		}

		_fileSystem.Directory.Move(source, destination);
	}

	private void TryCopyFileOrDirectory(string source, string destination)
	{
		if (_fileSystem.File.Exists(source))
		{
			_fileSystem.File.Copy(source, destination, overwrite: false);
		}
		else
		{
			CopyDirectoryRecursive(source, destination);
		}
	}

	/// <summary>
	/// Files are copied before subfolders are recursed into. Because overwrite is false, any file
	/// already present at the target throws IOException.
	/// </summary>
	private void CopyDirectoryRecursive(string source, string destination)
	{
		_fileSystem.Directory.CreateDirectory(destination);

		foreach (string file in _fileSystem.Directory.GetFiles(source))
		{
			string fileName = _fileSystem.Path.GetFileName(file);
			string destFile = _fileSystem.Path.Combine(destination, fileName);
			_fileSystem.File.Copy(file, destFile, overwrite: false);
		}

		foreach (string dir in _fileSystem.Directory.GetDirectories(source))
		{
			string dirName = _fileSystem.Path.GetFileName(dir);
			string destDir = _fileSystem.Path.Combine(destination, dirName);
			CopyDirectoryRecursive(dir, destDir);
		}
	}

	/// <summary>
	/// Protected virtual so the process launch can be replaced, for example in tests. The process
	/// is always disposed here, so the caller must not use it afterwards.
	/// </summary>
	protected virtual async Task<int> StartProcessAsync(Process process, TimeSpan timeout)
	{
		try
		{
			// With shell execute, Start can return false when no new process was started. That is
			// reported as -1.
			if (!process.Start())
			{
				_log.LogError("Failed to start process.");
				return -1;
			}

			_log.LogInformation("Process started.");

			using CancellationTokenSource cts = new(timeout);

			try
			{
				await process.WaitForExitAsync(cts.Token);
			}
			catch (OperationCanceledException)
			{
				// true kills the whole process tree, not just cmd.exe.
				process.Kill(true);
				_log.LogError("Process killed due to timeout.");
				return -1;
			}

			_log.LogInformation("Process exited with code: {exitCode}", process.ExitCode);
			return process.ExitCode;
		}
		catch (System.ComponentModel.Win32Exception ex)
		{
			_log.LogError(ex, "Process start failed");
		}
		catch (InvalidOperationException ex)
		{
			_log.LogError(ex, "Process is invalid");
		}
		catch (Exception ex)
		{
			_log.LogError(ex, "Unexpected error starting process");
		}
		finally
		{
			process.Dispose();
		}
		return -1;
	}

	/// <summary>
	/// Doubles each double quote, for example a"b becomes a""b, before the path is wrapped in
	/// quotes in the cmd.exe command line.
	/// </summary>
	internal static string EscapeQuotes(string path)
	{
		return path.Replace("\"", "\"\"");
	}
}
