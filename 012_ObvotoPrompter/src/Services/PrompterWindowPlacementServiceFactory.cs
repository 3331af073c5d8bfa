using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services;

/// <inheritdoc cref="IPrompterWindowPlacementServiceFactory" />
internal sealed class PrompterWindowPlacementServiceFactory(
    IDisplayAreaService displayAreaService,
    IDispatcherQueueWrapper dispatcherQueueWrapper,
    ISettingsService settingsService,
    ILoggerFactory loggerFactory
) : IPrompterWindowPlacementServiceFactory
{
    /// <inheritdoc />
    public IPrompterWindowPlacementService Create(string serialNumber) =>
        new PrompterWindowPlacementService(
            serialNumber, displayAreaService, dispatcherQueueWrapper, settingsService,
            loggerFactory.CreateLogger<PrompterWindowPlacementService>()
        );
}
