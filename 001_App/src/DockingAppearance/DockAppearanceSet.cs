/*
 * Groups ten appearance override elements for docking tabs, one common element and nine for visual
 * styles, which are all created in the constructor and exposed through read-only properties.
 * IsDefault combines the IsDefault values of all ten elements. Each private ShouldSerialize method
 * uses one element's IsDefault to decide whether designer code is written for that element.
 * ApplyAppearances alternates between writing three style values on the context's Y4uIXJfxV3J
 * member and calling aFIrZlC0Wh1 on an element, and it does this for six of the ten elements.
 */
using ContentModel2;
using ControlModel;
using ElementKinds;
using TrackParts;
using DockingStyleOverrides;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Widgets2;
using PaintContexts;

namespace DockingAppearance
{
	/// <summary>
	/// Holds the appearance overrides for each docking visual style.
	/// </summary>
	public class DockAppearanceSet : AppearanceBase
	{
		/// <summary>
		/// Each field is assigned once in the constructor and never reassigned, so its getter
		/// always returns the same instance, and changes made through that instance stay in this
		/// object.
		/// </summary>
		private AppearanceElement commonAppearance;
		private AppearanceElement highProfileAppearance;
		private AppearanceElement standardProfileAppearance;
		private AppearanceElement lowProfileAppearance;
		private AppearanceElement dockAppearance;
		private AppearanceElement dockAutoHideAppearance;
		private AppearanceElement oneNoteAppearance;
		private AppearanceElement custom1Appearance;
		private AppearanceElement custom2Appearance;
		private AppearanceElement custom3Appearance;

		/// <summary>
		/// The common element asks the palette below (baseRedirect); each visual style's element asks
		/// through commonRedirect, so its unset values come from the common element first.
		/// </summary>
		public DockAppearanceSet(Eventing.RenderArgs baseRedirect, Eventing.RenderArgs commonRedirect)
		{
			// The common element gets the same back style, border part and content kind as the
			// standard profile element below. Only its redirect differs: it uses baseRedirect
			// instead of commonRedirect.
			this.commonAppearance = new AppearanceElement(baseRedirect, BackStyle.TabStandard, BorderPart.TabStandardProfile, ContentKind.TabStandardProfile, null);
			this.highProfileAppearance = new AppearanceElement(commonRedirect, BackStyle.TabHigh, BorderPart.TabHighProfile, ContentKind.TabHighProfile, null);
			this.standardProfileAppearance = new AppearanceElement(commonRedirect, BackStyle.TabStandard, BorderPart.TabStandardProfile, ContentKind.TabStandardProfile, null);
			this.lowProfileAppearance = new AppearanceElement(commonRedirect, BackStyle.TabLow, BorderPart.TabLowProfile, ContentKind.TabLowProfile, null);
			this.dockAppearance = new AppearanceElement(commonRedirect, BackStyle.TabDock, BorderPart.TabDock, ContentKind.TabDock, null);
			this.dockAutoHideAppearance = new AppearanceElement(commonRedirect, BackStyle.TabDockHidden, BorderPart.TabDockAutoHidden, ContentKind.TabDockAutoHidden, null);
			// OneNote reuses BackStyle.TabStandard but has its own border part and content kind.
			this.oneNoteAppearance = new AppearanceElement(commonRedirect, BackStyle.TabStandard, BorderPart.TabOneNote, ContentKind.TabOneNote, null);
			// The three custom elements all use BackStyle.TabCustom and BorderPart.TabCustom1, and
			// only their content kinds differ; for example, custom2 gets ContentKind.TabCustom2.
			this.custom1Appearance = new AppearanceElement(commonRedirect, BackStyle.TabCustom, BorderPart.TabCustom1, ContentKind.TabCustom1, null);
			this.custom2Appearance = new AppearanceElement(commonRedirect, BackStyle.TabCustom, BorderPart.TabCustom1, ContentKind.TabCustom2, null);
			this.custom3Appearance = new AppearanceElement(commonRedirect, BackStyle.TabCustom, BorderPart.TabCustom1, ContentKind.TabCustom3, null);
		}

