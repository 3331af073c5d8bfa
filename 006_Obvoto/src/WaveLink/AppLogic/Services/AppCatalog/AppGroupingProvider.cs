/*
 * Maps apps to configured groups, each made of one main app identifier and child identifiers.
 * Lookups scan the groups in order, checking main-app matches across all groups before any child
 * match, and the first matching group wins. The config is fixed at construction and defaults to
 * AppGroupingConfig.Default.
 */
using System.Linq;
using Obvoto.BaseClasses.Core.AppInfo;

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog;

public class AppGroupingProvider : IAppGroupingProvider
{
	private readonly AppGroupingConfig _config;

	public AppGroupingProvider()
		: this(AppGroupingConfig.Default)
	{
	}

	public AppGroupingProvider(AppGroupingConfig config)
	{
		_config = config;
	}

	public AppInfo? GetMainApp(AppInfo appInfo)
	{
		// A main-app match returns the caller's own AppInfo rather than one rebuilt from the
		// group's identifier.
		if (_config.Groups.FirstOrDefault((AppGroup g) => g.MainApp.Matches(appInfo)) != null)
		{
			return appInfo;
		}
		AppGroup appGroup = _config.Groups.FirstOrDefault((AppGroup g) => g.Children.Any((AppIdentifier c) => c.Matches(appInfo)));
		if (appGroup != null)
		{
			return appGroup.MainApp.ToAppInfo();
		}
		return null;
	}

	public bool BelongsToSameGroup(AppInfo appInfo1, AppInfo appInfo2)
	{
		AppGroup groupFor = GetGroupFor(appInfo1);
		AppGroup groupFor2 = GetGroupFor(appInfo2);
		// An app that matches no group yields null here, so two ungrouped apps never count as one
		// group, even if they are the same app.
		if (groupFor != null && groupFor2 != null && groupFor == groupFor2)
		{
			return true;
		}
		return false;
	}

	public bool IsChildProcess(AppInfo appInfo)
	{
		return _config.Groups.Any((AppGroup g) => g.Children.Any((AppIdentifier c) => c.Matches(appInfo)));
	}

	private AppGroup? GetGroupFor(AppInfo appInfo)
	{
		AppGroup appGroup = _config.Groups.FirstOrDefault((AppGroup g) => g.MainApp.Matches(appInfo));
		if (appGroup != null)
		{
			return appGroup;
		}
		AppGroup appGroup2 = _config.Groups.FirstOrDefault((AppGroup g) => g.Children.Any((AppIdentifier c) => c.Matches(appInfo)));
		if (appGroup2 != null)
		{
			return appGroup2;
		}
		return null;
	}
}
