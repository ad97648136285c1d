/*
 * Edits a grid cell through a text box paired with a drop-down list box of strings. LayoutEditor
 * sizes the text box and records the cell width that ShowEditor later uses to size the popup and
 * list. PrepareEditor copies the cell text in, and DetachEditor writes the edited text back to the
 * owner cell. Selection changes from arrow keys, the mouse wheel or the list go through
 * OnSelectedIndexChanged, which notifies subscribers and mirrors the chosen item into the text
 * box. That mirroring only runs between BeginDraw, which subscribes to the list's event, and
 * EndDraw or Invalidate, which unsubscribe.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Editors;

namespace DropDownControls
{
    /// <summary>
    /// Represents an editable field with a drop-down list of predefined strings.
    /// </summary>
    public class DropDownListBox : GridCellEditor
    {

        #region Fields

        /// <summary>
        /// Backing delegate for SelectedIndexChanged, raised from OnSelectedIndexChanged.
        /// </summary>
        private EventHandler selectedIndexChanged;

        private DrawItemEventHandler drawItem;

        private MeasureItemEventHandler measureItem;

        private ListBox listBox;

        /// <summary>
        /// Upper bound on visible rows in ShowEditor; the property setter only accepts 1 to 100.
        /// </summary>
        private int maxDropDownItems;

        /// <summary>
        /// Full width of the cell rectangle from LayoutEditor, not the narrower text box width;
        /// ShowEditor uses it when no cached width exists.
        /// </summary>
        private int textBoxWidth;

        #endregion Fields

        #region Events

        public event EventHandler SelectedIndexChanged
        {
            add
            {
                EventHandler r = null;
                EventHandler r2 = null;
                EventHandler value2;
                // Lock-free subscribe: build the combined delegate from a snapshot, then store it
                // only if the field still holds that snapshot; if another thread changed it
                // meanwhile, retry with the new value so no handler is lost.
                do
                {
                    r = selectedIndexChanged;
                    r2 = r;
                    value2 = (EventHandler)Delegate.Combine(r2, value);
                    r = System.Threading.Interlocked.CompareExchange(ref selectedIndexChanged, value2, r2);
                }
                while (r != r2);
            }
            remove
            {
                EventHandler r = null;
                EventHandler r2 = null;
                // Same compare-and-swap retry as the add accessor, using Delegate.Remove on the
                // snapshot.
                do
                {
                    r = selectedIndexChanged;
                    r2 = r;
                    EventHandler value2 = (EventHandler)Delegate.Remove(r2, value);
                    r = System.Threading.Interlocked.CompareExchange(ref selectedIndexChanged, value2, r2);
                }
                while (r != r2);
            }
        }

        public event DrawItemEventHandler DrawItem
        {
            add
            {
                DrawItemEventHandler r = null;
                DrawItemEventHandler r2 = null;
                DrawItemEventHandler value2;
                // Same retry pattern as SelectedIndexChanged, applied to the drawItem field.
                do
                {
                    r = drawItem;
                    r2 = r;
                    value2 = (DrawItemEventHandler)Delegate.Combine(r2, value);
                    r = System.Threading.Interlocked.CompareExchange(ref drawItem, value2, r2);
                }
                while (r != r2);
            }
            remove
            {
                DrawItemEventHandler r = null;
                DrawItemEventHandler r2 = null;
                do
                {
                    r = drawItem;
                    r2 = r;
                    DrawItemEventHandler value2 = (DrawItemEventHandler)Delegate.Remove(r2, value);
                    r = System.Threading.Interlocked.CompareExchange(ref drawItem, value2, r2);
                }
                while (r != r2);
            }
        }

        public event MeasureItemEventHandler MeasureItem
        {
            add
            {
                MeasureItemEventHandler r = null;
                MeasureItemEventHandler r2 = null;
                MeasureItemEventHandler value2;
                // Same retry pattern, applied to the measureItem field.
                do
                {
                    r = measureItem;
                    r2 = r;
                    value2 = (MeasureItemEventHandler)Delegate.Combine(r2, value);
                    r = System.Threading.Interlocked.CompareExchange(ref measureItem, value2, r2);
                }
                while (r != r2);
            }
            remove
            {
                MeasureItemEventHandler r = null;
                MeasureItemEventHandler r2 = null;
                do
                {
                    r = measureItem;
                    r2 = r;
                    MeasureItemEventHandler value2 = (MeasureItemEventHandler)Delegate.Remove(r2, value);
                    r = System.Threading.Interlocked.CompareExchange(ref measureItem, value2, r2);
                }
                while (r != r2);
            }
        }

        #endregion Events

        #region Methods

        protected override void LayoutEditor(Rectangle rect)
        {
            // Looks up the column item for the current cell so its drop-down button width can be
            // reserved beside the text box.
            GridCell column = (GridCell)((TableModel)GetEditingSite().Model).GetItemAt(GetCellContext().Column);

            int dropDownWidth = ((IItemMetrics)column).GetDropDownWidth();
            // The text box leaves room for the button and a one-pixel border, e.g. a 120x20 cell
            // with an 18-pixel button gives a 101x19 text box, while textBoxWidth stays 120.
            EditorTextBox().Size = new Size(rect.Width - 1 - dropDownWidth, rect.Height - 1);
            EditorTextBox().Location = rect.Location;
            textBoxWidth = rect.Width;
        }

        protected override void PrepareEditor()
        {
            EditorTextBox().Text = GetOwnerCell().Text;
            // Selects the list entry equal to the cell text, so the list opens on the current
            // value.
            listBox.SelectedItem = GetOwnerCell().Text;
        }

        protected override void DetachEditor()
        {
            // Commits whatever is in the text box, typed or copied from the list, back to the
            // cell.
            GetOwnerCell().Text = (string)EditorTextBox().Text;
        }

        public override void BeginDraw()
        {
            // Registers SelectedIndexChanged event.
            listBox.SelectedIndexChanged += new EventHandler(ListBox_SelectedIndexChanged);
            base.BeginDraw();
        }

        public override void EndDraw()
        {
            // Unsubscribing here stops list selection changes from overwriting the text box
            // outside a BeginDraw/EndDraw span.
            listBox.SelectedIndexChanged -= new EventHandler(ListBox_SelectedIndexChanged);
            base.EndDraw();
        }

        public override void Invalidate()
        {
            listBox.SelectedIndexChanged -= new EventHandler(ListBox_SelectedIndexChanged);
            base.Invalidate();
        }

        protected override void ShowEditor()
        {
            int num = 0;

            // A cached width of -1 means none is stored, so the popup and list take the full cell
            // width recorded by LayoutEditor.
            if (GetCachedWidth() == -1)
            {
                GetHostedEditor().Width = textBoxWidth;
                listBox.Width = textBoxWidth;
            }
            if (IntegralHeight)
            {
                // Row count starts from how many whole items fit the current list height, then is
                // capped by MaxDropDownItems and replaced by the item count when fewer items
                // exist. Example: height 160, ItemHeight 16 gives 10, cap 8 gives 8, 3 items gives
                // 3, so the popup is 3*16+2=50 and the list 48.
                num = listBox.Height / ItemHeight;
                if (num > MaxDropDownItems)
                {
                    num = MaxDropDownItems;
                }
                if (listBox.Items.Count < MaxDropDownItems)
                {
                    num = listBox.Items.Count;
                }
                // An empty list still shows one row so the popup never collapses to zero height.
                if (num == 0)
                {
                    num = 1;
                }
                // The extra 2 pixels in the host height leave room for the border around the list.
                GetHostedEditor().Height = num * ItemHeight + 2;
                listBox.Height = num * ItemHeight;
            }
            base.ShowEditor();
        }

        public int MaxDropDownItems
        {
            get => maxDropDownItems;
            set
            {
                // Values below 1 and above 100 both throw; only 1 to 100 inclusive are stored.
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(224922));
                }
                if (value <= 100)
                {
                    maxDropDownItems = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(224922));
                }
            }
        }

        public DrawMode GetDrawMode()
        {
            return listBox.DrawMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDrawMode(DrawMode value)
        {
            // Rejects integers cast to DrawMode that match no defined member before passing them
            // to the list box.
            if (!Enum.IsDefined(typeof(DrawMode), value))
            {
                throw new InvalidEnumArgumentException(Resources2.ResourceStrings.GetString2(63198), (int)value, typeof(DrawMode));
            }
            listBox.DrawMode = value;
        }

        public bool IntegralHeight
        {
            get => listBox.IntegralHeight;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => listBox.IntegralHeight = value;
        }

        public int ItemHeight
        {
            get => listBox.ItemHeight;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => listBox.ItemHeight = value;
        }

        /// <summary>
        /// Live collection of the list box, so adding or removing here changes the drop-down
        /// contents directly.
        /// </summary>
        public ListBox.ObjectCollection Items
        {
            get
            {
                return listBox.Items;
            }
        }

        public int MaxLength
        {
            get => EditorTextBox().MaxLength;
            [MethodImpl(MethodImplOptions.NoInlining)] set => EditorTextBox().MaxLength = value;
        }

        public int GetSelectedIndex()
        {
            return listBox.SelectedIndex;
        }

        public void SetSelectedIndex(int value)
        {
            listBox.SelectedIndex = value;
        }

        public object GetSelectedItem()
        {
            return listBox.SelectedItem;
        }

        public void SetSelectedItem(object value)
        {
            listBox.SelectedItem = value;
        }

        protected virtual void OnKeyDown(object sender, KeyEventArgs e)
        {
            // The loop body always breaks after one pass, so each key is handled once.
            while (true)
            {
                if (e.KeyData == Keys.Up)
                {
                    int num = GetSelectedIndex();

                    // With no selection, Up picks the first item; at index 0 it stays there rather
                    // than wrapping.
                    if (num == -1)
                    {
                        // The selected item is null,
                        // then the sets the first item as the sartup item.
                        SetSelectedIndex(0);
                    }
                    else if (num > 0)
                    {
                        // If SelectedIndex is greater than 0
                        // then set SelecteIndex one index down.
                        SetSelectedIndex(GetSelectedIndex() - 1);
                    }

                    // Marking the key handled keeps the text box from also acting on the arrow
                    // key.
                    e.Handled = true;
                }
                else if (e.KeyData == Keys.Down)
                {
                    int num = GetSelectedIndex();

                    // With no selection, Down also starts at the first item; at the last item it
                    // stays there.
                    if (num == -1)
                    {
                        SetSelectedIndex(0);
                    }

                    else if (num < Items.Count - 1)
                    {
                        // If SelectedIndex is not the last item
                        // then set SelecteIndex one index up.
                        SetSelectedIndex(GetSelectedIndex() + 1);
                    }

                    e.Handled = true;
                }

                break;
            }
        }

        protected virtual void OnMouseWheel(object sender, MouseEventArgs e)
        {
            while(true)
            {
                int num = GetSelectedIndex();

                // With no selection any wheel turn selects the first item; a positive delta moves
                // up one item, zero or negative moves down one, both clamped to the list ends.
                if (num == -1)
                {
                    SetSelectedIndex(0);
                }
                else if (e.Delta > 0)
                {
                    if (num > 0)
                         SetSelectedIndex(GetSelectedIndex() - 1);
                }
                else
                {
                    if (num < Items.Count - 1)
                        SetSelectedIndex(GetSelectedIndex() + 1);
                }
                break;
            }
        }

        protected virtual void OnDrawItem(DrawItemEventArgs e)
        {
            if (drawItem != null)
            {
                drawItem(this, e);
            }
        }

        protected virtual void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (measureItem != null)
            {
                measureItem(this, e);
            }
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            // External subscribers run before the text box is updated from the new selection.
            if (selectedIndexChanged != null)
            {
                selectedIndexChanged(this, e);
            }
            // A null selection, e.g. index -1, leaves the typed text untouched.
            if (GetSelectedItem() != null)
            {
                EditorTextBox().Text = GetSelectedItem().ToString();
            }
        }

        private void ListBox_Click(object sender, EventArgs e)
        {
            // Ends editing before the popup closes, so a click in the list finishes the edit.
            SetEditing(false);
            GetEditingSite().ClosePopup();
        }

        private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards the list box's event to the overridable OnSelectedIndexChanged path.
            this.OnSelectedIndexChanged(e);
        }

        private void WhenClick(object sender, EventArgs e)
        {
            // Tells the editing site that the drop-down for this cell is closing.
            GetEditingSite().NotifyCloseDropDown(GetCellContext());
        }

        private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Relays owner-draw requests from the list box to DrawItem subscribers, with this
            // editor as the sender.
            OnDrawItem(e);
        }

        private void ListBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Relays item measuring from the list box to MeasureItem subscribers in the same way.
            OnMeasureItem(e);
        }

        #endregion Methods
    }
}