		/// <summary>
		/// Gets a value indicating whether all the properties in this object have the default property value set.
		/// </summary>
		public override bool IsDefault
		{
			// NoInlining keeps the JIT from inlining this accessor, as it does for most members of
			// this class.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True only when all ten elements report default. The && chain stops at the first
				// element that holds an override, so an override in commonAppearance alone makes
				// this false without checking the other nine.
				return this.commonAppearance.IsDefault
					&& this.highProfileAppearance.IsDefault
					&& this.standardProfileAppearance.IsDefault
					&& this.lowProfileAppearance.IsDefault
					&& this.dockAppearance.IsDefault
					&& this.dockAutoHideAppearance.IsDefault
					&& this.oneNoteAppearance.IsDefault
					&& this.custom1Appearance.IsDefault
					&& this.custom2Appearance.IsDefault
					&& this.custom3Appearance.IsDefault;
			}
		}

		/// <summary>
		/// Applies the appearance overrides, each with the style values of its visual style.
		/// </summary>
		/// <param name="context">Context whose style values are set.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyAppearances(PaintContext context)
		{
			// Each aFIrZlC0Wh1 call runs with the three values assigned just before it still set
			// on Y4uIXJfxV3J. These first three come before the high profile call, the next three
			// come before the standard profile call, and so on. Moving a call above or below its
			// group of assignments pairs it with a different set of values.
			context.Y4uIXJfxV3J.BackStyleValue = BackStyle.NativeDefault;
			context.Y4uIXJfxV3J.ContentStyleValue = BorderPart.DefaultAppearance;
			context.Y4uIXJfxV3J.TextStyle = ContentKind.ScaleRatioFormControlInvisible;

			// This method handles only six elements; commonAppearance and the three custom
			// elements get no aFIrZlC0Wh1 call here.
			this.highProfileAppearance.aFIrZlC0Wh1();
			context.Y4uIXJfxV3J.BackStyleValue = BackStyle.NativeProfile;
			context.Y4uIXJfxV3J.ContentStyleValue = BorderPart.HighProfileAppearance;
			context.Y4uIXJfxV3J.TextStyle = ContentKind.RButtonEnabled;

			this.standardProfileAppearance.aFIrZlC0Wh1();
			context.Y4uIXJfxV3J.BackStyleValue = BackStyle.NativeStandardProfile;
			context.Y4uIXJfxV3J.ContentStyleValue = BorderPart.StandardProfileAppearance;
			context.Y4uIXJfxV3J.TextStyle = ContentKind.SlashEnabled;

			this.lowProfileAppearance.aFIrZlC0Wh1();
			context.Y4uIXJfxV3J.BackStyleValue = BackStyle.NativeLowProfile;
			context.Y4uIXJfxV3J.ContentStyleValue = BorderPart.LowProfileAppearance;

			// Although a blank line separates it, this assignment completes the group of three
			// that is in place when the dock call runs.
			context.Y4uIXJfxV3J.TextStyle = ContentKind.ShieldEnabled;
			this.dockAppearance.aFIrZlC0Wh1();

			context.Y4uIXJfxV3J.BackStyleValue = BackStyle.NativeFullProfile;
			context.Y4uIXJfxV3J.ContentStyleValue = BorderPart.UserAppearance2;
			context.Y4uIXJfxV3J.TextStyle = ContentKind.CaptionEnabled;
			this.dockAutoHideAppearance.aFIrZlC0Wh1();
			// These three assignments come after the auto hide call and before the OneNote call.
			// Nothing resets them, so they stay on the context after the method returns.
			context.Y4uIXJfxV3J.BackStyleValue = BackStyle.NativeDockProfile;
			context.Y4uIXJfxV3J.ContentStyleValue = BorderPart.UserAppearance4;

			context.Y4uIXJfxV3J.TextStyle = ContentKind.RotationControlEnabled;
			this.oneNoteAppearance.aFIrZlC0Wh1();
		}

