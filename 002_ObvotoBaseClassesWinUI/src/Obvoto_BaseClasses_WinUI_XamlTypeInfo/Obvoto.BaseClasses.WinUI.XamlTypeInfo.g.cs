#pragma warning disable 1591

namespace Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {

        // Object graphs of types and static resource references related to each other.        
        private global::System.Type[] _typeTable;
        private string[] _typeNameTable;
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName;
        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType;
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember> _xamlMembers;

        // Lightweight interface mappings
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            // Quick check.
            global::Microsoft.UI.Xaml.Markup.IXamlType cachedResult;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByType.TryGetValue(type, out cachedResult))
                {
                    return cachedResult;
                }

                int typeIndex = LookupTypeIndexByType(type);
                if (typeIndex != -1)
                {
                    cachedResult = CreateXamlType(typeIndex);
                }
                global::Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo.XamlUserType xut = cachedResult as global::Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo.XamlUserType;
                if (cachedResult == null || (xut != null && xut.IsReturnTypeStub && !xut.IsLocalType))
                {
                    // Not in this assembly or it's not constructible, check other metadata providers.
                    global::Microsoft.UI.Xaml.Markup.IXamlType otherMetaProviderType = CheckOtherMetadataProvidersForType(type);
                    if (otherMetaProviderType != null)
                    {
                        if (otherMetaProviderType.IsConstructible || cachedResult == null)
                        {
                            cachedResult = otherMetaProviderType;
                        }
                    }
                }

                if (cachedResult != null)
                {
                    _xamlTypeCacheByName.Add(cachedResult.FullName, cachedResult);
                    _xamlTypeCacheByType.Add(cachedResult.UnderlyingType, cachedResult);
                }
            }
            return cachedResult;
        }
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            global::Microsoft.UI.Xaml.Markup.IXamlType cachedResult;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByName.TryGetValue(typeName, out cachedResult))
                {
                    return cachedResult;
                }

                int typeIndex = LookupTypeIndexByName(typeName);
                if (typeIndex != -1)
                {
                    cachedResult = CreateXamlType(typeIndex);
                }
                global::Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo.XamlUserType xut = cachedResult as global::Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo.XamlUserType;
                if (cachedResult == null || (xut != null && xut.IsReturnTypeStub && !xut.IsLocalType))
                {
                    // Not in this assembly or it's not constructible, check other metadata providers.
                    global::Microsoft.UI.Xaml.Markup.IXamlType otherMetaProviderType = CheckOtherMetadataProvidersForName(typeName);
                    if (otherMetaProviderType != null)
                    {
                        if (otherMetaProviderType.IsConstructible || cachedResult == null)
                        {
                            cachedResult = otherMetaProviderType;
                        }
                    }
                }

                if (cachedResult != null)
                {
                    _xamlTypeCacheByName.Add(cachedResult.FullName, cachedResult);
                    _xamlTypeCacheByType.Add(cachedResult.UnderlyingType, cachedResult);
                }
            }
            return cachedResult;
        }

        public  global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }

            lock (_xamlMembers)
            {
                global::Microsoft.UI.Xaml.Markup.IXamlMember result;

                if (_xamlMembers.TryGetValue(longMemberName, out result))
                {
                    return result;
                }

                result = CreateXamlMember(longMemberName);
                if (result != null)
                {
                    _xamlMembers.Add(longMemberName, result);
                }

                return result;
            }
        }
    }
}
