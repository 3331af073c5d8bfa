using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell;
using WinRT;

using Windows.Win32.UI.Shell.Common;

namespace Windows.Win32;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class UI_Shell_IShellFolder_Extensions
{
   [OverloadResolutionPriority(1)]
   public unsafe static void ParseDisplayName(this Windows.Win32.UI.Shell.IShellFolder @this, HWND hwnd, IBindCtx? pbc, PWSTR pszDisplayName, out ITEMIDLIST* ppidl, ref uint pdwAttributes)
   {
      fixed (ITEMIDLIST** _ppidl = &ppidl)
         @this.ParseDisplayName(hwnd, pbc, pszDisplayName, null, _ppidl, ref pdwAttributes);
   }

   [OverloadResolutionPriority(1)]
   public unsafe static void BindToObject<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.UI.Shell.IShellFolder @this, in ITEMIDLIST pidl, IBindCtx? pbc, out T? ppv)
      where T : class
   {
      void* ppvLocal = default;
      try
      {
         fixed (ITEMIDLIST* _pidl = &pidl)
         {
            var __guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.BindToObject(_pidl, pbc, &__guid, out ppvLocal);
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
   public unsafe static void BindToStorage<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.UI.Shell.IShellFolder @this, in ITEMIDLIST pidl, IBindCtx? pbc, out T? ppv)
      where T : class
   {
      void* ppvLocal = default;
      try
      {
         fixed (ITEMIDLIST* _pidl = &pidl)
         {
            var __guid = ComOrWinRTObjectMarshaller.GetIID<T>();
            @this.BindToStorage(_pidl, pbc, &__guid, out ppvLocal);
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

   public unsafe static HRESULT CompareIDs(this Windows.Win32.UI.Shell.IShellFolder @this, LPARAM lParam, in ITEMIDLIST pidl1, in ITEMIDLIST pidl2)
   {
      fixed (ITEMIDLIST* _pidl2 = &pidl2)
      fixed (ITEMIDLIST* _pidl1 = &pidl1)
         return @this.CompareIDs(lParam, _pidl1, _pidl2);
   }

   [OverloadResolutionPriority(1)]
   public unsafe static void CreateViewObject<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.UI.Shell.IShellFolder @this, HWND hwndOwner, out T? ppv)
      where T : class
   {
      void* ppvLocal = default;
      try
      {
         var __guid = ComOrWinRTObjectMarshaller.GetIID<T>();
         @this.CreateViewObject(hwndOwner, &__guid, out ppvLocal);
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
   public unsafe static void GetUIObjectOf(this Windows.Win32.UI.Shell.IShellFolder @this, HWND hwndOwner, uint cidl, ITEMIDLIST** apidl, in Guid riid, out object? ppv)
   {
      fixed (Guid* _riid = &riid)
         @this.GetUIObjectOf(hwndOwner, cidl, apidl, _riid, null, out ppv);
   }

   public unsafe static void GetDisplayNameOf(this Windows.Win32.UI.Shell.IShellFolder @this, in ITEMIDLIST pidl, SHGDNF uFlags, out STRRET pName)
   {
      fixed (STRRET* _pName = &pName)
      fixed (ITEMIDLIST* _pidl = &pidl)
         @this.GetDisplayNameOf(_pidl, uFlags, _pName);
   }

   public unsafe static void SetNameOf(this Windows.Win32.UI.Shell.IShellFolder @this, [Optional] HWND hwnd, in ITEMIDLIST pidl, string pszName, SHGDNF uFlags, out ITEMIDLIST* ppidlOut)
   {
      fixed (ITEMIDLIST** _ppidlOut = &ppidlOut)
      fixed (char* _pszName = pszName)
      fixed (ITEMIDLIST* _pidl = &pidl)
         @this.SetNameOf(hwnd, _pidl, (PCWSTR)_pszName, uFlags, _ppidlOut);
   }

   [OverloadResolutionPriority(1)]
   public unsafe static void SetNameOf(this Windows.Win32.UI.Shell.IShellFolder @this, [Optional] HWND hwnd, in ITEMIDLIST pidl, string pszName, SHGDNF uFlags)
   {
      fixed (char* _pszName = pszName)
      fixed (ITEMIDLIST* _pidl = &pidl)
         @this.SetNameOf(hwnd, _pidl, (PCWSTR)_pszName, uFlags, null);
   }
}
