/*
 * Extends Edge with one method that returns an IMetricsProvider.
 */
using System.Runtime.CompilerServices;

namespace GlyphInterfaces
{
	public interface IGlyphProvider : Edge
	{
		[SpecialName]
		IMetricsProvider Glyph();
	}
}
