/*
 * Declares three empty dictionaries on a partial XAML type-info provider. One maps a string to an
 * IXamlType, one maps a System.Type to an IXamlType, and one maps a string to an IXamlMember. They
 * are created once with the provider instance, and any other part of the partial class can read or
 * fill them.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.Xml.Serialization;
using Windows.UI.Xaml.Interop;

namespace Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        global::System.Collections.Generic.Dictionary<string, Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName =
                new global::System.Collections.Generic.Dictionary<string, Microsoft.UI.Xaml.Markup.IXamlType>();

        global::System.Collections.Generic.Dictionary<global::System.Type, Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType =
                new global::System.Collections.Generic.Dictionary<global::System.Type, Microsoft.UI.Xaml.Markup.IXamlType>();

        global::System.Collections.Generic.Dictionary<string, Microsoft.UI.Xaml.Markup.IXamlMember> _xamlMembers =
                new global::System.Collections.Generic.Dictionary<string, Microsoft.UI.Xaml.Markup.IXamlMember>();
    }
}
