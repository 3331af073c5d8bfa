/*
 * Builds the fixed icon catalogue that the app offers for app inputs, device inputs and output
 * mixes. Each list is filled once, when the class is first used, from GUIDs, localized titles,
 * glyph strings and colours. Two of those colours are read from the running application's
 * resources. Static initializers run in the order they are written, so each value must be declared
 * above every list that uses it. Otherwise a list would see a default Color, Guid.Empty or a null
 * list. AllIcons joins the three lists for searches across every category.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.UI.Xaml;
using Windows.UI;

namespace Obvoto.WaveLink.Views.Resources.Icons
{
    public class IconDefinitions
    {
        /// <summary>
        /// Declared above AppInputIcons so the list picks up this instance and not null. It has an
        /// empty glyph and transparent colours in both colour slots.
        /// </summary>
        public static IconDescription DefaultAppInputIcon { get; } = new(IconIds.DefaultInputId,
            LocalizedString.Get("standard_app_icon_title"), string.Empty, Microsoft.UI.Colors.Transparent, Microsoft.UI.Colors.Transparent);

        /// <summary>
        /// Uses the same IconIds.DefaultInputId as DefaultAppInputIcon, so the two defaults differ
        /// only in their localized title.
        /// </summary>
        public static IconDescription DefaultDeviceInputIcon { get; } = new(IconIds.DefaultInputId,
            LocalizedString.Get("standard_device_icon_title"), string.Empty, Microsoft.UI.Colors.Transparent, Microsoft.UI.Colors.Transparent);

        /// <summary>
        /// This initializer runs before AppInputIcons because it is written first. The WaveCast
        /// entry there therefore gets the parsed id rather than Guid.Empty.
        /// </summary>
        public static Guid DefaultWaveCastIconId { get; } = Guid.Parse("f13c9c1c-2e2b-4a5b-9b7e-6a8e5a4c9b9a");

        /// <summary>
        /// Expression-bodied, so the hex string is parsed again on every read. The mic icon in
        /// DeviceInputIcons repeats the same literal, so a change here does not reach it.
        /// </summary>
        public static Color WaveCastAccentColor => "#8CA3FE".FromHexString();

        /// <summary>
        /// Returns LightColor on each read, the same colour every entry in OutputMixIcons passes.
        /// </summary>
        public static Color WaveCastBadgeGlyphColor => LightColor;

        /// <summary>
        /// Both colours are read from Application.Current.Resources during type initialization, so
        /// the application and its resources must exist before any member of this class is touched.
        /// A missing key or a non-Color value fails the cast. That surfaces as a
        /// TypeInitializationException on first use. These fields must stay above the lists, or the
        /// lists would capture default(Color).
        /// </summary>
        private static readonly Color DarkColor = (Color)Microsoft.UI.Xaml.Application.Current.Resources["MixingTableChannelMixIconForegroundColor"];
        private static readonly Color LightColor = (Color)Microsoft.UI.Xaml.Application.Current.Resources["MixingTableMixIconBackgroundColor"];

        /// <summary>
        /// Both AppInputIcons and DeviceInputIcons spread this list into themselves. It must
        /// therefore be initialized above both of them, because spreading a list that is still null
        /// throws.
        /// </summary>
        public static readonly IReadOnlyList<IIconDescription> AuxiliaryInputIcons = [
            new IconDescription(
                Guid.Parse("92118e42-f92d-40ce-86f5-438b0933953d"),
                LocalizedString.Get("aux_1_icon_title"),
                "\uEA7F",
                "#47F3E8".FromHexString(),
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("b00b828b-5188-456a-8ff9-ffe1e1a49145"),
                LocalizedString.Get("aux_2_icon_title"),
                "\uEA7F",
                "#6FF787".FromHexString(),
                DarkColor
            ),
        ];

        /// <summary>
        /// Holds 10 entries: the default, eight named icons and the two auxiliary icons at the end.
        /// The system entry takes its id from AppLogicSettings.SystemIconId, so the app-logic layer
        /// and this catalogue use one shared value.
        /// </summary>
        public static readonly IReadOnlyList<IIconDescription> AppInputIcons =
        [
            DefaultAppInputIcon,
            new IconDescription(
                Guid.Parse("df0e6113-213e-4229-a547-014787380ad7"),
                LocalizedString.Get("music_icon_title"),
                "\uEE9A",
                "#FF60D0".FromHexString(),
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("086f7b23-1902-4570-9349-d52708272085"),
                LocalizedString.Get("browser_icon_title"),
                "\uF0D2",
                "#B260FF".FromHexString(),
                DarkColor
            ),
            new IconDescription(
                AppLogicSettings.SystemIconId,
                LocalizedString.Get("system_icon_title"),
                "\uEBAA",
                "#34BEFE".FromHexString(),
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("133a9c8c-9f84-40f8-8d39-4a9efbdb0505"),
                LocalizedString.Get("game_icon_title"),
                "\uEC23",
                "#FF3C4E".FromHexString(),
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("08954caf-822e-465f-a2ba-e617c18f262f"),
                LocalizedString.Get("sfx_icon_title"),
                "\uEFAC",
                "#FB7900".FromHexString(),
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("0a148609-f749-4bbf-8ed7-65af5b0880a2"),
                LocalizedString.Get("voice_chat_icon_title"),
                "\uEE5C",
                "#FBDB00".FromHexString(),
                DarkColor
            ),
            new IconDescription(
                DefaultWaveCastIconId,
                LocalizedString.Get("wave_cast_icon_title"),
                "\uEE03",
                WaveCastAccentColor,
                DarkColor
            ),
            .. AuxiliaryInputIcons
        ];

        /// <summary>
        /// Holds 4 entries: the device default, the mic icon and the two auxiliary icons. The
        /// auxiliary entries are the same instances that appear in AppInputIcons.
        /// </summary>
        public static readonly IReadOnlyList<IIconDescription> DeviceInputIcons = [
            DefaultDeviceInputIcon,
            new IconDescription(
                Guid.Parse("c9c2e6cf-cdde-46dd-aa6e-d2853bd3ae79"),
                LocalizedString.Get("mic_icon_title"),
                "\uF0B0",
                "#8CA3FE".FromHexString(),
                DarkColor
            ),
            .. AuxiliaryInputIcons
        ];

        /// <summary>
        /// Holds 20 entries, all with empty titles and all pairing LightColor with DarkColor. Six
        /// of these GUIDs are repeated as literals in IconIds as the default mix icons. Changing
        /// one here without changing it there leaves that default with no matching entry.
        /// </summary>
        public static readonly IReadOnlyList<IIconDescription> OutputMixIcons = [
            new IconDescription(
                Guid.Parse("c0a40ded-a091-4ced-b02b-56dff3019f27"),
                string.Empty,
                "\uEEB0",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("c061c7d2-7220-4e3f-bc33-1ed9c55cc577"),
                string.Empty,
                "\uEEB6",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("6286c94d-b886-455a-b58e-33c349c16331"),
                string.Empty,
                "\uEEB9",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("682a4c1e-653c-4bc5-bc39-fd786031ef4f"),
                string.Empty,
                "\uEEBC",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("cc7fad0f-ada5-45bb-915f-166084cc3a84"),
                string.Empty,
                "\uEEBF",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("4d7adbd7-8d9a-4b82-92b5-fe6e3ae474e9"),
                string.Empty,
                "\uEC59",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("03ab3bfe-7d5f-4e2a-b546-e4954d4ceb30"),
                string.Empty,
                "\uEFC4",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("b377c7e9-250a-498b-9454-2c566d172d3a"),
                string.Empty,
                "\uEB72",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("582a4fb8-fdf7-4c4f-b2ec-343a5a0f016d"),
                string.Empty,
                "\uEC50",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("1a314672-c4f0-48e2-aba2-ae04e64836b4"),
                string.Empty,
                "\uEBD9",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("ea12b201-20e4-4b91-83c7-7c272e732bba"),
                string.Empty,
                "\uEC23",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("e75da425-a80f-4250-946a-45ba56603086"),
                string.Empty,
                "\uEFF8",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("35be7f4c-2771-455e-ac8b-47a8ecaac334"),
                string.Empty,
                "\uEF27",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("2e0699e1-a8a5-4241-a450-866d65bf8e8b"),
                string.Empty,
                "\uEE22",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("f7271058-e5ae-4f61-b1b6-c7f4eead625e"),
                string.Empty,
                "\uEDED",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("62b0dfc4-900a-44e0-8cdf-b9c79432863a"),
                string.Empty,
                "\uEC3C",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("5a323dec-8eb6-410d-a0c6-94717aba3b39"),
                string.Empty,
                "\uEDF0",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("fe84f745-7b45-4153-8f13-6ae22770cdec"),
                string.Empty,
                "\uEDAC",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("7d983d9b-d7f0-4b2f-87e5-dbf1a172b330"),
                string.Empty,
                "\uECAF",
                LightColor,
                DarkColor
            ),
            new IconDescription(
                Guid.Parse("db024b04-83c5-4e27-a718-663d92bc277d"),
                string.Empty,
                "\uEF09",
                LightColor,
                DarkColor
            ),
        ];

        /// <summary>
        /// Concatenates 10 + 4 + 20 = 34 entries. Ids are not unique here: the two auxiliary icons
        /// appear twice, and both default inputs share DefaultInputId. A first-match search by id
        /// therefore returns the app-list entry.
        /// </summary>
        public static readonly IReadOnlyList<IIconDescription> AllIcons = [
            .. AppInputIcons,
            .. DeviceInputIcons,
            .. OutputMixIcons,
        ];
    }
}
