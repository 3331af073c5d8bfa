using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Entitlements;
using Obvoto.Studio.ViewModels.Marketplace;
using Microsoft.Extensions.Logging;
using System.IO.Abstractions;

namespace Obvoto.Studio.Marketplace;

/// <summary>
/// Handles a marketplace install deep link: the variant id names the feature, the app
/// opens the feature, and — when the shopper is signed in — entitlements are refreshed,
/// or signing in is prompted otherwise.
/// </summary>
internal sealed partial class MarketplaceInstallHandler
{
    /// <summary>
    /// Install files hold a variant id, which is a GUID, so a file longer than this cannot
    /// be one.
    /// </summary>
    internal const long MaxFileLength = 1024L;

    private readonly EntitlementConfiguration _configuration;
    private readonly IFeatureProductProvider _products;
    private readonly IFeatureEntitlementService _entitlements;
    private readonly MarketplaceUpgradeLauncher _upgradeLauncher;
    private readonly IBasicMarketplace _marketplace;
    private readonly MarketplaceViewModel _marketplaceViewModel;
    private readonly IVirtualPrompterCreator _virtualPrompterCreator;
    private readonly IFileSystem _fileSystem;
    private readonly ILogger<MarketplaceInstallHandler> _log;

    public MarketplaceInstallHandler(
        EntitlementConfiguration configuration,
        IFeatureProductProvider products,
        IFeatureEntitlementService entitlements,
        MarketplaceUpgradeLauncher upgradeLauncher,
        IBasicMarketplace marketplace,
        MarketplaceViewModel marketplaceViewModel,
        IVirtualPrompterCreator virtualPrompterCreator,
        IFileSystem fileSystem,
        ILogger<MarketplaceInstallHandler> log)
    {

        _configuration = configuration;
        _products = products;
        _entitlements = entitlements;
        _upgradeLauncher = upgradeLauncher;
        _marketplace = marketplace;
        _marketplaceViewModel = marketplaceViewModel;
        _virtualPrompterCreator = virtualPrompterCreator;
        _fileSystem = fileSystem;
        _log = log;
    }

    /// <summary>
    /// The feature whose product carries this variant, or null when none match.
    /// </summary>
    public string? FindFeature(string variantId)
    {
        // Only the keys of the configured products are searched, so a variant whose feature is not
        // configured in this environment yields null. The match ignores case, and the first
        // configured feature wins when two share a variant.
        return _configuration.Products.Keys
            .FirstOrDefault(featureId => string.Equals(
                _products.GetVariantId(featureId), variantId, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Opens the app for a marketplace install, then refreshes entitlements when the shopper
    /// is signed in, or prompts for sign-in when they are not.
    /// </summary>
    /// <returns>False when the variant does not match any feature known to this app.</returns>
    public async Task<bool> TryHandleAsync(string variantId)
    {
        string? featureId = FindFeature(variantId);
        if (featureId is null)
        {
            LogNotAFeature(variantId);
            return false;
        }

        LogInstall(featureId, variantId);

        // The feature opens whether or not it is entitled yet, so the user sees what was bought
        // while the purchase is confirmed.
        await OpenFeatureAsync(featureId);

        // Called before the refresh or the sign-in prompt, so the launcher knows of the purchase
        // before entitlements can change.
        _upgradeLauncher.NotifyPurchaseExpected(featureId);

        // A refresh needs a signed-in user. Without one, sign-in is offered so that entitlements
        // can be fetched after it.
        if (_marketplace.Users.IsLogged())
        {
            // The refresh is not cancelled even if the caller goes away, because the purchase may
            // already be made.
            await _entitlements.RefreshAsync(CancellationToken.None);
        }
        else
        {
            await _marketplaceViewModel.SignInIfIdleAsync();
        }

        return true;
    }

    /// <summary>
    /// Reads a marketplace install file and handles the variant it holds exactly as a deep
    /// link would.
    /// </summary>
    public async Task<bool> TryHandleFileAsync(string path)
    {
        string content;
        try
        {
            // Checked first, so an oversized file is never read.
            long length = _fileSystem.FileInfo.New(path).Length;
            // A GUID in "D" form is 36 characters. Even with a byte order mark and whitespace it
            // stays well under 1024 bytes.
            if (length > MaxFileLength)
            {
                LogFileTooLarge(path, length);
                return false;
            }

            content = await _fileSystem.File.ReadAllTextAsync(path);
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            LogFileUnreadable(exception, path);
            return false;
        }

        // The content must be a single GUID, so a link or other text in the file is rejected here.
        if (!MarketplaceInstallLink.TryParseFileContent(content, out string? variantId))
        {
            LogFileNotAnInstallFile(path);
            return false;
        }

        return await TryHandleAsync(variantId);
    }

    private Task OpenFeatureAsync(string featureId)
    {
        // Only this feature has something to open. Every other feature completes at once and goes
        // straight on to the entitlement step.
        if (featureId == "prompter.virtual")
        {
            return _virtualPrompterCreator.ShowVirtualPrompterAsync();
        }

        return Task.CompletedTask;
    }

    [LoggerMessage(
        Level = LogLevel.Information,
        Message = "Marketplace install of variant {VariantId}: not a Studio feature in this environment")]
    private partial void LogNotAFeature(string variantId);

    [LoggerMessage(Level = LogLevel.Information, Message = "Marketplace install of {FeatureId} (variant {VariantId})")]
    private partial void LogInstall(string featureId, string variantId);

    [LoggerMessage(
        Level = LogLevel.Warning,
        Message = "Ignoring install file {Path}: {Length} bytes is too large for a variant id")]
    private partial void LogFileTooLarge(string path, long length);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Cannot read install file {Path}")]
    private partial void LogFileUnreadable(Exception exception, string path);

    [LoggerMessage(
        Level = LogLevel.Warning,
        Message = "Ignoring install file {Path}: it does not hold a variant id")]
    private partial void LogFileNotAnInstallFile(string path);
}
