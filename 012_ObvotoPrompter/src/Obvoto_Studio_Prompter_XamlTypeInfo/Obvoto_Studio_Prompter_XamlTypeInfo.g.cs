namespace Obvoto.Prompter.Obvoto_Studio_Prompter_XamlTypeInfo {
    using global::System;

    internal partial class XamlTypeInfoProvider {
        private void StaticInitializer_224_CompositionObject() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.CompositionObject).TypeHandle);
        }

        private void StaticInitializer_225_ScrollingScrollBarVisibility() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility).TypeHandle);
        }

        private void StaticInitializer_226_ScrollingChainMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingChainMode).TypeHandle);
        }

        private void StaticInitializer_227_ScrollingRailMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingRailMode).TypeHandle);
        }

        private void StaticInitializer_228_ScrollingInputKinds() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds).TypeHandle);
        }

        private void StaticInitializer_229_ScrollPresenter() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter).TypeHandle);
        }

        private void StaticInitializer_230_ScrollingInteractionState() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState).TypeHandle);
        }

        private void StaticInitializer_232_ScrollingZoomMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingZoomMode).TypeHandle);
        }

        private void StaticInitializer_233_WizardPageMeetPrompter() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Prompter.WizardPageMeetPrompter).TypeHandle);
        }

        private void StaticInitializer_234_AnimatedVisualPlayer() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer).TypeHandle);
        }

        private void StaticInitializer_235_IAnimatedVisualSource() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource).TypeHandle);
        }

        private void StaticInitializer_236_PlayerAnimationOptimization() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization).TypeHandle);
        }

        private void StaticInitializer_237_TimeSpan() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.TimeSpan).TypeHandle);
        }

        private void StaticInitializer_239_ChatModeAnimation() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals.ChatModeAnimation).TypeHandle);
        }

        private void StaticInitializer_240_IReadOnlyDictionary() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, double>).TypeHandle);
        }

        private void StaticInitializer_241_ChatIllustration() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.ChatIllustration).TypeHandle);
        }

        private void StaticInitializer_242_ChatPlatformLogos() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.ChatPlatformLogos).TypeHandle);
        }

        private void StaticInitializer_243_DisplayModeAnimation() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals.DisplayModeAnimation).TypeHandle);
        }

        private void StaticInitializer_244_DisplayIllustration() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.DisplayIllustration).TypeHandle);
        }

        private void StaticInitializer_246_ScriptModeAnimation() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.AnimatedVisuals.ScriptModeAnimation).TypeHandle);
        }

        private void StaticInitializer_247_ScriptIllustration() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.ScriptIllustration).TypeHandle);
        }

        private void StaticInitializer_248_WizardPageChatMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.WizardPageChatMode).TypeHandle);
        }

        private void StaticInitializer_249_WizardPageDisplayMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.WizardPageDisplayMode).TypeHandle);
        }

        private void StaticInitializer_250_WizardPageScriptMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.WizardPageScriptMode).TypeHandle);
        }

        private void StaticInitializer_251_WizardPageStartMode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.Shared.WizardPageStartMode).TypeHandle);
        }

        private void StaticInitializer_252_VirtualOnboardingStyles() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.VirtualPrompter.VirtualOnboardingStyles).TypeHandle);
        }

        private void StaticInitializer_253_WizardNotchPreviewControl() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.VirtualPrompter.WizardNotchPreviewControl).TypeHandle);
        }

        private void StaticInitializer_254_WizardPageBase() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.VirtualPrompter.WizardPageBase).TypeHandle);
        }

        private void StaticInitializer_255_WizardPageModeSelection() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.VirtualPrompter.WizardPageModeSelection).TypeHandle);
        }

        private void StaticInitializer_256_WizardPagePositionNotch() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.VirtualPrompter.WizardPagePositionNotch).TypeHandle);
        }

        private void StaticInitializer_257_WizardPageWelcome() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Onboarding.VirtualPrompter.WizardPageWelcome).TypeHandle);
        }

        private void StaticInitializer_258_SettingsView() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.BaseClasses.WinUI.Ui.Resources.Views.SettingsView).TypeHandle);
        }

        private void StaticInitializer_259_ChatPlatformIconConverter() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Ui.Converters.ChatPlatformIconConverter).TypeHandle);
        }

        private void StaticInitializer_260_ChatPlatformNameConverter() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Ui.Converters.ChatPlatformNameConverter).TypeHandle);
        }

        private void StaticInitializer_261_ChatDemoSettingsView() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Settings.ChatDemoSettingsView).TypeHandle);
        }

        private void StaticInitializer_262_VoiceSyncStorageSettingsView() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.Prompter.Views.Settings.VoiceSyncStorageSettingsView).TypeHandle);
        }

        private void StaticInitializer_263_TreeViewNode() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode).TypeHandle);
        }

        private void StaticInitializer_264_IList() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>).TypeHandle);
        }

        private void VectorAdd_54_ObservableCollection(object instance, object item) {
            global::System.Collections.Generic.ICollection<global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase> collection = (global::System.Collections.Generic.ICollection<global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase>)instance;
            global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase valueitem = (global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase)item;
            collection.Add(valueitem);
        }

        private void VectorAdd_55_Collection(object instance, object item) {
            global::System.Collections.Generic.ICollection<global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase> collection = (global::System.Collections.Generic.ICollection<global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase>)instance;
            global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase valueitem = (global::Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase)item;
            collection.Add(valueitem);
        }

        private void VectorAdd_90_IList(object instance, object item) {
            global::System.Collections.Generic.ICollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Prompter.Datatypes.Devices.PrompterContentMode>> collection = (global::System.Collections.Generic.ICollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Prompter.Datatypes.Devices.PrompterContentMode>>)instance;
            global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Prompter.Datatypes.Devices.PrompterContentMode> valueitem = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Prompter.Datatypes.Devices.PrompterContentMode>)item;
            collection.Add(valueitem);
        }

        private void VectorAdd_145_CaseCollection(object instance, object item) {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.DependencyObject> collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.DependencyObject>)instance;
            global::Microsoft.UI.Xaml.DependencyObject valueitem = (global::Microsoft.UI.Xaml.DependencyObject)item;
            collection.Add(valueitem);
        }

        private void VectorAdd_212_IList(object instance, object item) {
            global::System.Collections.Generic.ICollection<object> collection = (global::System.Collections.Generic.ICollection<object>)instance;
            object valueitem = item;
            collection.Add(valueitem);
        }

        private void MapAdd_218_OnboardingModeCardStyles(object instance, object key, object item) {
            global::System.Collections.Generic.IDictionary<object,object> collection = (global::System.Collections.Generic.IDictionary<object,object>)instance;
            object keyitem = key;
            object valueitem = item;
            collection.Add(keyitem, valueitem);
        }

        private void MapAdd_252_VirtualOnboardingStyles(object instance, object key, object item) {
            global::System.Collections.Generic.IDictionary<object,object> collection = (global::System.Collections.Generic.IDictionary<object,object>)instance;
            object keyitem = key;
            object valueitem = item;
            collection.Add(keyitem, valueitem);
        }

        private void MapAdd_258_SettingsView(object instance, object key, object item) {
            global::System.Collections.Generic.IDictionary<object,object> collection = (global::System.Collections.Generic.IDictionary<object,object>)instance;
            object keyitem = key;
            object valueitem = item;
            collection.Add(keyitem, valueitem);
        }

        private void VectorAdd_264_IList(object instance, object item) {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode> collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            global::Microsoft.UI.Xaml.Controls.TreeViewNode valueitem = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            collection.Add(valueitem);
        }
    }
}
