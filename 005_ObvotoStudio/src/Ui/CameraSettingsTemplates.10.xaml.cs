/*
 * Connects the elements inside this resource dictionary's camera settings templates to their
 * binding objects, one object per element. The XAML runtime calls GetBindingConnector with a
 * connection id and the element it belongs to. The switch casts the element to the type expected
 * for that id and creates the bindings class with the same number. It seeds that object with the
 * element's current DataContext and subscribes it to later DataContextChanged events. It then
 * registers the object on the element as both template extension and data-template component, and
 * returns it. Ids without a case get null back.
 */
namespace Obvoto.Studio.Ui
{
    // <summary>
    //  Camera Settings data template resource dictionary
    // </summary>
    [global::WinRT.WinRTRuntimeClassName("Windows.Foundation.Collections.IMap`2<Object, Object>")]
    [global::WinRT.WinRTExposedType(typeof(WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplatesWinRTTypeDetails))]
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Returns the bindings object for one template element, chosen by connectionId, or null
        /// when the id has no case. Each handled case ties the new object to the element in four
        /// ways: its current DataContext, its future DataContextChanged events, and two
        /// registrations on the element itself. The caller gets back that same instance, so
        /// anything done with the return value acts on the object already hooked to the element.
        /// target must be of the exact type, or a subtype, that the matching case casts to.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // Stays null for any connectionId that no case below handles, and that is how unbound
            // ids are answered. For example, an id of 4 falls between the handled ids 3 and 6 and
            // returns null.
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            // The handled ids are sparse and ascending, from 3 to 139, with gaps such as 12 to 17
            // and 103 to 115. Each id maps to exactly one bindings class that carries the same
            // number, so an id, its element type and its class can only be changed together.
            switch(connectionId)
            {
            // Id 3 binds a StackPanel. It is one of five cases that also give their bindings a
            // converter lookup root; the others are 12, 103, 115 and 127.
            case (3):
                {
                    // The explicit cast throws InvalidCastException if target is not a StackPanel.
                    // A null target passes the cast but then fails on the DataContext read two
                    // lines below.
                    global::Microsoft.UI.Xaml.Controls.StackPanel element3 = (global::Microsoft.UI.Xaml.Controls.StackPanel)(target);
                    // A new bindings object is made on each call, so two elements built from the
                    // same template each get their own instance and their own state.
                    CameraSettingsTemplates_obj3_Bindings bindings = new CameraSettingsTemplates_obj3_Bindings();
                    returnValue = bindings;
                    // Seeds the bindings with whatever DataContext the element holds at this
                    // moment, which may still be null. Later values reach the bindings only
                    // through the handler subscribed below.
                    bindings.SetDataRoot(element3.DataContext);
                    // Passes this ResourceDictionary to the bindings as their converter lookup
                    // root. The call comes before the subscription, so the root is already set by
                    // the time any DataContextChanged event can reach the handler.
                    bindings.SetConverterLookupRoot(this);
                    // From here on, each DataContextChanged raised by the element goes to the
                    // bindings' handler. The event's invocation list also keeps the bindings
                    // object reachable for as long as the element is.
                    element3.DataContextChanged += bindings.DataContextChangedHandler;
                    // Attaches the bindings as the element's data-template extension. That is the
                    // hook the XAML runtime uses to run phased template work on the element.
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element3, bindings);
                    // Registers the same object as the element's data-template component. When an
                    // items control reuses the container, it can then reach these bindings from
                    // the element and have them reprocessed or recycled instead of building new
                    // ones.
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element3, bindings);
                }
                // Each case ends in break and none falls through, so exactly one bindings object
                // is built and wired per call.
                break;
            // Id 6 binds a DeviceSettingsGroup from the Common.Ui namespace, the first of six
            // cases with that element type. Unlike case 3, it sets no converter lookup root.
            case (6):
                {
                    // Here target must be a DeviceSettingsGroup; passing any other control for id
                    // 6 throws at this cast before any wiring happens.
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element6 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)(target);
                    CameraSettingsTemplates_obj6_Bindings bindings = new CameraSettingsTemplates_obj6_Bindings();
                    returnValue = bindings;
                    // The seeding is the same as in the StackPanel case, but nothing runs between
                    // it and the subscription because no lookup root is needed.
                    bindings.SetDataRoot(element6.DataContext);
                    element6.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element6, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element6, bindings);
                }
                break;
            // Id 9 is the second DeviceSettingsGroup. Apart from its id, local name and bindings
            // class, it matches case 6 step for step.
            case (9):
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element9 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)(target);
                    CameraSettingsTemplates_obj9_Bindings bindings = new CameraSettingsTemplates_obj9_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element9.DataContext);
                    element9.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element9, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element9, bindings);
                }
                break;
            // Id 12 is the second StackPanel. Like case 3, it hands the dictionary to its bindings
            // as converter lookup root.
            case (12):
                {
                    global::Microsoft.UI.Xaml.Controls.StackPanel element12 = (global::Microsoft.UI.Xaml.Controls.StackPanel)(target);
                    CameraSettingsTemplates_obj12_Bindings bindings = new CameraSettingsTemplates_obj12_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element12.DataContext);
                    // This call is the only difference between case 12 and case 45, which also
                    // binds a StackPanel but skips it.
                    bindings.SetConverterLookupRoot(this);
                    element12.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element12, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element12, bindings);
                }
                break;
            // Id 17 is the first DeviceSetting from the Studio.Ui namespace. This element type has
            // the most cases here, 25 of 36, and only case 103 among them sets a converter lookup
            // root.
            case (17):
                {
                    // The same rule applies to every DeviceSetting case below: a target of another
                    // type throws here, and a null target throws on the DataContext read.
                    global::Obvoto.Studio.Ui.DeviceSetting element17 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj17_Bindings bindings = new CameraSettingsTemplates_obj17_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element17.DataContext);
                    element17.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element17, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element17, bindings);
                }
                break;
            // Id 21 is a DeviceSetting. For example, id 21 casts target to DeviceSetting, builds
            // the bindings class numbered 21, seeds it, subscribes it, registers it and returns
            // it.
            case (21):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element21 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj21_Bindings bindings = new CameraSettingsTemplates_obj21_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element21.DataContext);
                    element21.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element21, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element21, bindings);
                }
                break;
            // Id 24 is a DeviceSetting with its own bindings class and no lookup root. It follows
            // the same seed, subscribe and register order as case 17.
            case (24):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element24 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj24_Bindings bindings = new CameraSettingsTemplates_obj24_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element24.DataContext);
                    element24.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element24, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element24, bindings);
                }
                break;
            // Id 27 is a DeviceSetting in the same shape as case 17, with no converter lookup
            // root.
            case (27):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element27 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj27_Bindings bindings = new CameraSettingsTemplates_obj27_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element27.DataContext);
                    element27.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element27, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element27, bindings);
                }
                break;
            // Id 30 is a DeviceSetting wired exactly like case 27, only with the bindings class
            // numbered 30.
            case (30):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element30 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj30_Bindings bindings = new CameraSettingsTemplates_obj30_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element30.DataContext);
                    element30.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element30, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element30, bindings);
                }
                break;
            // Id 33 is a DeviceSetting. Its bindings take only the data root, not this dictionary.
            case (33):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element33 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj33_Bindings bindings = new CameraSettingsTemplates_obj33_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element33.DataContext);
                    element33.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element33, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element33, bindings);
                }
                break;
            // Id 37 is a DeviceSetting. The ids step by four here, 37, 41 and 45, instead of
            // three, but only the exact value matters to the switch.
            case (37):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element37 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj37_Bindings bindings = new CameraSettingsTemplates_obj37_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element37.DataContext);
                    element37.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element37, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element37, bindings);
                }
                break;
            // Id 41 is the last DeviceSetting before the third StackPanel. It is wired the same
            // way as id 37.
            case (41):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element41 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj41_Bindings bindings = new CameraSettingsTemplates_obj41_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element41.DataContext);
                    element41.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element41, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element41, bindings);
                }
                break;
            // Id 45 is the third StackPanel and the only one that sets no converter lookup root,
            // so this method gives its bindings no reference to the dictionary.
            case (45):
                {
                    global::Microsoft.UI.Xaml.Controls.StackPanel element45 = (global::Microsoft.UI.Xaml.Controls.StackPanel)(target);
                    CameraSettingsTemplates_obj45_Bindings bindings = new CameraSettingsTemplates_obj45_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element45.DataContext);
                    element45.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element45, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element45, bindings);
                }
                break;
            // Id 50 is a DeviceSetting, wired with data root, change handler and both
            // registrations.
            case (50):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element50 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj50_Bindings bindings = new CameraSettingsTemplates_obj50_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element50.DataContext);
                    element50.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element50, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element50, bindings);
                }
                break;
            // Id 53 is a DeviceSetting, the same as case 50 apart from its id and bindings class.
            case (53):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element53 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj53_Bindings bindings = new CameraSettingsTemplates_obj53_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element53.DataContext);
                    element53.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element53, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element53, bindings);
                }
                break;
            // Id 55 is the third DeviceSettingsGroup. Like cases 6 and 9, it has no converter
            // lookup root.
            case (55):
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element55 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)(target);
                    CameraSettingsTemplates_obj55_Bindings bindings = new CameraSettingsTemplates_obj55_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element55.DataContext);
                    element55.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element55, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element55, bindings);
                }
                break;
            // Id 58 is a DeviceSetting that follows the common sequence without a lookup root.
            case (58):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element58 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj58_Bindings bindings = new CameraSettingsTemplates_obj58_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element58.DataContext);
                    element58.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element58, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element58, bindings);
                }
                break;
            // Id 62 is a DeviceSetting. Each such case creates its own bindings class, so no state
            // is shared between ids.
            case (62):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element62 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj62_Bindings bindings = new CameraSettingsTemplates_obj62_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element62.DataContext);
                    element62.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element62, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element62, bindings);
                }
                break;
            // Id 66 is a DeviceSetting wired just like id 62.
            case (66):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element66 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj66_Bindings bindings = new CameraSettingsTemplates_obj66_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element66.DataContext);
                    element66.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element66, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element66, bindings);
                }
                break;
            // Id 70 is a DeviceSetting wired just like id 66.
            case (70):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element70 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj70_Bindings bindings = new CameraSettingsTemplates_obj70_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element70.DataContext);
                    element70.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element70, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element70, bindings);
                }
                break;
            // Id 74 is a DeviceSetting and the last one before the fourth group element.
            case (74):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element74 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj74_Bindings bindings = new CameraSettingsTemplates_obj74_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element74.DataContext);
                    element74.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element74, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element74, bindings);
                }
                break;
            // Id 78 is the fourth DeviceSettingsGroup, again with data root and handler only.
            case (78):
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element78 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)(target);
                    CameraSettingsTemplates_obj78_Bindings bindings = new CameraSettingsTemplates_obj78_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element78.DataContext);
                    element78.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element78, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element78, bindings);
                }
                break;
            // Id 81 is a DeviceSetting that follows the common sequence.
            case (81):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element81 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj81_Bindings bindings = new CameraSettingsTemplates_obj81_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element81.DataContext);
                    element81.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element81, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element81, bindings);
                }
                break;
            // Id 85 is a DeviceSetting, with no converter lookup root.
            case (85):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element85 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj85_Bindings bindings = new CameraSettingsTemplates_obj85_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element85.DataContext);
                    element85.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element85, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element85, bindings);
                }
                break;
            // Id 89 is a DeviceSetting and the last one before the fifth group element.
            case (89):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element89 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj89_Bindings bindings = new CameraSettingsTemplates_obj89_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element89.DataContext);
                    element89.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element89, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element89, bindings);
                }
                break;
            // Id 91 is the fifth DeviceSettingsGroup, with no converter lookup root.
            case (91):
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element91 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)(target);
                    CameraSettingsTemplates_obj91_Bindings bindings = new CameraSettingsTemplates_obj91_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element91.DataContext);
                    element91.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element91, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element91, bindings);
                }
                break;
            // Id 94 is a DeviceSetting that follows the common sequence.
            case (94):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element94 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj94_Bindings bindings = new CameraSettingsTemplates_obj94_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element94.DataContext);
                    element94.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element94, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element94, bindings);
                }
                break;
            // Id 98 is a DeviceSetting. The next handled id is 100, so ids 99 and 101 return null.
            case (98):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element98 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj98_Bindings bindings = new CameraSettingsTemplates_obj98_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element98.DataContext);
                    element98.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element98, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element98, bindings);
                }
                break;
            // Id 100 is a DeviceSetting with no converter lookup root.
            case (100):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element100 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj100_Bindings bindings = new CameraSettingsTemplates_obj100_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element100.DataContext);
                    element100.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element100, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element100, bindings);
                }
                break;
            // Id 103 is the only DeviceSetting case that also passes this dictionary to its
            // bindings as converter lookup root.
            case (103):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element103 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj103_Bindings bindings = new CameraSettingsTemplates_obj103_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element103.DataContext);
                    // The call sits after the data root and before the subscription, the same
                    // order used in the StackPanel cases.
                    bindings.SetConverterLookupRoot(this);
                    element103.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element103, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element103, bindings);
                }
                break;
            // Id 115 is the sixth and last DeviceSettingsGroup, and the only one of them given the
            // dictionary as converter lookup root. The ids from 104 to 114 have no case and return
            // null.
            case (115):
                {
                    global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element115 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)(target);
                    CameraSettingsTemplates_obj115_Bindings bindings = new CameraSettingsTemplates_obj115_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element115.DataContext);
                    bindings.SetConverterLookupRoot(this);
                    element115.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element115, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element115, bindings);
                }
                break;
            // Id 127 is the only Grid in the switch, and it too receives the converter lookup
            // root.
            case (127):
                {
                    // A Grid is expected here, so the element behind id 127 can only become
                    // another control type if this cast and its bindings class change with it.
                    global::Microsoft.UI.Xaml.Controls.Grid element127 = (global::Microsoft.UI.Xaml.Controls.Grid)(target);
                    CameraSettingsTemplates_obj127_Bindings bindings = new CameraSettingsTemplates_obj127_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element127.DataContext);
                    bindings.SetConverterLookupRoot(this);
                    element127.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element127, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element127, bindings);
                }
                break;
            // Id 131 is the only TextBlock. Its bindings attach directly to a text element instead
            // of a panel or settings control, and it has no converter lookup root.
            case (131):
                {
                    // A TextBlock target is required; any other element passed with id 131 throws
                    // InvalidCastException here.
                    global::Microsoft.UI.Xaml.Controls.TextBlock element131 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                    CameraSettingsTemplates_obj131_Bindings bindings = new CameraSettingsTemplates_obj131_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element131.DataContext);
                    element131.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element131, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element131, bindings);
                }
                break;
            // Id 133 is a DeviceSetting, back to the common sequence without a lookup root.
            case (133):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element133 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj133_Bindings bindings = new CameraSettingsTemplates_obj133_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element133.DataContext);
                    element133.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element133, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element133, bindings);
                }
                break;
            // Id 136 is a DeviceSetting wired the same way as id 133.
            case (136):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element136 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj136_Bindings bindings = new CameraSettingsTemplates_obj136_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element136.DataContext);
                    element136.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element136, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element136, bindings);
                }
                break;
            // Id 139 is the highest handled id, so any larger connectionId falls past the switch
            // and returns null.
            case (139):
                {
                    global::Obvoto.Studio.Ui.DeviceSetting element139 = (global::Obvoto.Studio.Ui.DeviceSetting)(target);
                    CameraSettingsTemplates_obj139_Bindings bindings = new CameraSettingsTemplates_obj139_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element139.DataContext);
                    element139.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element139, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element139, bindings);
                }
                break;
            }
            // Returns the wired bindings object for a handled id, or the null set before the
            // switch for any other id. A null result means this dictionary supplies no bindings
            // for that element.
            return returnValue;
        }
    }
}
