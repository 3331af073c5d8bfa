namespace Obvoto.WaveLink.Obvoto_WaveLink_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void StaticInitializer_509_RemoteObvotoDeviceAudioEffects()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.RemoteObvotoDeviceAudioEffects).TypeHandle);
        }

        private void StaticInitializer_510_RemoteChannelEffectsViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.RemoteChannelEffectsViewModel).TypeHandle);
        }

        private void StaticInitializer_511_RemoteChannelEffectsPanel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.RemoteChannelEffectsPanel).TypeHandle);
        }

        private void StaticInitializer_512_RemoteMixerChannelViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel).TypeHandle);
        }

        private void StaticInitializer_513_WaveCastChannelPickerFlyout()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastChannelPickerFlyout).TypeHandle);
        }

        private void StaticInitializer_515_IEnumerable()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IEnumerable<global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastChannelPickerItem>).TypeHandle);
        }

        private void StaticInitializer_516_WaveCastConnectedPeerRowView()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastConnectedPeerRowView).TypeHandle);
        }

        private void StaticInitializer_517_WaveCastConnectionViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastConnectionViewModel).TypeHandle);
        }

        private void StaticInitializer_518_WaveCastFirstConnectionDialog()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastFirstConnectionDialog).TypeHandle);
        }

        private void StaticInitializer_519_WaveCastFirstConnectionChoice()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastFirstConnectionChoice).TypeHandle);
        }

        private void StaticInitializer_520_WaveCastLicenseStateToErrorMessageConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.UI.WaveCastLicenseStateToErrorMessageConverter).TypeHandle);
        }

        private void StaticInitializer_521_WaveCastLicenseButton()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastLicenseButton).TypeHandle);
        }

        private void StaticInitializer_522_WaveCastLicensingViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastLicensingViewModel).TypeHandle);
        }

        private void StaticInitializer_523_WaveCastStartupErrorViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastStartupErrorViewModel).TypeHandle);
        }

        private void StaticInitializer_524_WaveCastLocationAccessDialog()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastLocationAccessDialog).TypeHandle);
        }

        private void StaticInitializer_525_NavigationViewItemSelectionIndicator()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.Resources.NavigationViewItemSelectionIndicator).TypeHandle);
        }

        private void StaticInitializer_526_WaveCastNavigationTemplates()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastNavigationTemplates).TypeHandle);
        }

        private void StaticInitializer_527_WaveCastOnboardingDialog()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastOnboardingDialog).TypeHandle);
        }

        private void StaticInitializer_528_WaveCastRoutingConflictDialog()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.Views.WaveCast.WaveCastRoutingConflictDialog).TypeHandle);
        }

        private void StaticInitializer_529_WaveCastRoutingConflictViewModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Obvoto.WaveLink.ViewModels.WaveCast.WaveCastRoutingConflictViewModel).TypeHandle);
        }

        private void StaticInitializer_530_TreeViewNode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode).TypeHandle);
        }

        private void StaticInitializer_531_IList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>).TypeHandle);
        }

        private void MapAdd_6_MixingTableResources(object instance, global::System.Object key, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance;
            collection.Add(key, item);
        }

        private void MapAdd_8_NavigationItemTemplateSelector(object instance, global::System.Object key, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance;
            collection.Add(key, item);
        }

        private void VectorAdd_32_ObservableCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            collection.Add(item);
        }

        private void VectorAdd_33_Collection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            collection.Add(item);
        }

        private void VectorAdd_34_ObservableCollection(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.WaveLink.Views.MixingTable.CompactMixSelector>)instance;
            var variable = (global::Obvoto.WaveLink.Views.MixingTable.CompactMixSelector)item;
            collection.Add(variable);
        }

        private void VectorAdd_35_Collection(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.WaveLink.Views.MixingTable.CompactMixSelector>)instance;
            var variable = (global::Obvoto.WaveLink.Views.MixingTable.CompactMixSelector)item;
            collection.Add(variable);
        }

        private void VectorAdd_44_ObservableCollection(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData>)instance;
            var variable = (global::Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData)item;
            collection.Add(variable);
        }

        private void VectorAdd_45_Collection(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData>)instance;
            var variable = (global::Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData)item;
            collection.Add(variable);
        }

        private void MapAdd_56_WaveCastComboBoxTemplates(object instance, global::System.Object key, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance;
            collection.Add(key, item);
        }

        private void VectorAdd_81_BehaviorCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.DependencyObject>)instance;
            var variable = (global::Microsoft.UI.Xaml.DependencyObject)item;
            collection.Add(variable);
        }

        private void MapAdd_89_ObvotoDevicePageResources(object instance, global::System.Object key, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance;
            collection.Add(key, item);
        }

        private void VectorAdd_122_ObservableCollection(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription>)instance;
            var variable = (global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription)item;
            collection.Add(variable);
        }

        private void VectorAdd_123_Collection(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription>)instance;
            var variable = (global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription)item;
            collection.Add(variable);
        }

        private void VectorAdd_167_ObservableCollection(object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>>)instance;
            var variable = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>)item;
            collection.Add(variable);
        }

        private void VectorAdd_168_Collection(object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>>)instance;
            var variable = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>)item;
            collection.Add(variable);
        }

        private void VectorAdd_244_IList(object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            collection.Add(item);
        }

        private void VectorAdd_299_CaseCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.DependencyObject>)instance;
            var variable = (global::Microsoft.UI.Xaml.DependencyObject)item;
            collection.Add(variable);
        }

        private void VectorAdd_307_IList(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription>)instance;
            var variable = (global::Obvoto.WaveLink.Views.Resources.Icons.IIconDescription)item;
            collection.Add(variable);
        }

        private void VectorAdd_326_IList(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Obvoto.WaveLink.Views.Resources.Icons.ISelectableIcon>)instance;
            var variable = (global::Obvoto.WaveLink.Views.Resources.Icons.ISelectableIcon)item;
            collection.Add(variable);
        }

        private void VectorAdd_394_List(object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::System.String>)instance;
            var variable = (global::System.String)item;
            collection.Add(variable);
        }

        private void MapAdd_448_FxBadges(object instance, global::System.Object key, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance;
            collection.Add(key, item);
        }

        private void VectorAdd_455_ImplicitAnimationSet(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.DependencyObject>)instance;
            var variable = (global::Microsoft.UI.Xaml.DependencyObject)item;
            collection.Add(variable);
        }

        private void VectorAdd_461_IList(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::CommunityToolkit.WinUI.Animations.IKeyFrame<global::System.Double>>)instance;
            var variable = (global::CommunityToolkit.WinUI.Animations.IKeyFrame<global::System.Double>)item;
            collection.Add(variable);
        }

        private void VectorAdd_474_IList(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::CommunityToolkit.WinUI.Animations.IKeyFrame<global::System.Numerics.Vector3>>)instance;
            var variable = (global::CommunityToolkit.WinUI.Animations.IKeyFrame<global::System.Numerics.Vector3>)item;
            collection.Add(variable);
        }

        private void MapAdd_482_SettingsView(object instance, global::System.Object key, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance;
            collection.Add(key, item);
        }

        private void MapAdd_526_WaveCastNavigationTemplates(object instance, global::System.Object key, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance;
            collection.Add(key, item);
        }

        private void VectorAdd_531_IList(global::System.Object instance, global::System.Object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            var variable = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            collection.Add(variable);
        }
    }
}
