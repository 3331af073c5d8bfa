#nullable enable

namespace Obvoto.BaseClasses.Core.Marketplace
{
    /// <summary>
    /// User cache data that gets stored to disk
    /// </summary>
    public class UserCacheData
    {
        /// <summary>
        /// Must be set when the object is created, as must Signature.
        /// </summary>
        public required UserInfo User { get; set; }
        public string? Avatar { get; set; } //Avatar Url
        public required string Signature { get; set; }
    }
}
