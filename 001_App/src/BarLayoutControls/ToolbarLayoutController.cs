/*
 * Builds the nested dock layout for a toolbar and forwards clicks to the button at the owner's
 * current item index. InitializeLayout reads sizing, alignment, orientation and animation settings
 * from the owner's bar. It places an item view inside an item group, docks that group in an inner
 * panel, and nests the inner panel in an outer panel beside an owner view. It then appends a back
 * view and makes it the active view before refreshing. The static helpers each cast an object
 * argument to one type and read a member or forward a call, so a wrong argument type throws
 * InvalidCastException.
 */
using System.Runtime.CompilerServices;
using Layout.Controls;
using Bootstrap2;

namespace BarLayoutControls
{
    internal class ToolbarLayoutController : LayoutControlBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsEnabled()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessItemClicks()
        {
            // The click goes ahead only when the owner reports a non-null item index, which then
            // selects the entry in itemButtons.
            if (GetItemIndex(GetOwner()) == null)
                return;

            ClickableItem item = itemButtons[GetOwner().ItemIndex];
            // Items that say they cannot be clicked are skipped silently rather than raising an
            // error.
            if (item.CanPerformClick())
                item.PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeLayout()
        {
            // All values come from the owner's bar, reached through GetLayoutInfo and cast to
            // BarItem, so the owner's Bar must be a BarItem. The final true is passed as is.
            itemView =
                new BarItemView(
                    GetOwner().Bar.ItemSizing,
                    ((BarItem)GetLayoutInfo(
                            GetOwner()))
                    .ItemAlignment,
                    GetBarMultiline(GetLayoutInfo(GetOwner())),
                    GetItemMinimumSize(GetOwner().Bar),
                    GetOwner().Bar.ItemMaximumSize,
                    GetOwner().Bar.BarMinimumHeight,
                    ((BarItem)GetLayoutInfo(
                            GetOwner()))
                    .ItemPadding, true);

            // The group's host is the inner item of the owner's container, so the container must
            // be an ItemWrapper whose InnerItem is an ItemHost.
            itemGroup =
                new ItemGroupView(
                    (ItemHost)GetInnerItem(
                        GetOwner().Container), ElementRole.Toolbar,
                    ElementKind.ItemGroup,
                    GetBarOrientation(GetLayoutInfo(GetOwner())),
                    GetOwner().Bar.ItemAlignment,
                    GetBarAnimation(GetLayoutInfo(GetOwner())));
            itemGroup.Add(itemView);
            innerPanel = new DockLayoutPanel();
            AddEntry(innerPanel, itemGroup,
                ChildOperation.Parent);

            // Both index elements start at 0. The leading one fills the inner panel and the
            // trailing one docks at its back.
            leadingIndex = new ElementIndex(0);
            trailingIndex = new ElementIndex(0);
            innerPanel.AddChild(leadingIndex,
                ChildOperation.Fill);
            innerPanel.AddChild(trailingIndex,
                ChildOperation.Back);

            outerPanel = new DockLayoutPanel();
            outerPanel.AddChild(innerPanel, ChildOperation.Parent);
            AddEntry(outerPanel,
                new OwnerItemView(GetOwner()),
                ChildOperation.Front);

            // The owner's SourceHandle must be an ElementGroupState whose Back is a
            // BackStyleProvider.
            backItemView =
                new BackItemView(
                    (BackStyleProvider)GetBackItem(
                        GetSourceHandle(GetOwner())));
            // The back view joins the outer panel before it becomes activeView and before
            // RefreshLayout runs, so the refresh sees the finished tree.
            AppendItem(backItemView, outerPanel);
            activeView = backItemView;
            RefreshLayout();

            // The base initialization runs only after every field above is assigned.
            base.InitializeLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ToolbarLayoutController()
        {
            // Bootstrapper.Initialize runs on every construction, not just the first.
            InitializeComponents();
        }

        /// <summary>
        /// Each helper below assumes the runtime type it casts to and has no fallback for other
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemIndex(object a)
        {
            return ((IRibbonElement)a).ItemIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayoutInfo(object a)
        {
            return ((IRibbonElement)a).Bar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MultilineSetting GetBarMultiline(object a)
        {
            return ((BarItem)a).BarMultiline;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Size GetItemMinimumSize(object a)
        {
            return ((BarItem)a).ItemMinimumSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInnerItem(object a)
        {
            return ((ItemWrapper)a).InnerItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BorderSide GetBarOrientation(object a)
        {
            return ((BarItem)a).BarOrientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetBarAnimation(object a)
        {
            return ((BarItem)a).BarAnimation;
        }

        /// <summary>
        /// The child must be a ControlList and the parent a DockLayoutPanel, whatever their
        /// declared types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEntry(object a, object b,
            ChildOperation c)
        {
            ((DockLayoutPanel)a).AddChild((ControlList)b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceHandle(object a)
        {
            return ((IRibbonElement)a).SourceHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackItem(object a)
        {
            return ((ElementGroupState)a).Back;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendItem(object a, object b)
        {
            ((ControlList)a).Add((ControlList)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeComponents()
        {
            Bootstrapper.Initialize();
        }
    }
}
