// CsWinRT exposed-type details that the decompiled ChatToolbarControl.g.cs and ScriptModeView.g.cs name, in the
// shape of the other files here (the build runs no CsWinRT AOT generator).
#nullable enable
#pragma warning disable 169 // The field 'xxx' is never used
#pragma warning disable 219 // The variable 'xxx' is assigned but its value is never used
#pragma warning disable 414 // The field 'xxx' is assigned but its value is never used
#pragma warning disable 649 // Field 'xxx' is never assigned to, and will always have its default value null
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS0649 // Field is never assigned to, and will always have its default value
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace WinRT.Obvoto_Studio_PrompterVtableClasses
{
    internal sealed class Obvoto_Prompter_Views_Content_Script_ScriptAppearanceControl_ScriptAppearanceControl_obj1_BindingsWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[1]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
                {
                    IID = global::ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID,
                    Vtable = global::ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr
                }
            };
        }
    }
}


#pragma warning restore CS1591
#pragma warning restore CS0649
#pragma warning restore CS0108
#pragma warning restore 649
#pragma warning restore 414
#pragma warning restore 219
#pragma warning restore 169
