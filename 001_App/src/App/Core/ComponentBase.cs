/*
 * Abstract base that logs via Startup2 each time a derived instance is constructed, and offers two
 * flag checks that return constants.
 */
using System.Runtime.CompilerServices;

namespace App.Core;

internal abstract class ComponentBase : VLrH9VUMuLdeE08ApdD.ContainerHost
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected ComponentBase()
	{
		Diagnostics2.Startup2.Log();
	}

	/// <summary>
	/// NoInlining keeps the JIT from folding this constant result into its callers.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsEnabled()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsDisabled()
	{
		return false;
	}
}
