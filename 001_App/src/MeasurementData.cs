/*
 * Holds four edge coordinates and a padding value as a mutable struct that is copied on every
 * assignment.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

internal struct MeasurementData
{
	public int Left;

	public int Top;

	public int Right;

	public int Bottom;

	public int Padding;
}
