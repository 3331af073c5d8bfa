namespace Obvoto.WaveLink.DataTypes
{
    /// <summary>
    /// Defines a contract for categorizable entities, providing category identification.
    /// </summary>
    public interface ICategorizable
    {
        /// <summary>
        /// Gets the unique categorizable plugin id.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Gets the name of the audio effect
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the category.
        /// </summary>
        string Category { get; }

        /// <summary>
        /// Gets the vendor.
        /// </summary>
        string Vendor { get; }
    }
}
