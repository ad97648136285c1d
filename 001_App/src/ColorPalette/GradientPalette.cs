/*
 * Holds a color array and a system-color flag, hands the owner to the base table, and exposes the
 * first two array entries as the gradient's start and end colors.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using PaletteColorTables;

namespace ColorPalette
{
	internal class GradientPalette : ColorTableBase
	{
		private Color[] _colors;

		private bool _useSystemColors;

		public GradientPalette(Color[] colors, bool useSystemColors, Rendering4.ColorTableBase owner)
			: base(owner)
		{
			_colors = colors;
			_useSystemColors = useSystemColors;
			UseSystemColors = useSystemColors;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color StartColor()
		{
			return _colors[0];
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color EndColor()
		{
			// Reads index 1, so the array needs at least two colors or this call throws.
			return _colors[1];
		}
	}
}
