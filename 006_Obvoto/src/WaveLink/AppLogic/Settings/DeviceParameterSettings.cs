/*
 * Carries one device's parameters as read-only name-keyed values.
 */
namespace Obvoto.WaveLink.AppLogic.Settings
{
    public record DeviceParameterSettings
    {
        /// <summary>
        /// Values are typed object, so readers must cast each one.
        /// </summary>
        public required IReadOnlyDictionary<string, object> Parameter { get; init; }
    }
}