		/// <summary>
		/// Gets the common appearance override.
		/// </summary>
		[Description("Overrides for defining common appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement CommonAppearance
		{
			// The property has no setter. DesignerSerializationVisibility.Content makes the
			// designer write statements that set properties on this existing element instead of
			// assigning a new element.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.commonAppearance;
			}
		}

		/// <summary>
		/// The designer finds this method by name under the ShouldSerialize&lt;PropertyName&gt;
		/// convention, even though it is private, so renaming CommonAppearance without renaming
		/// this method breaks that link. It returns false while the element holds no overrides, so
		/// no code is written for it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeCommonAppearance()
		{
			return !this.commonAppearance.IsDefault;
		}

		/// <summary>
		/// Gets appearance override for the 'HighProfile' application visual style.
		/// </summary>
		[Description("Overrides for defining High Profile appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement HighProfileAppearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.highProfileAppearance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeHighProfileAppearance()
		{
			// Works the same way as ShouldSerializeCommonAppearance, here for the high profile
			// element.
			return !this.highProfileAppearance.IsDefault;
		}

		/// <summary>
		/// Gets appearance override for the 'StandardProfile' application visual style.
		/// </summary>
		[Description("Overrides for defining Standard Profile appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement StandardProfileAppearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.standardProfileAppearance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeStandardProfileAppearance()
		{
			// Returns false while the standard profile element is at its defaults, even though it
			// shares its back style, border part and content kind with the common element.
			return !this.standardProfileAppearance.IsDefault;
		}

		/// <summary>
		/// Gets appearance override for the 'LowProfile' application visual style.
		/// </summary>
		[Description("Overrides for defining LowProfile appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement LowProfileAppearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.lowProfileAppearance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeLowProfileAppearance()
		{
			// Designer code for the low profile element is written only when it reports a
			// non-default value.
			return !this.lowProfileAppearance.IsDefault;
		}

		/// <summary>
		/// Gets appearance override for the 'Dock' application visual style.
		/// </summary>
		[Description("Overrides for defining Dock appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement DockAppearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.dockAppearance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeDockAppearance()
		{
			// Checks only the dock element's own IsDefault and does not look at the common element
			// it redirects to.
			return !this.dockAppearance.IsDefault;
		}

		/// <summary>
		/// Gets appearance override for the 'DockAutoHidden' application visual style.
		/// </summary>
		[Description("Overrides for defining Dock AutoHidden appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement DockAutoHideAppearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.dockAutoHideAppearance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeDockAutoHideAppearance()
		{
			// Returns true as soon as any value on the auto hide element is no longer default.
			return !this.dockAutoHideAppearance.IsDefault;
		}

		/// <summary>
		/// Gets appearance override for the 'OneNote' application visual style.
		/// </summary>
		[Description("Overrides for defining OneNote appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement OneNoteAppearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.oneNoteAppearance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeOneNoteAppearance()
		{
			// Applies to the last element that ApplyAppearances calls.
			return !this.oneNoteAppearance.IsDefault;
		}

		/// <summary>
		/// Gets appearance override for the 'Custom1' application visual style.
		/// </summary>
		[Description("Overrides for defining Custom1 appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement Custom1Appearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.custom1Appearance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeCustom1Appearance()
		{
			// Each custom element is serialized on its own, even though all three share a back
			// style and a border part.
			return !this.custom1Appearance.IsDefault;
		}

		/// <summary>
		/// Gets appearance override for the 'Custom2' application visual style.
		/// </summary>
		[Description("Overrides for defining Custom2 appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement Custom2Appearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.custom2Appearance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeCustom2Appearance()
		{
			// Returns the negation of the custom2 element's IsDefault, so the designer skips that
			// element until it holds an override.
			return !this.custom2Appearance.IsDefault;
		}

		/// <summary>
		/// Gets appearance override for the 'Custom3' application visual style.
		/// </summary>
		[Description("Overrides for defining Custom3 appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public AppearanceElement Custom3Appearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.custom3Appearance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeCustom3Appearance()
		{
			// Last of the ten elements. The IsDefault chain above lists the same ten, so adding an
			// element means adding a field, a constructor line, a property, a method like this one
			// and another term in that chain.
			return !this.custom3Appearance.IsDefault;
		}
	}
}
