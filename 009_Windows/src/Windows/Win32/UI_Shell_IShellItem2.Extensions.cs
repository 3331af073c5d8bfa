using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.SystemServices;
using Windows.Win32.UI.Shell;
using WinRT;

using Windows.Win32.UI.Shell.PropertiesSystem;

namespace Windows.Win32;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class UI_Shell_IShellItem2_Extensions
{
   [OverloadResolutionPriority(1)]
   public unsafe static void BindToHandler<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.UI.Shell.IShellItem2 @this, IBindCtx? pbc, in Guid bhid, out T? ppv)
      where T : class
   {
      void* ppvLocal = default;
      try
      {
         fixed (Guid* _bhid = &bhid)
         {
            var __guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.BindToHandler(pbc, _bhid, &__guid, out ppvLocal);
            ppv = (T?)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvLocal);
         }
      }
      finally
      {
         if (((nint)ppvLocal) != 0)
         {
            Marshal.Release((nint)ppvLocal);
         }
      }
   }

   public unsafe static void GetDisplayName(this Windows.Win32.UI.Shell.IShellItem2 @this, SIGDN sigdnName, out PWSTR ppszName)
   {
      fixed (PWSTR* _ppszName = &ppszName)
         @this.GetDisplayName(sigdnName, _ppszName);
   }

   public unsafe static void GetAttributes(this Windows.Win32.UI.Shell.IShellItem2 @this, SFGAO_FLAGS sfgaoMask, out SFGAO_FLAGS psfgaoAttribs)
   {
      fixed (SFGAO_FLAGS* _psfgaoAttribs = &psfgaoAttribs)
         @this.GetAttributes(sfgaoMask, _psfgaoAttribs);
   }

   [OverloadResolutionPriority(1)]
   public unsafe static void GetPropertyStore<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.UI.Shell.IShellItem2 @this, GETPROPERTYSTOREFLAGS flags, out T? ppv)
      where T : class
   {
      void* ppvLocal = default;
      try
      {
         var __guid = ComOrWinRTObjectMarshaller.GetIID<T>();
         @this.GetPropertyStore(flags, &__guid, out ppvLocal);
         ppv = (T?)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvLocal);
      }
      finally
      {
         if (((nint)ppvLocal) != 0)
         {
            Marshal.Release((nint)ppvLocal);
         }
      }
   }

   [OverloadResolutionPriority(1)]
   public unsafe static void GetPropertyStoreWithCreateObject<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.UI.Shell.IShellItem2 @this, GETPROPERTYSTOREFLAGS flags, object punkCreateObject, out T? ppv)
      where T : class
   {
      void* ppvLocal = default;
      try
      {
         var __guid = ComOrWinRTObjectMarshaller.GetIID<T>();
         @this.GetPropertyStoreWithCreateObject(flags, punkCreateObject, &__guid, out ppvLocal);
         ppv = (T?)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvLocal);
      }
      finally
      {
         if (((nint)ppvLocal) != 0)
         {
            Marshal.Release((nint)ppvLocal);
         }
      }
   }

   public unsafe static void GetPropertyStoreForKeys<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.UI.Shell.IShellItem2 @this, ReadOnlySpan<PROPERTYKEY> rgKeys, GETPROPERTYSTOREFLAGS flags, out T? ppv)
      where T : class
   {
      void* ppvLocal = default;
      try
      {
         fixed (PROPERTYKEY* _rgKeys = &rgKeys.GetPinnableReference())
         {
            var __guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.GetPropertyStoreForKeys(_rgKeys, (uint)rgKeys.Length, flags, &__guid, out ppvLocal);
            ppv = (T?)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvLocal);
         }
      }
      finally
      {
         if (((nint)ppvLocal) != 0)
         {
            Marshal.Release((nint)ppvLocal);
         }
      }
   }

   [OverloadResolutionPriority(1)]
   public unsafe static void GetPropertyDescriptionList<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.UI.Shell.IShellItem2 @this, in PROPERTYKEY keyType, out T? ppv)
      where T : class
   {
      void* ppvLocal = default;
      try
      {
         fixed (PROPERTYKEY* _keyType = &keyType)
         {
            var __guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.GetPropertyDescriptionList(_keyType, &__guid, out ppvLocal);
            ppv = (T?)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvLocal);
         }
      }
      finally
      {
         if (((nint)ppvLocal) != 0)
         {
            Marshal.Release((nint)ppvLocal);
         }
      }
   }

   public unsafe static void GetProperty(this Windows.Win32.UI.Shell.IShellItem2 @this, in PROPERTYKEY key, out PROPVARIANT ppropvar)
   {
      fixed (PROPERTYKEY* _key = &key)
         @this.GetProperty(_key, out ppropvar);
   }

   public unsafe static void GetCLSID(this Windows.Win32.UI.Shell.IShellItem2 @this, in PROPERTYKEY key, out Guid pclsid)
   {
      fixed (Guid* _pclsid = &pclsid)
      fixed (PROPERTYKEY* _key = &key)
         @this.GetCLSID(_key, _pclsid);
   }

   public unsafe static void GetFileTime(this Windows.Win32.UI.Shell.IShellItem2 @this, in PROPERTYKEY key, out global::System.Runtime.InteropServices.ComTypes.FILETIME pft)
   {
      fixed (global::System.Runtime.InteropServices.ComTypes.FILETIME* _pft = &pft)
      fixed (PROPERTYKEY* _key = &key)
         @this.GetFileTime(_key, _pft);
   }

   public unsafe static void GetInt32(this Windows.Win32.UI.Shell.IShellItem2 @this, in PROPERTYKEY key, out int pi)
   {
      fixed (PROPERTYKEY* _key = &key)
         @this.GetInt32(_key, out pi);
   }

   public unsafe static void GetString(this Windows.Win32.UI.Shell.IShellItem2 @this, in PROPERTYKEY key, out PWSTR ppsz)
   {
      fixed (PWSTR* _ppsz = &ppsz)
      fixed (PROPERTYKEY* _key = &key)
         @this.GetString(_key, _ppsz);
   }

   public unsafe static void GetUInt32(this Windows.Win32.UI.Shell.IShellItem2 @this, in PROPERTYKEY key, out uint pui)
   {
      fixed (PROPERTYKEY* _key = &key)
         @this.GetUInt32(_key, out pui);
   }

   public unsafe static void GetUInt64(this Windows.Win32.UI.Shell.IShellItem2 @this, in PROPERTYKEY key, out ulong pull)
   {
      fixed (PROPERTYKEY* _key = &key)
         @this.GetUInt64(_key, out pull);
   }

   public unsafe static void GetBool(this Windows.Win32.UI.Shell.IShellItem2 @this, in PROPERTYKEY key, out BOOL pf)
   {
      fixed (BOOL* _pf = &pf)
      fixed (PROPERTYKEY* _key = &key)
         @this.GetBool(_key, _pf);
   }
}
