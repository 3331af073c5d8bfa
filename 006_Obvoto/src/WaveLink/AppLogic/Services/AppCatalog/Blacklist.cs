/*
 * Holds display-name patterns for software to exclude, kept in a Software catalog that an
 * initializer can replace. Default supplies a built-in set of seven patterns.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog;

internal record Blacklist
{
	[UsedImplicitly(ImplicitUseKindFlags.Assign)]
	public Catalog Software { get; init; } = new Catalog();

	/// <summary>
	/// This is an expression-bodied property, so each read builds a new Blacklist, and changes made
	/// to one copy don't reach later reads.
	/// </summary>
	internal static Blacklist Default => new Blacklist
	{
		Software = new Catalog
		{
			DisplayNamePatterns = new List<PatternInfo>(7)
			{
				new PatternInfo
				{
					Pattern = "Wave\\s*Link"
				},
				new PatternInfo
				{
					Pattern = "Outlook"
				},
				new PatternInfo
				{
					Pattern = "Microsoft Windows Operating System"
				},
				new PatternInfo
				{
					Pattern = "Microsoft\u00ae Windows\u00ae Operating System"
				},
				new PatternInfo
				{
					Pattern = "Spotify\\s*Widget\\s*Provider"
				},
				new PatternInfo
				{
					Pattern = "taskhostw"
				},
				new PatternInfo
				{
					Pattern = "audiodg"
				}
			}
		}
	};
}
