/*
 * A License with no resources and no key: Dispose does nothing and LicenseKey returns an empty
 * string, so it can stand wherever a License object is required.
 */
using System.ComponentModel;
namespace Licensing
{
	internal partial class EmptyLicense : System.ComponentModel.License
	{
		/// <summary>
		/// There is nothing to release, so disposing has no effect and can be repeated.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
		}
		public override string LicenseKey
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// The InitializeBase call has an empty body, so construction only runs the base License
		/// constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EmptyLicense()
		{
			EmptyLicense.InitializeBase(this);
		}

		/// <summary>
		/// The obfuscator's start-up hook: nothing to do.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeBase(EmptyLicense license)
		{
		}
	}
}
