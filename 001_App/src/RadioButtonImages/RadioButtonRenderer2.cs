/*
 * Chooses a radio button image from an image set by checked state first, then by disabled, pressed
 * and hot in that priority. If the chosen slot is empty it falls back to the set's default image,
 * and after that to the wrapped target renderer. The one-argument constructor chains with a null
 * target and then logs.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Diagnostics2;
using Eventing;
using Rendering;
using PaletteInterfaces;

namespace RadioButtonImages
{
	public partial class RadioButtonRenderer2 : RenderArgs
	{
		RadioButtonImageSet images;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RadioButtonRenderer2(RadioButtonImageSet imageSet)
			: this((BaseRenderer)null, imageSet)
		{
			// The log call runs after the chained constructor has already stored the image set.
			Startup2.Log();
		}

		/// <summary>Draws with the set's images, asking the target palette for a state with none.</summary>
		public RadioButtonRenderer2(BaseRenderer target, RadioButtonImageSet imageSet)
			: base(target)
		{
			images = imageSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Image GetRadioButtonImage(bool isEnabled, bool isChecked, bool isHot, bool isPressed)
		{
			Image image;
			// Disabled wins over pressed, and pressed over hot. An enabled, checked, hot and
			// pressed button gets CheckedPressedImage because pressed is tested first.
			if (!isChecked)
			{
				if (!isEnabled)
				{
					image = images.UncheckedDisabledImage;
				}
				else if (isPressed)
				{
					image = images.UncheckedPressedImage;
				}
				else if (isHot)
				{
					image = images.UncheckedHotImage;
				}
				else
				{
					image = images.UncheckedNormalImage;
				}
			}
			else if (!isEnabled)
			{
				image = images.CheckedDisabledImage;
			}
			else if (isPressed)
			{
				image = images.CheckedPressedImage;
			}
			else if (isHot)
			{
				image = images.CheckedHotImage;
			}
			else
			{
				// GetPrimaryImage reads CheckedNormalImage, the same kind of slot read as the
				// other branches.
				image = (Image)GetPrimaryImage(images);
			}
			if (image == null)
			{
				// Any empty slot falls to DefaultImage, so an unchecked hot button without
				// UncheckedHotImage gets the default image.
				image = (Image)GetSecondaryImage(images);
			}
			if (image == null)
			{
				// The target is asked only when DefaultImage is empty too, and it gets the
				// original four flags.
				image = Target.GetRadioButtonImage(isEnabled, isChecked, isHot, isPressed);
			}
			return image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrimaryImage(object imageSet)
		{
			return ((RadioButtonImageSet)imageSet).CheckedNormalImage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondaryImage(object imageSet)
		{
			return ((RadioButtonImageSet)imageSet).DefaultImage;
		}
	}
}
