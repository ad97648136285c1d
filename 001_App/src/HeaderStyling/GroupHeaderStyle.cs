/*
 * Wraps a single HeaderGroupAppearance and lets it drive both the designer's content serialization
 * and this style's default state, so resetting or editing the appearance is what changes
 * IsDefault.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TrackParts;
using Widgets2;

namespace HeaderStyling
{
	public class GroupHeaderStyle : AppearanceBase
	{
		private HeaderGroupAppearance _appearance;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetAppearance()
		{
			_appearance.E70IGKh7yFM();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasNonDefaultAppearance()
		{
			return !_appearance.IsDefault;
		}

		/// <summary>
		/// Content visibility makes the designer serialize the appearance's own properties, and
		/// there is no setter to replace it.
		/// </summary>
		[Category("Visuals")]
		[Appearance]
		[Description("Overrides for defining common header group appearance entries.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HeaderGroupAppearance Appearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _appearance;
			}
		}

		/// <summary>
		/// Hidden from the property grid; the answer depends entirely on the wrapped appearance.
		/// </summary>
		[Browsable(false)]
		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _appearance.IsDefault;
			}
		}
	}
}
