/*
 * Declares the state and events of a checked list box control that derives from BaseInputControl
 * and implements IControlStateOwner. The fields hold rendering resources (pens, brushes and
 * per-condition item states), nested layout and split panels, scroll and page state, a
 * native-sized handle and several boolean flags. The public events report property, selection and
 * check-state changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CheckBoxRendering;
using LayoutPanels;
using PaddedLayout;
using SplitContainers;

namespace CheckedListBoxControls;

[DesignerCategory("code")]
[ToolboxItem(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
[ComVisible(true)]
[Description("Represents a checked list box control that allows single or multiple item selection.")]
[DefaultEvent("SelectedIndexChanged")]
[ToolboxBitmap(typeof(CheckedListBoxControl), "ToolboxBitmaps.KryptonCheckedListBox.bmp")]
[DefaultProperty("Items")]
[Designer("ComponentFactory.Krypton.Toolkit.KryptonCheckedListBoxDesigner, ComponentFactory.Krypton.Design, Version=4.3.1.0, Culture=neutral, PublicKeyToken=a87e673e9ecb6e8e")]
[DefaultBindingProperty("SelectedValue")]
public partial class CheckedListBoxControl : BaseInputControl, IControlStateOwner
{
	private CheckedListBoxControl.SelectionHelper _selectionHelper;

	private CheckedListBoxControl.ItemRenderer _itemRenderer;

	private ColorTable _colorTable;

	private Pen2 _primaryPen;

	private Pen2 _secondaryPen;

	private BackHolder _backHolder;

	/// <summary>
	/// There are five ItemBrush fields: one named common plus one each for the disabled, normal,
	/// active and focus cases. The six ItemState fields follow the same pattern, adding tracking,
	/// pressed and checked cases.
	/// </summary>
	private ItemBrush _commonBrush;

	private ItemBrush _disabledBrush;

	private ItemBrush _normalBrush;

	private ItemBrush _activeBrush;

	private ItemBrush _focusBrush;

	private LayoutState _layoutState;

	private ItemState _commonItemState;

	private ItemState _disabledItemState;

	private ItemState _normalItemState;

	private ItemState _trackingItemState;

	private ItemState _pressedItemState;

	private ItemState _checkedItemState;

	private CheckBoxRenderer2 _checkBoxRenderer;

	private DockLayoutPanel _outerDockPanel;

	private ItemModel.EdgeSpacing _edgeSpacing;

	private DockLayoutPanel _innerDockPanel;

	private PaddedLayoutPanel _paddedPanel;

	private ImageListRef _imageListRef;

	private PaddingLayoutHost _paddingHost;

	private SplitPanelControl _splitPanel;

	private CheckedListBoxControl.ScrollState _scrollState;

	private ContentHost _contentHost;

	private CheckBoxStyle _checkBoxStyle;

	/// <summary>
	/// A nullable bool has three states: true, false and no value. Code reading it must treat null
	/// separately from false.
	/// </summary>
	private System.Nullable<bool> _cachedState;

	private PageState _pageState;

	/// <summary>
	/// nint is 32 bits in a 32-bit process and 64 bits in a 64-bit one, so it can hold a native
	/// pointer on either platform.
	/// </summary>
	private nint _handle;

	private int _lastIndex;

	/// <summary>
	/// Like every bool field here, this starts as false until something assigns it.
	/// </summary>
	private bool _isActive;

	private bool _isForcedLayout;

	private bool _isTrackingMouse;

	private bool _isRefreshPending;

	private bool _isUpdating;

	/// <summary>
	/// Field-like events are null until a handler is attached, so raising one needs a null check.
	/// </summary>
	[Category("Property Changed")]
	[Description("Occurs when the property of a control is bound to a data value.")]
	public event EventHandler DataBound;

	[Category("Property Changed")]
	[Description("Occurs when the value of the FormatInfo property changes.")]
	public event EventHandler FormatInfoChanged;

	[Description("Occurs when the value of the FormatString property changes.")]
	[Category("Property Changed")]
	public event EventHandler FormatStringChanged;

	[Description("Occurs when the value of the FormattingEnabled property changes.")]
	[Category("Property Changed")]
	public event EventHandler FormattingEnabledChanged;

	[Description("Occurs when the value of the SelectedValue property changes.")]
	[Category("Property Changed")]
	public event EventHandler SelectedValueChanged;

	[Description("Occurs when the value of the SelectedIndex property changes.")]
	[Category("Behavior")]
	public event EventHandler SelectedIndexChanged;

	[Category("Behavior")]
	[Description("Indicates that an item is about to have its check state changed. The value is not updated until after the event occurs.")]
	public event ItemCheckEventHandler ItemCheck;

	/// <summary>
	/// Browsable(false) hides this event from the property grid, and EditorBrowsable(Never) hides
	/// it from IntelliSense. Code can still subscribe to it.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public event EventHandler InternalStateChanged;
}
