/*
 * Wraps a native cursor handle so that DestroyCursor runs on it when the handle is released,
 * unless the instance was built with ownsHandle false. Lease returns a ref struct that holds one
 * SafeHandle reference count until it is disposed, so the cursor cannot be destroyed while code
 * works with its raw HCURSOR value.
 */
namespace Windows.Win32
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	internal class DestroyCursorSafeHandle : global::System.Runtime.InteropServices.SafeHandle
	{
		private static readonly global::System.IntPtr INVALID_HANDLE_VALUE = new global::System.IntPtr(-1);

		internal DestroyCursorSafeHandle()
			: base(INVALID_HANDLE_VALUE, true)
		{
		}

		internal DestroyCursorSafeHandle(global::System.IntPtr preexistingHandle, bool ownsHandle = true)
			: base(INVALID_HANDLE_VALUE, ownsHandle)
		{
			this.SetHandle(preexistingHandle);
		}

		/// <summary>
		/// Both -1, which the parameterless constructor stores, and 0 count as invalid, so
		/// SafeHandle skips ReleaseHandle for an empty or null cursor.
		/// </summary>
		public override bool IsInvalid => this.handle.ToInt64() == -1 || this.handle.ToInt64() == 0;

		[NativeOwnershipAttribute("DestroyCursor", false)]
		internal unsafe global::Windows.Win32.UI.WindowsAndMessaging.HCURSOR DangerousValue => (global::Windows.Win32.UI.WindowsAndMessaging.HCURSOR)this.DangerousGetHandle().ToPointer();

		internal LeaseScope Lease()
		{
			return new LeaseScope(this);
		}

		protected override unsafe bool ReleaseHandle()
		{
			return global::Windows.Win32.Native.DestroyCursor((global::Windows.Win32.UI.WindowsAndMessaging.HCURSOR)this.handle.ToPointer());
		}

		[NativeOwnershipAttribute("DestroyCursor", true)]
		internal ref struct LeaseScope
		{
			private DestroyCursorSafeHandle owner;

			internal LeaseScope(DestroyCursorSafeHandle owner)
			{
				// The field stays null until DangerousAddRef succeeds; if it throws after adding
				// the count, the catch releases it again so the count stays balanced.
				this.owner = null!;
				bool hasRefBeenAdded = false;
				try
				{
					owner.DangerousAddRef(ref hasRefBeenAdded);
					this.owner = owner;
				}
				catch
				{
					if (hasRefBeenAdded)
					{
						owner.DangerousRelease();
					}

					throw;
				}
			}

			[NativeOwnershipAttribute("DestroyCursor", false)]
			public readonly global::Windows.Win32.UI.WindowsAndMessaging.HCURSOR Value => this.owner is null
				? throw new global::System.ObjectDisposedException(nameof(LeaseScope))
				: this.owner.DangerousValue;

			public void Dispose()
			{
				DestroyCursorSafeHandle owner = this.owner;
				// Clearing the field first makes a second Dispose do nothing and makes Value throw
				// ObjectDisposedException afterwards.
				this.owner = null!;
				owner?.DangerousRelease();
			}
		}
	}
}
