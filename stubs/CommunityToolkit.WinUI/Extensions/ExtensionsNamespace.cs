// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the parts
// import CommunityToolkit.WinUI.Extensions but call nothing in it; this type only holds the namespace.
namespace CommunityToolkit.WinUI.Extensions;

internal static class ExtensionsNamespace
{
}
