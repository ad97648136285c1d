/*
 * Hands out every image and icon the forms ask for, each built on demand by one 16 by 16 bitmap
 * factory. Bitmap members call Blank. Icon members call BlankIcon, which turns a Blank bitmap into
 * an icon handle. GetIconListStream packs one such bitmap into an image list stream. Nothing is
 * cached, so members can be read in any order, and each result is a separate object owned by the
 * caller.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer.Properties
{
	/// <summary>
	/// The program's images. The artwork is not part of the source: every image is a blank placeholder of the
	/// size the controls use (16 by 16 pixels, transparent), every icon a blank icon.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Every image member ends here, so changing this size changes every image the forms
		/// receive. This Bitmap constructor uses a 32 bits per pixel format with alpha.
		/// </summary>
		private static Bitmap Blank()
		{
			return new Bitmap(16, 16);
		}

		/// <summary>
		/// Used only by the two Icon members at the end of the class.
		/// </summary>
		private static Icon BlankIcon()
		{
			// The bitmap can be disposed as soon as GetHicon returns, because the icon is built
			// from the new handle, not from the bitmap object.
			using (Bitmap bitmap = Blank())
				return Icon.FromHandle(bitmap.GetHicon());
		}

		/// <summary>The images of the main window's icon list, as a stream for ImageList.ImageStream.</summary>
		internal static ImageListStreamer GetIconListStream()
		{
			// The list keeps its default 16 by 16 image size, which matches Blank, so the added
			// bitmap is stored without scaling.
			using (ImageList list = new ImageList())
			{
				list.Images.Add(Blank());
				return list.ImageStream;
			}
		}

		/// <summary>
		/// Like every property here, each read builds a new Bitmap, so two reads of About give two
		/// objects, and disposing one does not affect the other.
		/// </summary>
		internal static Bitmap About
		{
			get { return Blank(); }
		}

		internal static Bitmap CloseMenuImage
		{
			get { return Blank(); }
		}

		internal static Bitmap CloseImage
		{
			get { return Blank(); }
		}

		internal static Bitmap CloseTrackingImage
		{
			get { return Blank(); }
		}

		internal static Bitmap ClosePressedImage
		{
			get { return Blank(); }
		}

		internal static Bitmap ScrollLeftImage
		{
			get { return Blank(); }
		}

		internal static Bitmap OpenImage
		{
			get { return Blank(); }
		}

		internal static Bitmap OpenTrackingImage
		{
			get { return Blank(); }
		}

		internal static Bitmap PlaylistImage
		{
			get { return Blank(); }
		}

		internal static Bitmap PlaylistTrackingImage
		{
			get { return Blank(); }
		}

		internal static Bitmap StatusTextImage
		{
			get { return Blank(); }
		}

		internal static Bitmap StatusInfoImage
		{
			get { return Blank(); }
		}

		internal static Bitmap FreeSpaceImage
		{
			get { return Blank(); }
		}

		internal static Bitmap HelpImage
		{
			get { return Blank(); }
		}

		internal static Bitmap StatusIconImage
		{
			get { return Blank(); }
		}

		internal static Bitmap BrowseImage
		{
			get { return Blank(); }
		}

		internal static Bitmap ExtraButtonImage
		{
			get { return Blank(); }
		}

		internal static Bitmap ToggleImage
		{
			get { return Blank(); }
		}

		internal static Bitmap NextImage
		{
			get { return Blank(); }
		}

		internal static Bitmap OverflowImage
		{
			get { return Blank(); }
		}

		internal static Bitmap ModeImage
		{
			get { return Blank(); }
		}

		internal static Bitmap VersionImage
		{
			get { return Blank(); }
		}

		internal static Bitmap DefaultModeImage
		{
			get { return Blank(); }
		}

		internal static Bitmap AlternateModeImage
		{
			get { return Blank(); }
		}

		internal static Bitmap ThroughputImage
		{
			get { return Blank(); }
		}

		/// <summary>
		/// These method forms behave the same as the properties above: one new 16 by 16 bitmap per
		/// call.
		/// </summary>
		internal static Bitmap g5OPOuxePMZ()
		{
			return Blank();
		}

		internal static Bitmap NNDPcjSGe8x()
		{
			return Blank();
		}

		internal static Bitmap GetPageWhite()
		{
			return Blank();
		}

		internal static Bitmap yGwPRQ0oUB4()
		{
			return Blank();
		}

		internal static Bitmap viaPce7NaD7()
		{
			return Blank();
		}

		internal static Bitmap mmXPOWIn3Hv()
		{
			return Blank();
		}

		internal static Bitmap jQHPcGdTD93()
		{
			return Blank();
		}

		internal static Bitmap g3MPLlpc6Lm()
		{
			return Blank();
		}

		internal static Bitmap WO4PLpHoVGM()
		{
			return Blank();
		}

		internal static Bitmap VdVPLoP0YiH()
		{
			return Blank();
		}

		internal static Bitmap UiNPcSVG74C()
		{
			return Blank();
		}

		internal static Bitmap StreamIcon()
		{
			return Blank();
		}

		internal static Bitmap NoCacheIcon()
		{
			return Blank();
		}

		internal static Bitmap LockIcon()
		{
			return Blank();
		}

		internal static Bitmap GetNewTabImage()
		{
			return Blank();
		}

		internal static Bitmap GetMagnifierImage()
		{
			return Blank();
		}

		internal static Bitmap GetLogo()
		{
			return Blank();
		}

		internal static Bitmap GetListViewImage()
		{
			return Blank();
		}

		/// <summary>The ascending sort marker of a list view's column header.</summary>
		internal static Bitmap GetIconBitmap()
		{
			// Built the same way as the descending marker below, so both sort directions get the
			// same image.
			return Blank();
		}

		/// <summary>The descending sort marker of a list view's column header.</summary>
		internal static Bitmap GetLogoBitmap()
		{
			return Blank();
		}

		internal static Bitmap GetDetailsViewImage()
		{
			return Blank();
		}

		internal static Bitmap BLaPcVKXqat()
		{
			return Blank();
		}

		/// <summary>
		/// Each call goes through BlankIcon and so yields a new icon over a new handle.
		/// </summary>
		internal static Icon DoIPckh92QK()
		{
			return BlankIcon();
		}

		internal static Icon GetMagnifierIcon()
		{
			return BlankIcon();
		}
	}
}
