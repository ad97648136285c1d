/*
 * A composite panel that splits its client area between an edge strip and the remaining area, and
 * keeps its styled child elements in step with its visual state. The visibility, collapse and
 * orientation setters all go through UpdateChildLayout, which shows or hides children and re-docks
 * them in dockPanel on the side picked by barOrientation. Layout stretches pageEntry across the
 * client area, cuts firstBounds from one edge when the first panel is visible and collapsed, and
 * gives both rectangles to innerControl. Measuring, layout, the transparency check and painting
 * each call SelectCurrentItem first. It derives a render state, pushes it to the children and
 * picks one of seven style items, skipping the work when nothing has changed.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace SplitContainers
{
	public partial class SplitPanelControl : H3x8FtzqpCN25mBWUQI.PanelBase
	{
		/// <summary>
		/// Style item chosen by the last SelectCurrentItem for the current render state; its parts
		/// are pushed into innerControl, anchorSource and borderProvider.
		/// </summary>
		private StyleParts.ComponentBase currentItem;

		/// <summary>
		/// Item for the Disabled state; set by AssignItems together with the normal, pressed and
		/// focused items.
		/// </summary>
		private StyleParts.ComponentBase disabledItem;

		private StyleParts.ComponentBase normalItem;

		private StyleParts.ComponentBase pressedItem;

		private StyleParts.ComponentBase focusedItem;

		/// <summary>
		/// Checked variants, used only when Checked is true and IsFixed is false; set by
		/// AssignFallbackItems.
		/// </summary>
		private StyleParts.ComponentBase checkedNormalItem;

		private StyleParts.ComponentBase checkedPressedItem;

		private StyleParts.ComponentBase checkedFocusedItem;

		private hK2mibF2XLvAJU9Yg4Q.BorderProvider borderProvider;

		private T6olAsfggK94dvS8dZUc.InnerControl innerControl;

		private TZ9oyczj6bVw1ujSEEL.AnchorSource anchorSource;

		private U58s3OfgGE53I9EqQPW1.PageEntry pageEntry;

		private PaddedLayout.PaddedLayoutPanel paddedPanel;

		private I9o2XBfgyh71YJMNUoKK.InnerModel innerModel;

		private LayoutPanels.DockLayoutPanel dockPanel;

		private TextDrawing.BarOrientation barOrientation;

		private a6F21UffmKbsDlenasSr.SpacerItem spacerItem;

		/// <summary>
		/// Edge rectangle computed in Layout; it is empty unless the first panel is both visible
		/// and collapsed.
		/// </summary>
		private Rectangle firstBounds;

		/// <summary>
		/// The rest of the client area after firstBounds is cut off, or the whole client area when
		/// nothing is cut.
		/// </summary>
		private Rectangle secondBounds;

		/// <summary>
		/// Together with collapsed, this decides in UpdateChildLayout which of paddedPanel,
		/// pageEntry and spacerItem is visible.
		/// </summary>
		private bool firstPanelVisible;

		private bool collapsed;

		private bool isChecked;

		/// <summary>
		/// Read only by SelectCurrentItem, where it decides whether Focused and Pressed keep
		/// checked variants.
		/// </summary>
		private bool suppressLayout;

		/// <summary>
		/// Set whenever items are reassigned, so that the next SelectCurrentItem re-pushes the
		/// style even if the render state has not changed.
		/// </summary>
		private bool itemsChanged;

		/// <summary>
		/// The shorter constructor reuses normal, pressed and focused as the checked variants, so a
		/// checked control looks the same as an unchecked one until AssignFallbackItems is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SplitPanelControl(StyleParts.ComponentBase disabled, StyleParts.ComponentBase normal, StyleParts.ComponentBase pressed, StyleParts.ComponentBase focused, QhZPATASdIjWEGIgNCZ.IMetricsProvider metrics, inCTNaak26Gns6M5aY5.ElementStyle style, TextDrawing.BarOrientation orientation, bool flag)
			: this(disabled, normal, pressed, focused, normal, pressed, focused, metrics, style, orientation, flag)
		{
			// Runs after the chained constructor; it is a static call that only logs and touches
			// no instance state.
			InitializeComponents();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Joins a resource string with the eBq0y6nH1qM value through string.Concat.
			return (string)ConcatText(Resources2.ResourceStrings.GetString2(274556), eBq0y6nH1qM);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public LayoutPanels.DockLayoutPanel GetLayoutEngine()
		{
			return dockPanel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public StyleParts.ComponentBase GetCurrentItem()
		{
			return currentItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetFirstPanelVisible()
		{
			return firstPanelVisible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetFirstPanelVisible(bool value)
		{
			// The guard makes assigning the current value a no-op, so no extra relayout happens;
			// the same pattern appears in the other layout setters.
			if (firstPanelVisible != value)
			{
				firstPanelVisible = value;
				UpdateChildLayout();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public TextDrawing.BarOrientation GetOrientation()
		{
			return barOrientation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetStoredOrientation(TextDrawing.BarOrientation value)
		{
			if (barOrientation != value)
			{
				barOrientation = value;
				UpdateChildLayout();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public TextDrawing.BarOrientation GetInnerOrientation()
		{
			return ReadInnerOrientation(innerModel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetInnerOrientation(TextDrawing.BarOrientation value)
		{
			if (ReadInnerOrientation(innerModel) != value)
			{
				// Only writes innerModel; unlike SetStoredOrientation, the stored barOrientation
				// and the docking side stay as they were.
				innerModel.Orientation = value;
				UpdateChildLayout();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public PaletteInterfaces.BaseRenderer GetInnerPalette()
		{
			return (PaletteInterfaces.BaseRenderer)ReadInnerPalette(innerModel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetInnerPalette(PaletteInterfaces.BaseRenderer value)
		{
			// No change check and no UpdateChildLayout call, so a new palette does not re-dock the
			// children.
			innerModel.Palette = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetCollapsed()
		{
			return collapsed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetCollapsed(bool value)
		{
			if (collapsed != value)
			{
				collapsed = value;
				UpdateChildLayout();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle GetFirstBounds()
		{
			return firstBounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle GetSecondBounds()
		{
			return secondBounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public inCTNaak26Gns6M5aY5.ElementStyle GetOuterData()
		{
			return (inCTNaak26Gns6M5aY5.ElementStyle)ReadOuterData(anchorSource);
		}

		/// <summary>
		/// Passes the style straight to anchorSource's uxQqnjIW17o; no relayout follows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetOuterData(inCTNaak26Gns6M5aY5.ElementStyle value)
		{
			anchorSource.uxQqnjIW17o(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetInnerFlag()
		{
			return innerControl.LC9qbeToGfS();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetInnerFlag(bool value)
		{
			WriteInnerFlag(innerControl, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public WRy3ZYWLIp9Qg6T0P3V.BarPadding GetInnerMode()
		{
			return innerControl.FBYqb84wBfR();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetInnerMode(WRy3ZYWLIp9Qg6T0P3V.BarPadding value)
		{
			WriteInnerMode(innerControl, value);
		}

		public override bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Enabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The base is updated first, so the Enabled read below sees the new value.
				base.Enabled = value;
				// When the control is re-enabled, it leaves a stale Disabled element state and
				// takes CheckedNormal or Normal, depending on Checked.
				if (Enabled && ReadElementState(this) == Styling4.RenderContext.Disabled)
				{
					if (Checked)
					{
						WriteElementState(this, Styling4.RenderContext.CheckedNormal);
					}
					else
					{
						ElementState = Styling4.RenderContext.Normal;
					}
				}
				// The enabled value is forwarded to all four child elements, whichever branch was
				// taken above.
				innerControl.Enabled = value;
				anchorSource.Enabled = value;
				pageEntry.Enabled = value;
				WriteEnabled(innerModel, value);
			}
		}

		public virtual TextDrawing.BarOrientation Orientation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The getter reads innerControl only, so after PropagateOrientation is called with
				// two different values, this reports the inner one.
				return innerControl.Orientation;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Sets innerControl and anchorSource to the same value and then relayouts.
				PropagateOrientation(value, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PropagateOrientation(TextDrawing.BarOrientation innerOrientation, TextDrawing.BarOrientation anchorOrientation)
		{
			innerControl.Orientation = innerOrientation;
			anchorSource.Orientation = anchorOrientation;
			// UpdateChildLayout reads this Orientation back through ReadOrientation for pageEntry,
			// so both children must be set before it runs.
			UpdateChildLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetOuterFlag()
		{
			return anchorSource.HJEqndYghgK();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetOuterFlag(bool value)
		{
			ForwardOuterFlag(anchorSource, value);
		}

		public bool Checked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isChecked;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Only stores the flag; the checked visuals appear on the next SelectCurrentItem,
				// because the derived state then differs from innerControl's state.
				isChecked = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetSuppressLayout()
		{
			return suppressLayout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetSuppressLayout(bool value)
		{
			// No relayout here; the flag is only read when SelectCurrentItem next maps the state.
			suppressLayout = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetInnerLocked()
		{
			return innerControl.p27qbctrGZ6();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetInnerLocked(bool value)
		{
			innerControl.vuAqbLaxLkS(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetOuterReady()
		{
			return ReadOuterReady(anchorSource);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetOuterReady(bool value)
		{
			anchorSource.G5VqnijXa8j(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AssignItems(StyleParts.ComponentBase disabled, StyleParts.ComponentBase normal, StyleParts.ComponentBase pressed, StyleParts.ComponentBase focused)
		{
			disabledItem = disabled;
			normalItem = normal;
			pressedItem = pressed;
			focusedItem = focused;
			// Forces SelectCurrentItem past its early return, so the new items show even when the
			// state stays the same.
			itemsChanged = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AssignFallbackItems(StyleParts.ComponentBase checkedNormal, StyleParts.ComponentBase checkedPressed, StyleParts.ComponentBase checkedFocused)
		{
			checkedNormalItem = checkedNormal;
			checkedPressedItem = checkedPressed;
			checkedFocusedItem = checkedFocused;
			itemsChanged = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EvalTransparentPaint(eAragWffYDX6lBAHpVxt.LayoutProvider provider)
		{
			// The current item is refreshed before innerControl judges transparency, because that
			// judgement depends on the state pushed into it.
			SelectCurrentItem(provider);
			return innerControl.EvalTransparentPaint(provider);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Size GetPreferredSize(LayoutContexts.LayoutContext context)
		{
			// The item is refreshed first so that innerControl is measured with the style for the
			// current state.
			SelectCurrentItem(context);
			return MeasurePreferredSize(innerControl, context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Layout(LayoutContexts.LayoutContext context)
		{
			if (context == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			// The client area is taken from the rectangle that the context's YHbqDUvIfyB returns,
			// before the base layout runs.
			ClientRectangle = context.YHbqDUvIfyB();
			SelectCurrentItem(context);
			base.Layout(context);
			// pageEntry keeps its thickness from the base layout but is stretched along the bar.
			// If the client is (0,0,200,100) and the page is vertical at X=170 with width 30, it
			// becomes (170,0,30,100).
			Rectangle pageBounds = pageEntry.ClientRectangle;
			if (pageEntry.Orientation == System.Windows.Forms.Orientation.Vertical)
			{
				int x = pageBounds.X;
				Rectangle client = ClientRectangle;
				pageBounds = new Rectangle(x, client.Y, pageBounds.Width, ReadClientHeight(this));
			}
			else
			{
				Rectangle client = ReadClientRectangle(this);
				pageBounds = new Rectangle(client.X, pageBounds.Y, ClientWidth, pageBounds.Height);
			}
			pageEntry.ClientRectangle = pageBounds;
			// Starts as the whole client area; the cases below shrink it when the edge strip is
			// shown.
			secondBounds = ReadClientRectangle(this);
			if (firstPanelVisible && collapsed)
			{
				switch (barOrientation)
				{
				// Example with client (0,0,200,100) and page bottom 30: first becomes height 30,
				// and second becomes height 70 at Y 30.
				case TextDrawing.BarOrientation.Top:
					firstBounds = ClientRectangle;
					firstBounds.Height = pageEntry.ClientRectangle.Bottom;
					secondBounds.Height = ReadClientHeight(this) - firstBounds.Height;
					secondBounds.Y = firstBounds.Bottom;
					break;
				// Example with client (0,0,200,100) and page top 70: first has height 100-70=30 at
				// Y 70, and second keeps Y 0 with height 70.
				case TextDrawing.BarOrientation.Bottom:
					firstBounds = ClientRectangle;
					firstBounds.Height = firstBounds.Bottom - pageEntry.ClientRectangle.Top;
					firstBounds.Y = ClientRectangle.Bottom - firstBounds.Height;
					secondBounds.Height = ReadClientHeight(this) - firstBounds.Height;
					break;
				// Like Top, but on the X axis: with page right 40, first is 40 wide and second
				// starts at X 40 and is 160 wide.
				case TextDrawing.BarOrientation.Left:
					firstBounds = ClientRectangle;
					firstBounds.Width = pageEntry.ClientRectangle.Right;
					secondBounds.Width = ReadClientWidth(this) - firstBounds.Width;
					secondBounds.X = firstBounds.Right;
					break;
				// Like Bottom, but on the X axis: with page left 160, first is 40 wide at X 160
				// and second is 160 wide at X 0.
				case TextDrawing.BarOrientation.Right:
					firstBounds = ReadClientRectangle(this);
					firstBounds.Width = firstBounds.Right - ReadClientRectangle(pageEntry).Left;
					firstBounds.X = ClientRectangle.Right - firstBounds.Width;
					secondBounds.Width = ClientWidth - firstBounds.Width;
					break;
				}
			}
			else
			{
				// Values outside the four cases leave firstBounds from the last layout and
				// secondBounds as the full client area.
				firstBounds = EmptyRectangle();
			}
			// innerControl receives firstBounds through w1LqbxEdqiX and secondBounds through
			// fyeqbM0b70p, in that order, on every layout.
			innerControl.w1LqbxEdqiX(firstBounds);
			WriteInnerBounds(innerControl, secondBounds);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Render(PaintContexts.PaintContext context)
		{
			// Goes through the static helper, but the virtual SelectCurrentItem is still
			// dispatched, so overrides apply when painting too.
			InvokeSelectCurrentItem(this, context);
			base.Render(context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SelectCurrentItem(eAragWffYDX6lBAHpVxt.LayoutProvider provider)
		{
			// The base state is replaced by Disabled when the control is not fixed and the
			// provider's W5bqDS9OHaq() result is disabled.
			Styling4.RenderContext state = ReadState(this);
			if (!ReadIsFixed(this) && !provider.W5bqDS9OHaq().Enabled)
			{
				state = Styling4.RenderContext.Disabled;
			}
			// Fixed controls skip the checked mapping entirely, so their state passes through
			// unchanged.
			if (!IsFixed && Checked)
			{
				// When suppress-layout is off, a checked control shows CheckedNormal unless it is
				// disabled, whatever the pressed or focused state. Only when it is on do Focused
				// and Pressed keep their checked variants.
				if (!GetSuppressLayout())
				{
					if (state != Styling4.RenderContext.Disabled)
					{
						state = Styling4.RenderContext.CheckedNormal;
					}
				}
				else
				{
					// Disabled and states not listed here stay as they are, even while checked.
					switch (state)
					{
					case Styling4.RenderContext.Focused:
						state = Styling4.RenderContext.CheckedFocused;
						break;
					case Styling4.RenderContext.Normal:
						state = Styling4.RenderContext.CheckedNormal;
						break;
					case Styling4.RenderContext.Pressed:
						state = Styling4.RenderContext.CheckedPressed;
						break;
					}
				}
			}
			// Early return when nothing changed: innerControl's state acts as the cache key, and
			// itemsChanged overrides it after items are reassigned.
			if (!itemsChanged && innerControl.ElementState == state)
			{
				return;
			}
			itemsChanged = false;
			// All four children get the same state before the item is picked, so they render
			// consistently.
			innerControl.ElementState = state;
			WriteElementState(anchorSource, state);
			pageEntry.ElementState = state;
			WriteElementState(innerModel, state);
			// There is no default case; a state outside these seven keeps the previous
			// currentItem.
			switch (state)
			{
			case Styling4.RenderContext.Disabled:
				currentItem = disabledItem;
				break;
			case Styling4.RenderContext.Normal:
				currentItem = normalItem;
				break;
			case Styling4.RenderContext.Pressed:
				currentItem = pressedItem;
				break;
			case Styling4.RenderContext.Focused:
				currentItem = focusedItem;
				break;
			case Styling4.RenderContext.CheckedNormal:
				currentItem = checkedNormalItem;
				break;
			case Styling4.RenderContext.CheckedPressed:
				currentItem = checkedPressedItem;
				break;
			case Styling4.RenderContext.CheckedFocused:
				currentItem = checkedFocusedItem;
				break;
			}
			// currentItem must be non-null here, so every item slot reachable by the derived state
			// has to be assigned before layout or painting.
			innerControl.Amq3Uw2pW5S(currentItem.gNvWp2ZITYC(), (lmfQ1MjPBWJFOOjac78.SeparatorInfo)ReadItemTag(currentItem));
			anchorSource.YHgqnxWJ43k(currentItem.lSDW5hQ4qmX());
			// The same separator value sent to innerControl above also goes to borderProvider,
			// through the ReadItemTag helper.
			WriteLayoutState(borderProvider, currentItem.YK3Wp59UmFi());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateChildLayout()
		{
			// The children's visibility follows from two flags. When the first panel is hidden,
			// all three are hidden. When it is visible and collapsed, paddedPanel and pageEntry
			// show; when it is visible and expanded, paddedPanel and spacerItem show.
			paddedPanel.Visible = firstPanelVisible;
			WriteVisible(pageEntry, collapsed && firstPanelVisible);
			spacerItem.Visible = !collapsed && firstPanelVisible;
			// innerControl is locked exactly while pageEntry is shown, through its THRqblIgNEa
			// setter.
			WriteInnerLocked(innerControl, collapsed && firstPanelVisible);
			// Right and Vertical are the defaults if barOrientation matches none of the cases.
			ixiZRRWIHRK92gTawc9.ArrangeMode dockSide = ixiZRRWIHRK92gTawc9.ArrangeMode.Right;
			System.Windows.Forms.Orientation pageOrientation = System.Windows.Forms.Orientation.Vertical;
			switch (barOrientation)
			{
			case TextDrawing.BarOrientation.Top:
				dockSide = ixiZRRWIHRK92gTawc9.ArrangeMode.Top;
				pageOrientation = System.Windows.Forms.Orientation.Horizontal;
				break;
			case TextDrawing.BarOrientation.Bottom:
				dockSide = ixiZRRWIHRK92gTawc9.ArrangeMode.Bottom;
				pageOrientation = System.Windows.Forms.Orientation.Horizontal;
				break;
			case TextDrawing.BarOrientation.Left:
				dockSide = ixiZRRWIHRK92gTawc9.ArrangeMode.Left;
				pageOrientation = System.Windows.Forms.Orientation.Vertical;
				break;
			case TextDrawing.BarOrientation.Right:
				dockSide = ixiZRRWIHRK92gTawc9.ArrangeMode.Right;
				pageOrientation = System.Windows.Forms.Orientation.Vertical;
				break;
			}
			pageEntry.Orientation = pageOrientation;
			// pageEntry is cast to BackgroundPaintRenderer by the helper; it receives the
			// control's Orientation, which reads innerControl, not barOrientation.
			WriteSplitterOrientation(pageEntry, ReadOrientation(this));
			// pageEntry, paddedPanel and spacerItem are all docked to the same side, so they stack
			// on one edge of dockPanel.
			WriteLayoutBounds(dockPanel, pageEntry, dockSide);
			dockPanel.SetDockSide(paddedPanel, dockSide);
			dockPanel.SetDockSide(spacerItem, dockSide);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeComponents()
		{
			Diagnostics2.Startup2.Log();
		}

		/// <summary>
		/// Static cast helpers follow. Each throws InvalidCastException if it is given an object of
		/// another type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemValue(object item)
		{
			return ((StyleParts.ComponentBase)item).lSDW5hQ4qmX();
		}

		/// <summary>
		/// Adds the control to the dock panel with the given mode through AddWithDock; unlike
		/// SetDockSide, this adds rather than only re-docks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeTrackAction(object panel, object control, ixiZRRWIHRK92gTawc9.ArrangeMode mode)
		{
			((LayoutPanels.DockLayoutPanel)panel).AddWithDock((Hosting2.HostControl)control, mode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ForwardOuterFlag(object source, bool value)
		{
			((TZ9oyczj6bVw1ujSEEL.AnchorSource)source).LolqnmnuHiI(value);
		}

		/// <summary>
		/// string.Concat with objects treats null as empty, so a null part just drops out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatText(object first, object second)
		{
			return string.Concat(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TextDrawing.BarOrientation ReadInnerOrientation(object model)
		{
			return ((I9o2XBfgyh71YJMNUoKK.InnerModel)model).Orientation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadInnerPalette(object model)
		{
			return ((I9o2XBfgyh71YJMNUoKK.InnerModel)model).Palette;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadOuterData(object source)
		{
			return ((TZ9oyczj6bVw1ujSEEL.AnchorSource)source).SnSqn8CMHJm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteInnerFlag(object control, bool value)
		{
			((T6olAsfggK94dvS8dZUc.InnerControl)control).d1hqbi9VBIj(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteInnerMode(object control, WRy3ZYWLIp9Qg6T0P3V.BarPadding value)
		{
			((T6olAsfggK94dvS8dZUc.InnerControl)control).Jrrqbja2N9i(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Styling4.RenderContext ReadElementState(object control)
		{
			return ((Hosting2.HostControl)control).ElementState;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteElementState(object control, Styling4.RenderContext value)
		{
			((Hosting2.HostControl)control).ElementState = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteEnabled(object control, bool value)
		{
			((Hosting2.HostControl)control).Enabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadOuterReady(object source)
		{
			return ((TZ9oyczj6bVw1ujSEEL.AnchorSource)source).Wp3qneWshHo();
		}

		/// <summary>
		/// Delegates measuring to the child's own GetPreferredSize; it is used so the panel reports
		/// innerControl's size as its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Size MeasurePreferredSize(object control, object context)
		{
			return ((Hosting2.HostControl)control).GetPreferredSize((LayoutContexts.LayoutContext)context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadClientHeight(object control)
		{
			return ((Hosting2.HostControl)control).ClientHeight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle ReadClientRectangle(object control)
		{
			return ((Hosting2.HostControl)control).ClientRectangle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadClientWidth(object control)
		{
			return ((Hosting2.HostControl)control).ClientWidth;
		}

		/// <summary>
		/// Supplies the rectangle that Layout assigns to firstBounds when no edge strip is shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle EmptyRectangle()
		{
			return Utilities.ContextChecks.QrZI1DnOygk();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteInnerBounds(object control, Rectangle bounds)
		{
			((T6olAsfggK94dvS8dZUc.InnerControl)control).fyeqbM0b70p(bounds);
		}

		/// <summary>
		/// Calls the virtual method, so subclasses overriding SelectCurrentItem are honored here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSelectCurrentItem(object panel, object provider)
		{
			((SplitPanelControl)panel).SelectCurrentItem((eAragWffYDX6lBAHpVxt.LayoutProvider)provider);
		}

		/// <summary>
		/// Reads State, the input to the state mapping, not ElementState, which SelectCurrentItem
		/// writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Styling4.RenderContext ReadState(object control)
		{
			return ((Hosting2.HostControl)control).State;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadIsFixed(object control)
		{
			return ((Hosting2.HostControl)control).IsFixed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadItemTag(object item)
		{
			return ((StyleParts.ComponentBase)item).YK3Wp59UmFi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteLayoutState(object border, object separator)
		{
			((hK2mibF2XLvAJU9Yg4Q.BorderProvider)border).CSs3HiBwxR9((lmfQ1MjPBWJFOOjac78.SeparatorInfo)separator);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteVisible(object control, bool value)
		{
			((Hosting2.HostControl)control).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteInnerLocked(object control, bool value)
		{
			((T6olAsfggK94dvS8dZUc.InnerControl)control).THRqblIgNEa(value);
		}

		/// <summary>
		/// Returns the virtual Orientation, which by default reads innerControl.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TextDrawing.BarOrientation ReadOrientation(object panel)
		{
			return ((SplitPanelControl)panel).Orientation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteSplitterOrientation(object renderer, TextDrawing.BarOrientation value)
		{
			((BackgroundRendering.BackgroundPaintRenderer)renderer).SetStyleInfo(value);
		}

		/// <summary>
		/// Used for pageEntry, so it docks on the same side as paddedPanel and spacerItem.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteLayoutBounds(object panel, object control, ixiZRRWIHRK92gTawc9.ArrangeMode mode)
		{
			((LayoutPanels.DockLayoutPanel)panel).SetDockSide((Hosting2.HostControl)control, mode);
		}
	}
}
