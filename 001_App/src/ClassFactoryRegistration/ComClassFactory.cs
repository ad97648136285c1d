/*
 * Registers a COM class object at most once per process and, on activation, hands out a new
 * ComCallbackHandler through whatever interface the caller asks for. RegisterClassObject takes the
 * class id from the GUID of a type resolved by metadata token and passes it, two resource strings
 * and a new factory to Bootstrap3. CreateInstance wraps a fresh handler as IUnknown, queries the
 * requested interface into the out pointer, then drops its own reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ComBindContexts;
using Resources2;
using ComCallbacks;
using Diagnostics2;
using Metadata.Resolution;

namespace ClassFactoryRegistration
{
	[Guid("77F9F2C2-50D0-48cb-B369-548E4EBFC98D")]
	internal class ComClassFactory : ComActivation.IClassFactory
	{
		private static bool registered;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterClassObject()
		{
			// The flag is set only after Bootstrap3 returns, so if that call throws, a later call
			// tries registration again.
			if (registered)
			{
				return;
			}
			Guid classId = Type.GetTypeFromHandle(ResolveTypeHandle(33554821)).GUID;
			Bootstrap3.hZxT5umNNG(classId, ResourceStrings.GetString2(65132), ResourceStrings.GetString2(65180), new ComClassFactory());
			registered = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ComActivation.IClassFactory.CreateInstance(BindContext context, ref Guid interfaceId, out IntPtr instance)
		{
			IntPtr unknown = Marshal.GetIUnknownForObject(new ComCallbackHandler());
			Marshal.QueryInterface(unknown, ref interfaceId, out instance);
			// This releases only the reference from GetIUnknownForObject; the pointer returned in
			// instance keeps the separate reference QueryInterface added, which the caller then
			// owns.
			ReleaseInterface(unknown);
		}

		/// <summary>
		/// Lock requests are accepted and ignored; no lock count is kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void ComActivation.IClassFactory.LockServer(bool value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComClassFactory()
		{
			Startup2.Log();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return TokenResolver.GetTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReleaseInterface(IntPtr pointer)
		{
			return Marshal.Release(pointer);
		}
	}
}
