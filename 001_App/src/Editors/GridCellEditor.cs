/*
 * Pairs a grid cell's TextBox with a separate popup form (hostedEditor) and keeps that popup in
 * step with an editing flag. gX7WQ0fMOFS hooks key and focus handlers and captures the owner form.
 * EndDraw and Invalidate unhook those handlers and turn editing off. SetEditing is the one switch
 * that calls ShowEditor or HideEditor. A key in CanPlace, OnToggleEditing and the nested
 * EditorMessageFilter all flip it. FilterMessage watches mouse messages and ends the cell edit on
 * clicks outside the popup, the grid and the text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Grid.Controls;
using CellEditing;
using WindowInterop2;

namespace Editors
{
    public abstract class GridCellEditor : CellEditorHost, IGridCellHost
    {
        /// <summary>
        /// ShowEditor and HideEditor cast this popup to Form, so at run time it must be a Form.
        /// </summary>
        private ControlContainer hostedEditor;

        /// <summary>
        /// Change this only through SetEditing, so the popup is shown and hidden along with it.
        /// </summary>
        private bool isEditing;

        private EditorAccessMode accessMode;

        /// <summary>
        /// The value -1 means no explicit width, and GetWidth then falls back to the popup's
        /// current width.
        /// </summary>
        private int width;

        private GridCellEditor.EditorMessageFilter messageFilter;

        private Form ownerForm;

        /// <summary>
        /// Guards the NotifyCellMouseLeave call in FilterMessage. Once it is true, later moves over
        /// the popup do not raise that call again.
        /// </summary>
        private bool mouseLeaveNotified;

        public override bool DrawRegion(GridCell cell, CellGridView gridView, CellAddress address, Rectangle bounds, bool selected)
        {
            // Only text columns are accepted. Any other column type raises
            // InvalidOperationException before anything is drawn.
            if (!(((TableModel)gridView.O0kPpvCHba0).Columns.imesYhwv7Ck(address.Column) is TextCellColumn))
            {
                throw new InvalidOperationException(ResourceStrings.GetString2(221456));
            }
            return base.DrawRegion(cell, gridView, address, bounds, selected);
        }

        /// <summary>
        /// The handlers are hooked before the base call. ownerForm is captured after it and must be
        /// set before ShowEditor, because ShowEditor adds the popup to that form and attaches the
        /// filter to its handle.
        /// </summary>
        public override void gX7WQ0fMOFS()
        {
            this.EditorTextBox().KeyPress += new KeyPressEventHandler(this.OnKeyPress);
            this.EditorTextBox().LostFocus += new EventHandler(this.OnLostFocus);
            base.gX7WQ0fMOFS();
            this.ownerForm = this.GetEditingSite().FindForm();
            if (this.IsEditing())
            {
                this.ShowEditor();
            }
            this.EditorTextBox().Focus();
        }

        /// <summary>
        /// The teardown order matters. SetEditing(false) may run HideEditor, which still uses
        /// ownerForm, so clearing ownerForm has to come last.
        /// </summary>
        public override void EndDraw()
        {
            this.EditorTextBox().KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
            this.EditorTextBox().LostFocus -= new EventHandler(this.OnLostFocus);
            base.EndDraw();
            this.SetEditing(false);
            this.ownerForm = null;
        }

        /// <summary>
        /// This is the same teardown as EndDraw, in the same order, for the same reason.
        /// </summary>
        public override void Invalidate()
        {
            this.EditorTextBox().KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
            this.EditorTextBox().LostFocus -= new EventHandler(this.OnLostFocus);
            base.Invalidate();
            this.SetEditing(false);
            this.ownerForm = null;
        }

        protected virtual void ShowEditor()
        {
            // The popup goes in screen coordinates directly under the text box with a one-pixel
            // gap. For example, a box top at screen Y 400 with height 20 puts the popup top at
            // 421.
            Point location = this.GetEditingSite().PointToScreen(this.EditorTextBox().Location);
            location.Y += this.EditorTextBox().Height + 1;
            Rectangle screen = Screen.GetBounds(location);
            // If the popup would pass the screen bottom, it flips above the box. With bottom 768
            // and popup height 400, 421+400 exceeds 768, so Y becomes 421-(20+400+1)=0 and the
            // popup's bottom meets the box top at 400.
            if (location.Y + this.hostedEditor.Height > screen.Bottom)
            {
                location.Y -= this.EditorTextBox().Height + this.hostedEditor.Height + 1;
            }
            if (location.X + this.hostedEditor.Width > screen.Right)
            {
                // If the right edge overflows, X moves left. For example, X 900, box width 100, a
                // value of 20 from kous994OawH and popup width 300 give 900+100+20-300=720.
                GridCell column = (GridCell)((TableModel)this.GetEditingSite().O0kPpvCHba0).In7sYUVq3Pm(this.GetCellContext().Column);
                int columnWidth = ((CellWidthSource)(object)column).kous994OawH();
                location.X = location.X + this.EditorTextBox().Width + columnWidth - this.hostedEditor.Width;
            }
            ((Form)this.hostedEditor).Location = location;
            // The popup becomes an owned form of the grid's form, and the filter attaches to the
            // owner's handle so its WndProc runs while the popup is open.
            this.ownerForm.AddOwnedForm((Form)this.hostedEditor);
            this.messageFilter.Attach(this.ownerForm.Handle);
            this.hostedEditor.DpNsxx7pVmm();
            this.hostedEditor.Activate();
            // Six synthetic key events go out through yo1s55PUkfD: a down and up of code 9, then
            // code 16 held while code 9 goes down and up, then code 16 released.
            NativeMethods.yo1s55PUkfD(9, 0, URAn0DrmB7MxBodSkuf.vGXLHArEHVFbsDJc2DC.KeyDown, 0);
            NativeMethods.yo1s55PUkfD(9, 0, URAn0DrmB7MxBodSkuf.vGXLHArEHVFbsDJc2DC.KeyUp, 0);
            NativeMethods.yo1s55PUkfD(16, 0, URAn0DrmB7MxBodSkuf.vGXLHArEHVFbsDJc2DC.KeyDown, 0);
            NativeMethods.yo1s55PUkfD(9, 0, URAn0DrmB7MxBodSkuf.vGXLHArEHVFbsDJc2DC.KeyDown, 0);
            NativeMethods.yo1s55PUkfD(9, 0, URAn0DrmB7MxBodSkuf.vGXLHArEHVFbsDJc2DC.KeyUp, 0);
            NativeMethods.yo1s55PUkfD(16, 0, URAn0DrmB7MxBodSkuf.vGXLHArEHVFbsDJc2DC.KeyUp, 0);
        }

        protected virtual void HideEditor()
        {
            // Undoes ShowEditor's steps in reverse, then activates the owner form. ownerForm must
            // still be non-null here.
            this.hostedEditor.ah2sxDfnlD4();
            this.ownerForm.RemoveOwnedForm((Form)this.hostedEditor);
            this.messageFilter.altsWRSUuPM();
            this.ownerForm.Activate();
        }

        protected virtual bool ShouldCloseFor(Control control, Point location)
        {
            // A hook for subclasses. The default of true means any outside click that passes the
            // earlier checks ends the edit.
            return true;
        }

        /// <summary>
        /// Every path returns false, so messages always continue. This method only observes them,
        /// and only while editing.
        /// </summary>
        public override bool FilterMessage(Control control, WindowMessage message, int wParam, int lParam)
        {
            if (!this.IsEditing())
            {
                return false;
            }
            switch (message)
            {
                case WindowMessage.WM_LBUTTONDOWN:
                case WindowMessage.WM_RBUTTONDOWN:
                case WindowMessage.WM_MBUTTONDOWN:
                case WindowMessage.WM_XBUTTONDOWN:
                case WindowMessage.WM_NCLBUTTONDOWN:
                case WindowMessage.WM_NCRBUTTONDOWN:
                case WindowMessage.WM_NCMBUTTONDOWN:
                case WindowMessage.WM_NCXBUTTONDOWN:
                    // The popup is a top-level form placed in screen coordinates, so its Bounds
                    // compare directly with Cursor.Position.
                    Point cursor = Cursor.Position;
                    Rectangle editorBounds = this.hostedEditor.Bounds;
                    if (editorBounds.Contains(cursor))
                    {
                        return false;
                    }
                    if (control == this.GetEditingSite())
                    {
                        return false;
                    }
                    if (control == this.EditorTextBox() || !this.ShouldCloseFor(control, cursor))
                    {
                        return false;
                    }
                    // A click outside the popup, the grid site and the text box ends the edit
                    // through the site, but the message still passes on.
                    this.GetEditingSite().EndCellEdit();
                    return false;
                case WindowMessage.WM_MOUSEMOVE:
                    // Moves outside the popup only set the flag. The leave notification fires only
                    // for a move inside the popup while the flag is still false.
                    if (!this.hostedEditor.Bounds.Contains(Cursor.Position))
                    {
                        this.mouseLeaveNotified = true;
                        return false;
                    }
                    if (!this.mouseLeaveNotified)
                    {
                        this.mouseLeaveNotified = true;
                        this.GetEditingSite().NotifyCellMouseLeave(this.GetCellContext());
                    }
                    return false;
            }
            return false;
        }

        public override bool CanPlace(Control control, WindowMessage message, int wParam, int lParam)
        {
            // Editing toggles only on WM_KEYDOWN with wParam 115 while focus is in the text box or
            // the popup. Returning true reports the key as handled.
            if (message != WindowMessage.WM_KEYDOWN || wParam != 115)
            {
                return false;
            }
            if (!this.EditorTextBox().Focused && !this.hostedEditor.ContainsFocus)
            {
                return false;
            }
            this.SetEditing(!this.IsEditing());
            return true;
        }

        protected TextBox EditorTextBox()
        {
            return this.GetHostedControl() as TextBox;
        }

        protected ControlContainer GetHostedEditor()
        {
            return this.hostedEditor;
        }

        public bool IsEditing()
        {
            return this.isEditing;
        }

        public void SetEditing(bool value)
        {
            if (this.isEditing != value)
            {
                this.isEditing = value;
                if (value)
                {
                    this.ShowEditor();
                }
                else
                {
                    this.HideEditor();
                }
            }
        }

        public int GetWidth()
        {
            // The explicit width wins. Otherwise the popup's live width is used.
            if (this.width != -1)
            {
                return this.width;
            }
            return this.hostedEditor.Width;
        }

        public void SetWidth(int value)
        {
            // The value is stored and applied at once, so GetWidth and the popup agree afterwards.
            this.width = value;
            this.hostedEditor.Width = value;
        }

        /// <summary>
        /// Returns the raw field, including -1 when no width was set.
        /// </summary>
        internal int GetCachedWidth()
        {
            return this.width;
        }

        public EditorAccessMode GetAccessMode()
        {
            return this.accessMode;
        }

        public void SetAccessMode(EditorAccessMode value)
        {
            // Values outside EditorAccessMode raise InvalidEnumArgumentException before any state
            // changes.
            if (!Enum.IsDefined(typeof(EditorAccessMode), value))
            {
                throw new InvalidEnumArgumentException(ResourceStrings.GetString2(63198), (int)value, typeof(EditorAccessMode));
            }
            if (this.accessMode != value)
            {
                this.accessMode = value;
                // Only NO_EDIT_ALLOWED makes the box read-only, and every other mode re-enables
                // typing.
                this.EditorTextBox().ReadOnly = value == EditorAccessMode.NO_EDIT_ALLOWED;
            }
        }

        public string GetSelectedText()
        {
            // In no-edit mode an empty string comes back instead of the real selection.
            if (this.GetAccessMode() == EditorAccessMode.NO_EDIT_ALLOWED)
            {
                return "";
            }
            return this.EditorTextBox().SelectedText;
        }

        public void SetSelectedText(string value)
        {
            // Writes are ignored in no-edit mode and for null, so the selection is left unchanged.
            if (this.GetAccessMode() == EditorAccessMode.NO_EDIT_ALLOWED)
            {
                return;
            }
            if (value == null)
            {
                return;
            }
            this.EditorTextBox().SelectedText = value;
        }

        public int GetSelectionLength()
        {
            return this.EditorTextBox().SelectionLength;
        }

        public void SetSelectionLength(int value)
        {
            this.EditorTextBox().SelectionLength = value;
        }

        public int SelectionStart
        {
            get
            {
                return this.EditorTextBox().SelectionStart;
            }
            set
            {
                this.EditorTextBox().SelectionStart = value;
            }
        }

        public string Text
        {
            get
            {
                return this.EditorTextBox().Text;
            }
            set
            {
                this.EditorTextBox().Text = value;
            }
        }

        protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // sbKsm2a7Q61 ends the edit through EndCellEdit and sirsm5n9foe calls CloseEditor.
            // Other characters pass through, and both branches need a site.
            if (e.KeyChar == KeyCharConstants.sbKsm2a7Q61)
            {
                if (this.GetEditingSite() != null)
                {
                    this.GetEditingSite().EndCellEdit();
                }
            }
            else if (e.KeyChar == KeyCharConstants.sirsm5n9foe)
            {
                if (this.GetEditingSite() != null)
                {
                    this.GetEditingSite().CloseEditor();
                }
            }
        }

        protected virtual void OnLostFocus(object sender, EventArgs e)
        {
            // Focus moving between the text box and the popup is not a loss. Only leaving both
            // ends the edit.
            if (this.EditorTextBox().Focused || this.hostedEditor.ContainsFocus)
            {
                return;
            }
            if (this.GetEditingSite() != null)
            {
                this.GetEditingSite().EndCellEdit();
            }
        }

        /// <summary>
        /// Flips editing on each call, so the popup shows and hides in turn.
        /// </summary>
        public virtual void OnToggleEditing(object sender, CellMouseEventArgs e)
        {
            this.SetEditing(!this.IsEditing());
        }

        public virtual void OnEditorShown(object sender, CellMouseEventArgs e)
        {
        }

        private void OnHostedEditorMouseLeave(object sender, EventArgs e)
        {
            // Unlike FilterMessage, this reports mouse leave every time, without checking
            // mouseLeaveNotified.
            this.GetEditingSite().NotifyCellMouseLeave(this.GetCellContext());
        }

        /// <summary>
        /// Subclasses the owner form's window. It runs default processing first, then reacts to
        /// messages 134 and 28 while its owner is editing.
        /// </summary>
        internal class EditorMessageFilter : WindowSubclass
        {
            private GridCellEditor owner;

            public GridCellEditor GetOwner()
            {
                return this.owner;
            }

            public void SetOwner(GridCellEditor value)
            {
                this.owner = value;
            }

            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                // With no owner, or when editing is off, only default processing happens.
                if (this.owner == null || !this.owner.IsEditing())
                {
                    return;
                }
                if (m.Msg == 134)
                {
                    if ((int)m.WParam == 0)
                    {
                        // Message 134 arriving with wParam 0 is answered by pvis5vLSVeu sending
                        // the same message back to this window with wParam 1.
                        NativeMethods.pvis5vLSVeu(this.Handle, 134, 1, 0);
                    }
                }
                else if (m.Msg == 28 && (int)m.WParam == 0)
                {
                    // Message 28 with wParam 0 turns editing off first, which hides the popup,
                    // then x50s56NKPuJ sends message 134 with wParam 0 to this window.
                    this.owner.SetEditing(false);
                    NativeMethods.x50s56NKPuJ(this.Handle, 134, 0, 0);
                }
            }
        }
    }
}
