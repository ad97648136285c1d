/*
 * Edits a grid cell's Color value through a text box and a palette popup. Loading puts the cell's
 * color into both the text box and the palette, and saving copies the palette's color back into
 * the cell. BeginDraw attaches the palette's SelectionChanged handler, and EndDraw or Invalidate
 * detaches it. A pick in the palette raises SelectedColorChanged and ends the edit. The static
 * helpers cast their object arguments to fixed types, so an argument of the wrong type throws
 * InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Colors
{
    public partial class ColorPalette2 : Editors.GridCellEditor
    {
        private PalettePopup palette;
        /// <summary>
        /// Form whose controls count as part of the editor. When it is null, ShouldCloseFor always
        /// closes, and focus inside it cannot keep the edit open.
        /// </summary>
        private Form parentForm;

        public event EventHandler SelectedColorChanged;

        /// <summary>
        /// For example, a 100x20 rectangle with a GetCellIndex width of 16 gives an 83x19 text box
        /// placed at the rectangle's corner.
        /// </summary>
        protected override void LayoutContents(Rectangle a)
        {
            var f = Grid().Cells.GetCell(EditedCell().Column);
            int c = GetCellIndex(f);
            EditorTextBox().Size = new Size(a.Width - 1 - c, a.Height - 1);
            EditorTextBox().Location = a.Location;
        }

        /// <summary>
        /// A null cell value becomes Color.Empty. Any other value is cast to Color, so a value of
        /// another type throws InvalidCastException.
        /// </summary>
        protected override void LoadSelectedColor()
        {
            Color selectedColor;
            if (Cell().Value != null)
                selectedColor = (Color)Cell().Value;
            else
                selectedColor = Color.Empty;
            EditorTextBox().Text = ColorToText(selectedColor);
            palette.SelectedColor = selectedColor;
        }

        protected override void SaveSelectedColor()
        {
            Cell().Value = palette.SelectedColor;
        }

        /// <summary>
        /// The handler is attached before base.BeginDraw, so palette picks made during the edit are
        /// caught.
        /// </summary>
        public override void BeginDraw()
        {
            palette.SelectionChanged += OnPaletteSelectionChanged;
            EditorTextBox().SelectionLength = 0;
            base.BeginDraw();
        }

        public override void EndDraw()
        {
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler added in BeginDraw. Removing it again leaves the event unchanged.
            RemovePaletteHandler(palette, new EventHandler(OnPaletteSelectionChanged));
            base.EndDraw();
        }

        public override void Invalidate()
        {
            RemovePaletteHandler(palette, new EventHandler(OnPaletteSelectionChanged));
            base.Invalidate();
        }

        /// <summary>
        /// Empty maps to resource string 336, and named or system colors map to their names. Other
        /// colors join their components with resource string 166760, and alpha comes first only
        /// when it is below 255. For example, an opaque (255,10,20,30) gives 10, separator, 20,
        /// separator, 30.
        /// </summary>
        protected string ColorToText(Color a)
        {
            if (a.IsEmpty)
                return Resources2.ResourceStrings.GetString2(336);
            if (a.IsNamedColor)
                return a.Name;
            if (a.IsSystemColor)
                return a.Name;
            var text = "";
            if (a.A != byte.MaxValue)
                text = string.Concat(text, a.A, Resources2.ResourceStrings.GetString2(166760));
            text = string.Concat(text, a.R, Resources2.ResourceStrings.GetString2(166760), a.G, Resources2.ResourceStrings.GetString2(166760), a.B);
            return text;
        }

        /// <summary>
        /// Returns false, which keeps the editor open, only when a parent form is set and the
        /// control is that form or inside it.
        /// </summary>
        protected override bool ShouldCloseFor(Control a, Point b)
        {
            if (ParentForm() == null)
                return true;
            if (a == ParentForm())
                return false;
            if (ParentForm().Contains(a))
                return false;
            return true;
        }

        public EditorAccessMode OwnerEditor()
        {
            return GetAccessMode();
        }

        public void SetOwnerEditor(EditorAccessMode a)
        {
            throw new NotSupportedException();
        }

        internal Form ParentForm()
        {
            return parentForm;
        }

        internal void SetParentForm(Form a)
        {
            parentForm = a;
        }

        protected virtual void OnSelectedColorChanged(EventArgs a)
        {
            SelectedColorChanged?.Invoke(this, a);
        }

        protected override void OnKeyPress(object a, KeyPressEventArgs b)
        {
            base.OnKeyPress(a, b);
        }

        protected override void OnLostFocus(object a, EventArgs b)
        {
            // The edit stays open if focus moved into the text box, the hosted editor or the
            // parent form. Otherwise the grid, if present, ends it.
            if (!EditorTextBox().Focused)
            {
                if (GetHostedEditor().ContainsFocus)
                    return;
                if (ParentForm() != null && ParentForm().ContainsFocus)
                    return;
                if (Grid() != null)
                    Grid().EndEdit();
            }
        }

        private void OnPaletteSelectionChanged(object a, EventArgs b)
        {
            // One palette pick both notifies listeners and ends the grid edit, with no separate
            // confirm step.
            SetEditing(false);
            RaiseSelectedColorChanged(this, b);
            Grid().EndEdit();
        }

        internal static int GetControlWidth(object a)
        {
            var num = ((Control)a).Width;
            return num;
        }

        internal static int GetCellIndex(object a)
        {
            var num = ((CellWidthSource)a).GetWidth();
            return num;
        }

        internal static object GetTagValue(object a)
        {
            var obj = ((Cells2.GridCell)a).Value;
            return obj;
        }

        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }

        internal static void RemovePaletteHandler(object a, object b)
        {
            ((PalettePopup)a).SelectionChanged -= (EventHandler)b;
        }

        internal static object ConcatObjects(object a, object b, object c)
        {
            var result = string.Concat(a, b, c);
            return result;
        }

        internal static bool IsControlFocused(object a)
        {
            var b = ((Control)a).Focused;
            return b;
        }

        internal static bool ContainsFocusWithin(object a)
        {
            var b = ((Control)a).ContainsFocus;
            return b;
        }

        internal static void RaiseSelectedColorChanged(object a, object b)
        {
            ((ColorPalette2)a).OnSelectedColorChanged((EventArgs)b);
        }

        [ToolboxItem(false)]
        public partial class PalettePopup : Control
        {
            private System.ComponentModel.Container components;

            private ColorPalette2 owner;

            private TabControl tabControl;

            private PaletteTab customTab;
            private ColorPickerPanel pickerPanel;

            private PaletteTab webTab;
            private ColorListBox webColorList;

            private PaletteTab systemTab;
            private ColorListBox systemColorList;

            private Color[] customColors;
            private Color[] standardColors;
            private Color selectedColor;

            private bool updating;
            private bool initialized;

            public event EventHandler SelectionChanged;

            /// <summary>
            /// The component container is disposed only when a is true, before Control's own
            /// disposal runs.
            /// </summary>
            protected override void Dispose(bool a)
            {
                if (a)
                {
                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(a);
            }
        }
    }
}
