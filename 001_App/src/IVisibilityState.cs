/*
 * Defines visible and enabled flags, each with a getter and a setter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

public interface IVisibilityState
{
	[SpecialName]
	bool IsVisible();

	[SpecialName]
	void SetVisible(bool value);

	[SpecialName]
	bool IsEnabled();

	[SpecialName]
	void SetEnabled(bool value);
}
