using System.ComponentModel;

namespace BinningViews
{
	/// <summary>
	/// Header for Binning2D View
	/// </summary>
	internal class Binning2DViewHeader : HeaderViewBase
	{
		/// <summary>
		/// Nothing in this class ever sets this field, so both header sources return the
		/// placeholder unless the field is changed elsewhere in the class.
		/// </summary>
		private bool _isScaleVisible = false;

		#region Public Methods [Override]

		/// <summary>
		/// Event raised when the property is changed.
		/// </summary>
		/// <param name="e">parameters</param>
		public override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// A change of data containers is forwarded as a "Header" change, so listeners refresh
			// the header instead of receiving the container notification.
			if( e.PropertyName == "DataContainers" )
				e = new PropertyChangedEventArgs( "Header" );

			base.OnPropertyChanged( e );
		}

		#endregion

		#region Protected Methods [Override]

		/// <summary>
		/// Gets whether the secondary header is displayed.
		/// </summary>
		/// <returns>
		/// Whether the secondary header is displayed.
		/// </returns>
		protected override bool ShouldShowSecondaryHeader()
		{
			// Only section display defers to the header options; image display always shows the
			// secondary row, and every other mode hides it.
			switch( GetDeviceData().ViewPostData.FileDisplayType )
			{
				case Chrome.BackDrawMode.DisplaySection:
					// This cast assumes the device header is a HeaderOptions, and it throws
					// InvalidCastException otherwise.
					return ((HeaderOptions)GetDeviceData().Header).HeaderVisibleSecondary;

				case Chrome.BackDrawMode.DisplayImage:
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// Gets the header that can be drawn.
		/// </summary>
		/// <returns>
		/// The primary header, or a placeholder when scales are hidden.
		/// </returns>
		protected override ElementStyle GetPrimaryHeaderSource()
		{
			if( _isScaleVisible )
			{
				return GetDeviceData().Header.AmaskAxis;
			}
			else
			{
				// A placeholder is returned instead of null, so callers can always draw a header.
				return Utilities.ContextChecks.GetDummyHeader();
			}
		}

		/// <summary>
		/// Gets the header that can be drawn.
		/// </summary>
		/// <returns>
		/// The secondary header, or a placeholder when scales are hidden.
		/// </returns>
		protected override ElementStyle GetSecondaryHeaderSource()
		{
			if( _isScaleVisible )
			{
				return (ElementStyle)((HeaderOptions)GetDeviceData().Header).SecondaryAxis;
			}
			else
			{
				return Utilities.ContextChecks.GetDummyHeader();
			}
		}
		#endregion
	}
}
