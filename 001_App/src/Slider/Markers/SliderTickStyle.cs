/*
 * Groups three TrackPart overrides (tick, track and position) under one appearance object. Each
 * palette or render-context call goes out to all three parts in that fixed order. IsDefault is
 * true only when every part is default. The ShouldSerialize methods let the designer skip writing
 * parts left at default while still writing the content of the others. The static helpers take
 * object arguments and cast them to the expected types before delegating.
 */
using System.ComponentModel;
using TrackParts;
using Palettes;
using Slider.Parts;
using Styling4;
using Widgets2;

namespace Slider.Markers {
	public class SliderTickStyle : AppearanceBase {
		private TrackPart _tick;
		private TrackPart _track;
		private TrackPart _position;
		[Browsable(false)]
		public override bool IsDefault => Tick.IsDefault && Track.IsDefault && Position.IsDefault;
		/// <summary>
		/// Arguments map to parts by position, so swapping two palettes styles the wrong part.
		/// </summary>
		public void ApplyRange(IElementPalette tickPalette, IElementPalette trackPalette, IElementPalette positionPalette) {
			_tick.kcxrFFJntf4(tickPalette);
			_track.kcxrFFJntf4(trackPalette);
			_position.kcxrFFJntf4(positionPalette);
		}
		public void HandleInput(RenderContext context) {
			_tick.E5QrFwf8YJk(context);
			_track.E5QrFwf8YJk(context);
			_position.E5QrFwf8YJk(context);
		}

		/// <summary>Gets overrides for defining tick appearance.</summary>
		[Description("Overrides for defining tick appearance."), Category("Visuals"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Appearance]
		public TrackPart Tick => _tick;
		/// <summary>
		/// The designer finds this hook by name; the Tick content is written only when it differs
		/// from default.
		/// </summary>
		private bool ShouldSerializeTick() => !_tick.IsDefault;

		/// <summary>Gets overrides for defining track appearance.</summary>
		[Description("Overrides for defining track appearance."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Visuals"), Appearance]
		public TrackPart Track => _track;
		private bool ShouldSerializeTrack() => !_track.IsDefault;

		/// <summary>Gets overrides for defining position appearance.</summary>
		[Description("Overrides for defining position appearance."), Appearance, DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Visuals")]
		public TrackPart Position => _position;
		private bool ShouldSerializePosition() => !_position.IsDefault;

		/// <summary>
		/// Expects a SliderTrackStyle; passing any other type throws InvalidCastException at the
		/// cast.
		/// </summary>
		internal static object GetMarker(object style) {
			return ((SliderTrackStyle)style).Marker;
		}

		internal static bool IsDefaultOf(object style) {
			return ((AppearanceBase)style).IsDefault;
		}

		internal static void RenderMarker(object part, object palette) {
			((TrackPart)part).kcxrFFJntf4((IElementPalette)palette);
		}

		internal static void HandleInputPart(object part, RenderContext context) {
			((TrackPart)part).E5QrFwf8YJk(context);
		}
    }
}
