/*
 * Combines a background node with tick, track and marker part styles into one slider appearance.
 * Render and HandlePointer pass the same argument to the background first, then to tick, track and
 * marker, in that order. IsDefault is true only when the background and all three parts are
 * default. The ShouldSerialize methods let the designer omit parts left at default. The static
 * helpers accept untyped objects, cast them, and delegate to the same member calls that the
 * instance methods use.
 */
#region Using directives

using System.ComponentModel;
using HitTestEvents;
using ElementKinds;
using Eventing;
using TrackParts;
using sONFk89NmDLYxOF0Ihl;
using Styling4;
using Widgets2;
using Site;

#endregion

namespace Slider.Parts
{
    public class SliderTrackStyle : AppearanceBase
    {
        private BackNode _backNode;
        private PartStyle _tick;
        private PartStyle _track;
        private PartStyle _marker;
        [Browsable(false)]public override bool IsDefault {
            get {
                if (Back.IsDefault && Tick.IsDefault && Track.IsDefault && Marker.IsDefault)
                    return true;
                return false;
            }
        }

        public virtual void Render(RenderArgs args) {
            _backNode.nhqWNd3IBS7(args);
            _tick.nhqWNd3IBS7(args);
            _track.nhqWNd3IBS7(args);
            _marker.nhqWNd3IBS7(args);
        }
        /// <summary>
        /// The background node uses a different handler method than the three parts, which all
        /// share the same pointer handler.
        /// </summary>
        public void HandlePointer(RenderContext context) {
            _backNode.O5grlgNhL44(context);
            _tick.E5QrFwf8YJk(context);
            _track.E5QrFwf8YJk(context);
            _marker.E5QrFwf8YJk(context);
        }

        /// <summary>Gets overrides for defining tick appearance.</summary>
        [Description("Overrides for defining tick appearance."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Appearance, Category("Visuals")]public PartStyle Tick => _tick;
        private bool ShouldSerializeTick() => !_tick.IsDefault;

        /// <summary>Gets overrides for defining track appearance.</summary>
        [Description("Overrides for defining track appearance."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Visuals"), Appearance]public PartStyle Track => _track;
        private bool ShouldSerializeTrack() => !_track.IsDefault;

        /// <summary>Gets overrides for defining position marker appearance.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Overrides for defining position marker appearance."), Category("Visuals"), Appearance]public PartStyle Marker => _marker;
        private bool ShouldSerializeMarker() => !_marker.IsDefault;

        /// <summary>
        /// Read through the background node, so IsDefault depends on that node's background state
        /// as well as on the three parts.
        /// </summary>
        internal BackgroundStyle Back => _backNode.Back;

        internal BackStyle GetBackStyle() => _backNode.aTqrlz6JWbV;
        internal void SetBackStyle(BackStyle value) {
            _backNode.aTqrlz6JWbV = value;
        }
        /// <summary>
        /// The oldValue argument is not used; only the new flag is passed on to the inherited
        /// handler.
        /// </summary>
        protected void NotifyStateChanged(object oldValue, bool newValue) {
            MIWrqDEVcyq(newValue);
        }

        /// <summary>
        /// Accepts any object but casts it to AppearanceBase and the owner to StyleOwner; arguments
        /// of the wrong types throw InvalidCastException.
        /// </summary>
        internal static void SetParent(object style, object owner) {
            ((AppearanceBase)style).weuWTsXLqhE = (StyleOwner)owner;
        }

        internal static object GetParent(object style) {
            return ((AppearanceBase)style).weuWTsXLqhE;
        }

        internal static bool IsDefaultOf(object style) {
            return ((AppearanceBase)style).IsDefault;
        }

        internal static void RenderTo(object node, object args) {
            ((BackNode)node).nhqWNd3IBS7((RenderArgs)args);
        }

        internal static void RenderPart(object part, object args) {
            ((PartStyle)part).nhqWNd3IBS7((RenderArgs)args);
        }

        /// <summary>
        /// Casts to TrackPart, not PartStyle, so the object passed here must be a TrackPart for the
        /// cast to succeed.
        /// </summary>
        internal static void HandlePointerPart(object part, RenderContext context) {
            ((TrackPart)part).E5QrFwf8YJk(context);
        }

        internal static BackStyle GetBackStyleOf(object node) {
            return ((BackNode)node).aTqrlz6JWbV;
        }

        internal static void SetBackStyleOf(object node, BackStyle value) {
            ((BackNode)node).aTqrlz6JWbV = value;
        }
    }
}
