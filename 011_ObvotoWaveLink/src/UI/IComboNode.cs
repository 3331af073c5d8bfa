namespace Obvoto.WaveLink.UI
{
    /// <summary>
    /// Kind of a node in a combo box list.
    /// </summary>
    public enum ComboNodeKind
    {
        /// <summary>
        /// Only Item nodes can be selected; headers and dividers only structure the list.
        /// </summary>
        Item = 0,
        Header = 1,
        Divider = 2,
    }

    /// <summary>
    /// A node in a combo box list.
    /// </summary>
    public interface IComboNode
    {
        /// <summary>
        /// The kind of the node.
        /// </summary>
        ComboNodeKind Kind { get; }

        /// <summary>
        /// Whether the node is a placeholder item.
        /// </summary>
        bool IsPlaceholderItem { get; }
    }
}
