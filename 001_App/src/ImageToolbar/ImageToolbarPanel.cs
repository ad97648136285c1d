/*
 * Lays out a grid of image buttons, each showing one image from a contiguous range of an image
 * list. RebuildButtons adds or removes child buttons until there are buttonCount of them. It then
 * gives button i the image at firstImageIndex + i, checks the button whose image index equals the
 * body panel's selected index, and applies the shared enabled flag. GetPreferredSize and Layout
 * rebuild before measuring, then size cells from the first button and wrap rows after columnCount
 * buttons. Validation and drop-down close events are passed on to the row source.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Pages;
using StackedFocus;
namespace ImageToolbar
{
    internal partial class ImageToolbarPanel
        : PanelBase
    {
        StackedWindowActivator activator;
        BodyPanel bodyPanel;
        IRowSource rowSource;
        PageHost pageHost;
        StyleOwner styleOwner;
        ImageList imageList;
        int selectedIndex;
        int firstImageIndex;
        int imageCount;
        int buttonCount;
        int rowCount;
        int columnCount;
        Padding padding;
        bool enabled;
        public override string ToString()
        {
            return (string)ConcatObjects(Resources2.ResourceStrings.GetString2(276848), (object)Name);
        }
        public bool Enabled
        {
            get { return enabled; }
        }
        public bool IsValid
        {
            get { return IsEditorValid(rowSource); }
        }
        public void OnValidating(CancelEventArgs e)
        {
            ValidateEditor(rowSource, e);
        }
        public void HandleEditorEvent(DropDownCloseArgs e)
        {
            rowSource.HandleDropDownClosed(e);
        }
        public override Size GetPreferredSize(LayoutContext engine)
        {
            RebuildButtons();
            Size preferredSize = Size.Empty;
            if (Count > 0)
            {
                // Only the first button is measured, so every cell in the grid gets the same size.
                preferredSize = GetItemPreferredSize(GetItemAt(this, 0), engine);
                // Clamping to at least one column avoids division by zero when columnCount is zero
                // or negative.
                int num = MaxOf(1, columnCount);
                preferredSize.Width *= num;
                // Row count rounds up: 7 buttons in 3 columns gives (7 + 2) / 3 = 3 rows.
                preferredSize.Height *= (Count + (num - 1)) / num;
            }
            // Padding is added even with no buttons, so an empty panel reports just its padding.
            preferredSize.Width += padding.Horizontal;
            preferredSize.Height += padding.Vertical;
            return preferredSize;
        }
        public override void Layout(LayoutContext engine)
        {
            if (engine == null)
            {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            ClientRectangle = engine.GetDisplayRectangle();
            RebuildButtons();
            if (Count > 0)
            {
                // Buttons are placed inside the client rectangle after it has been reduced by the
                // padding.
                Rectangle clientRectangle = ComputeLayoutBounds(Orientation.Horizontal, ClientRectangle, padding);
                Size buttonSize = this[0].GetPreferredSize(engine);
                Point location = clientRectangle.Location;
                int columns = MaxOf(1, columnCount);
                for (int i = 0; i < Count; i++)
                {
                    // The engine carries the target bounds, so they must be set before the child's
                    // Layout reads the same engine.
                    engine.SetBounds(new Rectangle(location, buttonSize));
                    LayoutItem(this[i], engine);
                    location.X += buttonSize.Width;
                    // After every columns-th button, X returns to the left edge and Y moves down
                    // one button height. With 3 columns this happens after indexes 2, 5 and so on.
                    if (((i + 1) % columns) == 0)
                    {
                        location.X = clientRectangle.X;
                        location.Y += buttonSize.Height;
                    }
                }
            }
            // Finally the engine's bounds are set back to this panel's own client rectangle.
            ApplyRectangle(engine, GetClientRectangle(this));
        }
        public void RebuildButtons()
        {
            // The selection is re-read on every rebuild, so the checked state follows the body
            // panel.
            selectedIndex = GetSelectedIndex(bodyPanel);
            if (Count < buttonCount)
            {
                int insertCount = buttonCount - Count;
                for (int i = 0; i < insertCount; i++)
                {
                    // New buttons are appended at the end and share the panel's activator, body
                    // panel, page host and style owner.
                    Add(new ImageButton(activator, bodyPanel, pageHost, this, styleOwner));
                }
            }
            else if (GetItemCount(this) > buttonCount)
            {
                int removeCount = Count - buttonCount;
                for (int i = 0; i < removeCount; i++)
                {
                    // Surplus buttons are removed from the front. Every remaining button is then
                    // rebound below, so no stale image survives.
                    RemoveItemAt(this, 0);
                }
            }
            for (int i = 0; i < buttonCount; i++)
            {
                // With firstImageIndex 4 and buttonCount 3, the buttons show images 4, 5 and 6. A
                // selected index of 5 checks only the second button.
                int imageIndex = i + firstImageIndex;
                ImageButton item = (ImageButton)GetItemAt(this, i);
                item.ImageList = imageList;
                item.ImageIndex = imageIndex;
                item.Checked = (selectedIndex == imageIndex);
                item.Enabled = enabled;
            }
        }
        /// <summary>
        /// These helpers take object parameters and cast them to concrete types. An argument of the
        /// wrong type throws InvalidCastException.
        /// </summary>
        internal static object ConcatObjects(object first, object second)
        {
            // string.Concat treats a null argument as an empty string.
            return string.Concat(first, second);
        }
        internal static bool IsEditorValid(object source)
        {
            return ((IRowSource)source).IsValid();
        }
        internal static void ValidateEditor(object source, object e)
        {
            ((IRowSource)source).Validate((CancelEventArgs)e);
        }
        internal static object GetItemAt(object host, int index)
        {
            return ((Hosting2.HostControl)host)[index];
        }
        internal static Size GetItemPreferredSize(object host, object engine)
        {
            return ((Hosting2.HostControl)host).GetPreferredSize((LayoutContext)engine);
        }
        internal static int MaxOf(int first, int second)
        {
            return Math.Max(first, second);
        }
        internal static Rectangle ComputeLayoutBounds(Orientation orientation, Rectangle bounds, Padding padding)
        {
            return Utilities.ContextChecks.GetDisplayBounds(orientation, bounds, padding);
        }
        internal static void LayoutItem(object host, object engine)
        {
            ((Hosting2.HostControl)host).Layout((LayoutContext)engine);
        }
        internal static Rectangle GetClientRectangle(object host)
        {
            return ((Hosting2.HostControl)host).ClientRectangle;
        }
        internal static void ApplyRectangle(object engine, Rectangle bounds)
        {
            ((LayoutContext)engine).SetBounds(bounds);
        }
        internal static int GetSelectedIndex(object panel)
        {
            return ((BodyPanel)panel).SelectedIndex;
        }
        internal static int GetItemCount(object host)
        {
            return ((Hosting2.HostControl)host).Count;
        }
        internal static void RemoveItemAt(object host, int index)
        {
            ((Hosting2.HostControl)host).RemoveAt(index);
        }
    }
}
