/*
 * Holds the well-known icon GUIDs that other code uses as defaults. GetDefaultMixIconId picks a
 * mix's default icon from its id string. Apart from DefaultInputId, every GUID here is also
 * written as a literal in IconDefinitions.OutputMixIcons, so the two files must be kept in step.
 */
namespace Obvoto.WaveLink.Views.Resources.Icons
{
    public static class IconIds
    {
        public static Guid DefaultInputId { get; } = Guid.Parse("90513f6c-0b79-4ac8-ae10-78246d25b348");

        public static Guid DefaultPersonalMixIconId { get; } = Guid.Parse("582a4fb8-fdf7-4c4f-b2ec-343a5a0f016d");

        public static Guid DefaultChatMixIconId { get; } = Guid.Parse("e75da425-a80f-4250-946a-45ba56603086");

        public static Guid DefaultStreamMixIconId { get; } = Guid.Parse("62b0dfc4-900a-44e0-8cdf-b9c79432863a");

        public static Guid DefaultRecordMixIconId { get; } = Guid.Parse("682a4c1e-653c-4bc5-bc39-fd786031ef4f");

        public static Guid DefaultAuxMixIconId { get; } = Guid.Parse("cc7fad0f-ada5-45bb-915f-166084cc3a84");

        public static Guid DefaultMixIconId { get; } = Guid.Parse("4d7adbd7-8d9a-4b82-92b5-fe6e3ae474e9");

        /// <summary>
        /// Matches the string exactly and case-sensitively. Each default maps from two id strings.
        /// For example, "PCM_IN_01_V_02_SD2" and "PCM_IN_01_C_10_SD6_Pro" both give
        /// DefaultChatMixIconId. Any other string, including null, falls through to
        /// DefaultMixIconId.
        /// </summary>
        public static Guid GetDefaultMixIconId(string mixId)
        {
            return mixId switch
            {
                "PCM_IN_01_V_00_SD1" => DefaultPersonalMixIconId,
                "PCM_IN_01_C_08_SD5_Pro" => DefaultPersonalMixIconId,
                "PCM_IN_01_V_02_SD2" => DefaultChatMixIconId,
                "PCM_IN_01_C_10_SD6_Pro" => DefaultChatMixIconId,
                "PCM_IN_01_V_04_SD3" => DefaultStreamMixIconId,
                "PCM_IN_01_C_12_SD7_Pro" => DefaultStreamMixIconId,
                "PCM_IN_01_V_06_SD4" => DefaultRecordMixIconId,
                "PCM_IN_01_C_14_SD8_Pro" => DefaultRecordMixIconId,
                "PCM_IN_01_V_08_SD5" => DefaultAuxMixIconId,
                "PCM_IN_01_C_16_SD9_Pro" => DefaultAuxMixIconId,
                _ => DefaultMixIconId
            };
        }
    }
}
