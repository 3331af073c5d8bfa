/*
 * Fields by which the script library list can be sorted.
 */
namespace Obvoto.Prompter.ViewModels.ScriptLibrary;

public enum ScriptLibrarySortField
{
    Favorites,
    Name,
    DateCreated,
    LastModified,
    Location
}
