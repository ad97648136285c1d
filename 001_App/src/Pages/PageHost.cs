/*
 * Holds three helper objects, each built from one shared renderer and its own starting style
 * value, and exposes each one twice: as a read-only property returning the helper, and as a typed
 * value property that reads and writes through it. ApplyPageState turns one PageState into the
 * same-numbered value of all three style enums and writes them through SetPageParts. The
 * constructor must create the helpers first, since every value getter and setter dereferences a
 * helper field.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BackgroundProperties;

namespace Pages
{
	public partial class PageHost : ComponentBase
	{
		/// <summary>
		/// Backs both Background and CurrentPage; it is assigned only in the constructor, so both
		/// properties always see the same instance.
		/// </summary>
		private PageReader pageReader;

		private PageWriter pageWriter;

		private StoreAdapter storeAdapter;

		/// <summary>
		/// m3ACcUIakAUDx3bP2EgD receives this before any helper exists, so all three helper fields
		/// are still null during that call. Each helper then gets the shared renderer plus the one
		/// starting value that matches its role.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageHost(BaseRenderer renderer, ElementKinds.BackStyle backStyle, ControlModel.BorderPart borderPart, ContentModel2.ContentKind contentKind)
		{
			Diagnostics2.Startup2.Log();
			m3ACcUIakAUDx3bP2EgD(this);
			pageReader = new PageReader(renderer, backStyle);
			pageWriter = new PageWriter(renderer, borderPart);
			storeAdapter = new StoreAdapter(renderer, contentKind);
		}

		/// <summary>
		/// Writes go through the property setters in the order reader, writer, store adapter; if a
		/// later setter throws, the earlier values stay applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPageParts(ElementKinds.BackStyle backStyle, ControlModel.BorderPart borderPart, ContentModel2.ContentKind contentKind)
		{
			CurrentPage = backStyle;
			PageContent = borderPart;
			Options = contentKind;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyPageState(PageState state)
		{
			// Each listed state maps to the same-numbered member of every enum, for example Style3
			// to BackStyle.Style3, BorderPart.Style3 and ContentKind.Style3. A value outside
			// Style0 to Style18 reaches default and returns without changing anything.
			switch (state)
			{
			default:
				return;
			case PageState.Style0:
				SetPageParts(ElementKinds.BackStyle.Style0, ControlModel.BorderPart.Style0, ContentModel2.ContentKind.Style0);
				break;
			case PageState.Style1:
				SetPageParts(ElementKinds.BackStyle.Style1, ControlModel.BorderPart.Style1, ContentModel2.ContentKind.Style1);
				break;
			case PageState.Style2:
				SetPageParts(ElementKinds.BackStyle.Style2, ControlModel.BorderPart.Style2, ContentModel2.ContentKind.Style2);
				break;
			case PageState.Style3:
				SetPageParts(ElementKinds.BackStyle.Style3, ControlModel.BorderPart.Style3, ContentModel2.ContentKind.Style3);
				break;
			case PageState.Style4:
				SetPageParts(ElementKinds.BackStyle.Style4, ControlModel.BorderPart.Style4, ContentModel2.ContentKind.Style4);
				break;
			case PageState.Style5:
				SetPageParts(ElementKinds.BackStyle.Style5, ControlModel.BorderPart.Style5, ContentModel2.ContentKind.Style5);
				break;
			case PageState.Style6:
				SetPageParts(ElementKinds.BackStyle.Style6, ControlModel.BorderPart.Style6, ContentModel2.ContentKind.Style6);
				break;
			case PageState.Style7:
				SetPageParts(ElementKinds.BackStyle.Style7, ControlModel.BorderPart.Style7, ContentModel2.ContentKind.Style7);
				break;
			case PageState.Style8:
				SetPageParts(ElementKinds.BackStyle.Style8, ControlModel.BorderPart.Style8, ContentModel2.ContentKind.Style8);
				break;
			case PageState.Style9:
				SetPageParts(ElementKinds.BackStyle.Style9, ControlModel.BorderPart.Style9, ContentModel2.ContentKind.Style9);
				break;
			case PageState.Style10:
				SetPageParts(ElementKinds.BackStyle.Style10, ControlModel.BorderPart.Style10, ContentModel2.ContentKind.Style10);
				break;
			case PageState.Style11:
				SetPageParts(ElementKinds.BackStyle.Style11, ControlModel.BorderPart.Style11, ContentModel2.ContentKind.Style11);
				break;
			case PageState.Style12:
				SetPageParts(ElementKinds.BackStyle.Style12, ControlModel.BorderPart.Style12, ContentModel2.ContentKind.Style12);
				break;
			case PageState.Style13:
				SetPageParts(ElementKinds.BackStyle.Style13, ControlModel.BorderPart.Style13, ContentModel2.ContentKind.Style13);
				break;
			case PageState.Style14:
				SetPageParts(ElementKinds.BackStyle.Style14, ControlModel.BorderPart.Style14, ContentModel2.ContentKind.Style14);
				break;
			case PageState.Style15:
				SetPageParts(ElementKinds.BackStyle.Style15, ControlModel.BorderPart.Style15, ContentModel2.ContentKind.Style15);
				break;
			case PageState.Style16:
				SetPageParts(ElementKinds.BackStyle.Style16, ControlModel.BorderPart.Style16, ContentModel2.ContentKind.Style16);
				break;
			case PageState.Style17:
				SetPageParts(ElementKinds.BackStyle.Style17, ControlModel.BorderPart.Style17, ContentModel2.ContentKind.Style17);
				break;
			case PageState.Style18:
				SetPageParts(ElementKinds.BackStyle.Style18, ControlModel.BorderPart.Style18, ContentModel2.ContentKind.Style18);
				break;
			}
		}

		/// <summary>
		/// Returns the reader helper itself rather than a copy, so callers act on the live object
		/// behind CurrentPage. The attributes keep it out of the designer property grid and out of
		/// designer serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IBackgroundStyle Background
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pageReader;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ElementKinds.BackStyle CurrentPage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads go through the static GetPageHandle cast, while the setter calls the
				// helper directly.
				return GetPageHandle(pageReader);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				pageReader.Ek7rqF9SDVb(value);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public SeparatorInfo Writer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns the same writer instance whose value PageContent reads and writes.
				return pageWriter;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ControlModel.BorderPart PageContent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Same pattern as CurrentPage: the read goes through GetPageData, and the write
				// calls the writer directly.
				return GetPageData(pageWriter);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				pageWriter.ERYrqkaoaDZ(value);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		public ContentHandle Store
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns the same adapter instance that Options reads and writes.
				return storeAdapter;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ContentModel2.ContentKind Options
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Unlike the other two value properties, both directions call the adapter directly
				// with no static helper.
				return storeAdapter.nwtrqOACOQO();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				storeAdapter.XYUrqg8jkmS(value);
			}
		}

		/// <summary>
		/// Takes object and casts it, so any argument that is not a PageReader throws
		/// InvalidCastException, and null fails with NullReferenceException on the method call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ElementKinds.BackStyle GetPageHandle(object o)
		{
			return ((PageReader)o).Q49rqqXalOR();
		}

		/// <summary>
		/// Mirrors GetPageHandle for PageWriter, with the same cast and null failures.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ControlModel.BorderPart GetPageData(object o)
		{
			return ((PageWriter)o).qjUrqbdZlPA();
		}
	}
}
