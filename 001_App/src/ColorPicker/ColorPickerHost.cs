/*
 * Edits a Color value inside a grid cell. The cell's color is shown as text in a text box and
 * mirrored into a nested chooser control, and the chooser's color is written back to the cell.
 * BeginEditing subscribes to the chooser's SelectionChanged event, and StopEditing or
 * ReleaseEditor unsubscribe. A pick in the chooser closes the drop-down, raises
 * SelectedColorChanged and ends the grid edit. Losing focus ends the edit only when focus is
 * outside the text box, the host control and the drop-down form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ColorPicker
{
    public partial class ColorPickerHost: PickerCore.ChooserBase
    {
        [ToolboxItem(false)]
        public partial class ColorChooserControl : Control
        {

            /// <summary>
            /// The accessors use a compare-and-swap loop: snapshot the delegate, combine with the
            /// new handler, and store only if the field still holds the snapshot; otherwise retry
            /// with the newer value so concurrent subscribers are not lost.
            /// </summary>
            public event EventHandler SelectionChanged
            {
                add
                {
                    EventHandler eventHandler = this.selectionChanged;
                    EventHandler eventHandler2;
                    do
                    {
                        eventHandler2 = eventHandler;
                        EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                        eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.selectionChanged, value2, eventHandler2);
                    }
                    while (eventHandler != eventHandler2);
                }
                // Mirrors add with Delegate.Remove; removing a handler that is not subscribed
                // swaps in an unchanged list and exits.
                remove
                {
                    EventHandler eventHandler = this.selectionChanged;
                    EventHandler eventHandler2;
                    do
                    {
                        eventHandler2 = eventHandler;
                        EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                        eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.selectionChanged, value2, eventHandler2);
                    }
                    while (eventHandler != eventHandler2);
                }
            }

            /// <summary>
            /// Null while nobody is subscribed.
            /// </summary>
            private EventHandler selectionChanged;

            private Container components;

            private ColorPickerHost owner;

            private TabControl tabs;

            private ColorPickerHost.ColorChooserControl.SwatchTabPage paletteTab;

            private ColorPickerHost.ColorChooserControl.ColorChooserSurface paletteList;

            private ColorPickerHost.ColorChooserControl.SwatchTabPage customTab;

            private ColorPickerHost.ColorChooserControl.SwatchPanel customPanel;

            private ColorPickerHost.ColorChooserControl.SwatchTabPage webTab;

            private ColorPickerHost.ColorChooserControl.SwatchPanel webPanel;

            private Color[] customColors;

            private Color[] webColors;

            private Color currentColor;

            private bool showNamedColors;

            private bool suppressEvents;
        }

        /// <summary>
        /// Same lock-free add/remove pattern as the nested control's SelectionChanged event.
        /// </summary>
        public event EventHandler SelectedColorChanged
        {
            add
            {
                EventHandler eventHandler = this.selectedColorChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.selectedColorChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.selectedColorChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.selectedColorChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Null when there are no subscribers; OnSelectedColorChanged checks for that.
        /// </summary>
        private EventHandler selectedColorChanged;

        /// <summary>
        /// RefreshDisplay writes its SelectedColor and LoadValue reads it back into the cell.
        /// </summary>
        private ColorPickerHost.ColorChooserControl colorPicker;

        /// <summary>
        /// Null until SetDropDown assigns a form; IsOutsideDropDown and OnLostFocus both treat null
        /// as no drop-down.
        /// </summary>
        private Form dropDown;

        /// <summary>
        /// The text box fills the bounds less one pixel and the current column's reserved width,
        /// e.g. bounds 100x20 with 16 reserved gives a box of 83x19 placed at the bounds origin.
        /// </summary>
        protected override void ArrangeContent(Rectangle bounds)
        {
            GridCell cell = (GridCell)GetGrid().Columns.GetItem(GetCurrentCell().Column);
            int reservedWidth = ((CellMetrics)(object)cell).GetReservedWidth();
            GetTextBox().Size = new Size(bounds.Width - 1 - reservedWidth, bounds.Height - 1);
            GetTextBox().Location = bounds.Location;
        }

        protected override void RefreshDisplay()
        {
            object value;
            // A null cell value becomes Color.Empty; any other value is cast straight to Color.
            if (GetEditCell().Value != null)
            {
                value = GetEditCell().Value;
            }
            else
            {
                value = Color.Empty;
            }
            Color color = (Color)value;
            GetTextBox().Text = FormatColorName(color);
            colorPicker.SelectedColor = color;
        }

        protected override void LoadValue()
        {
            GetEditCell().Value = colorPicker.SelectedColor;
        }

        /// <summary>
        /// The handler is attached before base editing starts, and the text selection is cleared.
        /// </summary>
        public override void BeginEditing()
        {
            colorPicker.SelectionChanged += new EventHandler(HandleColorPickerChanged);
            ((TextBoxBase)GetTextBox()).SelectionLength = 0;
            base.BeginEditing();
        }

        public override void StopEditing()
        {
            // A new delegate for the same method and target matches the subscribed one, so removal
            // works; removing again after ReleaseEditor has no effect.
            colorPicker.SelectionChanged -= new EventHandler(HandleColorPickerChanged);
            base.StopEditing();
        }

        public override void ReleaseEditor()
        {
            colorPicker.SelectionChanged -= new EventHandler(HandleColorPickerChanged);
            base.ReleaseEditor();
        }

        /// <summary>
        /// Empty colors get a resource string, and named or system colors their Name. Others are
        /// numeric components joined by one separator string, with alpha only when not opaque:
        /// A=128,R=10,G=20,B=30 gives 128, 10, 20, 30 with separators between them, while an opaque
        /// color gives only the three RGB numbers.
        /// </summary>
        protected string FormatColorName(Color color)
        {
            if (color.IsEmpty)
            {
                return ResourceStrings.StringTable.GetString(336);
            }
            if (color.IsNamedColor)
            {
                return color.Name;
            }
            if (color.IsSystemColor)
            {
                return color.Name;
            }
            string text = "";
            if (color.A != 255)
            {
                text = string.Concat(text, color.A, ResourceStrings.StringTable.GetString(133412));
            }
            text = string.Concat(new object[]
            {
                text,
                color.R,
                ResourceStrings.StringTable.GetString(133412),
                color.G,
                ResourceStrings.StringTable.GetString(133412),
                color.B
            });
            return text;
        }

        /// <summary>
        /// With no drop-down every point counts as outside; the drop-down itself or any control it
        /// contains counts as inside.
        /// </summary>
        protected override bool IsOutsideDropDown(Control control, Point point)
        {
            if (GetDropDown() == null)
            {
                return true;
            }
            if (control == GetDropDown())
            {
                return false;
            }
            if (!GetDropDown().Contains(control))
            {
                return true;
            }
            return false;
        }

        public IEditorService GetEditorService()
        {
            return GetEditorServiceCore();
        }

        /// <summary>
        /// Always throws, so the editor service can be read but not replaced.
        /// </summary>
        public void SetEditorService(IEditorService value)
        {
            throw new NotSupportedException();
        }

        internal Form GetDropDown()
        {
            return dropDown;
        }

        internal void SetDropDown(Form value)
        {
            dropDown = value;
        }

        /// <summary>
        /// Handlers run synchronously with this host as sender.
        /// </summary>
        protected virtual void OnSelectedColorChanged(EventArgs e)
        {
            if (selectedColorChanged != null)
            {
                selectedColorChanged(this, e);
            }
        }

        protected override void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPress(sender, e);
        }

        /// <summary>
        /// Each early return keeps the edit open while focus is still in a part of this editor;
        /// only when none holds focus, and a grid exists, is the edit ended.
        /// </summary>
        protected override void OnLostFocus(object sender, EventArgs e)
        {
            if (GetTextBox().Focused)
            {
                return;
            }
            if (GetHostControl().ContainsFocus)
            {
                return;
            }
            if (GetDropDown() != null && GetDropDown().ContainsFocus)
            {
                return;
            }
            if (GetGrid() != null)
            {
                GetGrid().EndEdit();
            }
        }

        private void HandleColorPickerChanged(object sender, EventArgs e)
        {
            // The drop-down closes before listeners are notified, and the grid edit ends last,
            // after they have seen the change.
            SetDroppedDown(false);
            OnSelectedColorChanged(e);
            ((IDropDownHost)GetGrid()).EndEdit();
        }
    }
}
