namespace Obvoto.WaveLink.DataTypes
{
    /// <summary>
    /// t-Shirt size terminology
    /// </summary>
    public enum StackSize
    {
        /// <summary>
        /// The order runs from smallest to largest; comparisons rely on the implicit values 0 to 3.
        /// </summary>
        S,
        M,
        L,
        XL
    }
}
