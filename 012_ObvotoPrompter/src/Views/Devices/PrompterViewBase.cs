using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Services.ScriptManagement;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;

namespace Obvoto.Prompter.Views.Devices;

/// <summary>
/// Abstract base for prompter views that provides shared drag-and-drop handling.
/// </summary>
public abstract class PrompterViewBase : Page
{
	/// <summary>
	/// Handles drag-over events by checking the dragged files against the library's supported extensions.
	/// </summary>
	internal async void PrompterView_DragOver(object sender, DragEventArgs e)
	{
		// GetService returns null when no library service is registered. The handler then returns
		// without touching the event args.
		var libraryService = ApplicationBase.Current.Services.GetService<IPrompterScriptLibraryService>();
		if (libraryService == null)
		{
			return;
		}

		await ScriptFileDropHelper.HandleDragOverAsync(e, libraryService.GetSupportedExtensions());
	}

	/// <summary>
	/// Handles drop events by passing supported script files to the import flow.
	/// </summary>
	internal async void PrompterView_Drop(object sender, DragEventArgs e)
	{
		var libraryService = ApplicationBase.Current.Services.GetService<IPrompterScriptLibraryService>();
		if (libraryService == null)
		{
			return;
		}

		var filePaths = await ScriptFileDropHelper.GetSupportedFilePathsAsync(e, libraryService.GetSupportedExtensions());
		// Files are imported one at a time in drop order, and each one is opened right after its
		// own import. A null result skips opening only that file.
		foreach (var filePath in filePaths)
		{
			var relativeFilePath = await ScriptFileDropHelper.ImportFileAsync(libraryService, filePath);
			if (relativeFilePath != null)
			{
				libraryService.RequestOpenScript(relativeFilePath);
			}
		}
	}
}
