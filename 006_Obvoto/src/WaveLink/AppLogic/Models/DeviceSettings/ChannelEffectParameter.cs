namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings
{
    /// <summary>
    /// Describes one channel-effect parameter as it is exposed to the UI.
    /// </summary>
    public sealed record ChannelEffectParameter(
        string Key,
        ChannelEffectValueKind Kind,
        ChannelEffectBacking Backing,
        DeviceSettingParameter? DeviceParameter = null);
}
