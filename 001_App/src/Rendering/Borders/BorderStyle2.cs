using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Runtime.CompilerServices;



namespace Rendering.Borders
{
	public class BorderStyle2 : BackgroundStyle
	{
		BorderProvider borderProvider;

		/// <summary>
		/// -1 means no width is set, so GetWidth asks the border provider instead.
		/// </summary>
		int width = -1;

		[DefaultValue(-1)]
		[RefreshProperties(RefreshProperties.All)]
		[AppearanceAttribute(false)]
		[DescriptionAttribute("Border width.")]
		[CategoryAttribute("Visuals")]
		public int Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return width;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Setting the same value again raises no change notification.
				if (value != width)
				{
					width = value;
					onChanged(true);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetWidth(RenderContext g)
		{
			if (Width == -1)
				return borderProvider.GetBorderWidth(g);
			return Width;
		}

		[BrowsableAttribute(false)]
		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Default needs both an unset width and a default base style.
				return Width == -1 && base.IsDefault;
			}
		}
	}
}
