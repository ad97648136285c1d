/*
 * Defines a progress reporter that exposes progress as a float and a percentage as an int, and
 * lets callers set, reset or advance it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

public interface IProgressReporter
{
	[SpecialName]
	float Progress();

	[SpecialName]
	int Percentage();

	void SetProgress(float value);

	void Reset();

	void Advance(float amount);
}
