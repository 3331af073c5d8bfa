#region Imports

using System;
using System.CodeDom.Compiler;

#endregion

// ReSharper disable once CheckNamespace
namespace Windows.Win32;

[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Property)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public sealed class NativeOwnershipAttribute (string releaseMethod, bool isLease = false) : Attribute;
