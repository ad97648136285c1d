/*
 * Contract reporting an enabled flag and offering a reset.
 */
using System.Runtime.CompilerServices;

namespace ToggleInterfaces;

public interface IToggleable
{
	[SpecialName]
	bool IsEnabled();

	void Reset();
}
