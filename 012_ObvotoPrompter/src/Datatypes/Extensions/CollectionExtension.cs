/*
 * Adds an IsEmpty property to any ICollection<T>, true when Count is zero.
 */
namespace Obvoto.Prompter.Datatypes.Extensions;

internal static class CollectionExtension
{
    extension<T>(ICollection<T> collection)
    {
        public bool IsEmpty => collection.Count <= 0;
    }
}
