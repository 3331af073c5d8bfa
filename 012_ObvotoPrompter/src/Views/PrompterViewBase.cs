/*
 * Handles script files dragged onto prompter pages: during drag over it checks the dragged items
 * against the script library service's supported extensions, and on drop it imports each supported
 * file in turn and asks the service to open each new script.
 */
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Services.ScriptManagement;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.DependencyInjection;
using Obvoto.BaseClasses.WinUI;

namespace Obvoto.Prompter.Views;

public abstract class PrompterViewBase : Page
{
    internal async void PrompterView_DragOver(object sender, DragEventArgs e)
    {
        var libraryService = ApplicationBase.Current.Services.GetService<IPrompterScriptLibraryService>();
        // If no library service is registered, the handler returns and the drag is left as is.
        if (libraryService == null) return;

        await ScriptFileDropHelper.HandleDragOverAsync(e, libraryService.GetSupportedExtensions());
    }

    internal async void PrompterView_Drop(object sender, DragEventArgs e)
    {
        var libraryService = ApplicationBase.Current.Services.GetService<IPrompterScriptLibraryService>();
        if (libraryService == null) return;

        var paths = await ScriptFileDropHelper.GetSupportedFilePathsAsync(e, libraryService.GetSupportedExtensions());
        foreach (var path in paths)
        {
            var newId = await ScriptFileDropHelper.ImportFileAsync(libraryService, path);
            // Files whose import returns a null id are not opened.
            if (newId != null)
            {
                libraryService.RequestOpenScript(newId);
            }
        }
    }
}
