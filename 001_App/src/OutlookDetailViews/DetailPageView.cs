/*
 * DetailPageView is a PageHost that supplies the text, image and apply behaviour for one page,
 * reading its settings from the u0w0F14Syhi member of the object that xqVWTFuM2Fu() returns. Apply
 * first copies that member's page state into ybi0bN8Y70l() through K21sZIRQXX4, then calls
 * IN4rH33jgY0 on the same object. The static helpers take plain objects and cast them, so passing
 * an object of another type throws InvalidCastException.
 */
using System.Drawing;

using JYKyPYHC4SHymqMIAHx;
using a3Vf89uYJ143BfmSBMp;
using GW3Q4Pu7muSAsrebDPe;
using jheRBTWoolrCwtLOQHe;
using Sp0j5faPBX0At5Fjtiv;
using mkaQgOUyvL3U99D12pe;
using TextDrawing;
using DockingPages;
using pbAaEe6KFYCRXMKx0rj;

namespace OutlookDetailViews
{
    class DetailPageView : PageHost
    {
        public DetailPageView(HostControl host, Page2 page, BarOrientation orientation)
            : base(host, page, orientation)
        {
            Diagnostics2.Startup2.Log();
        }

        public override string ToString()
        {
            // The number comes from eBq0y6nH1qM through GetDetailPageNumber and is turned into
            // text by the string concatenation.
            return Resources2.ResourceStrings.GetString2(237658) + GetDetailPageNumber(this);
        }

        public override void Apply()
        {
            // The state is handed over before BuildPage runs, so IN4rH33jgY0 is called only after
            // K21sZIRQXX4 has received it.
            this.ybi0bN8Y70l().K21sZIRQXX4(GetPageState(this.xqVWTFuM2Fu().u0w0F14Syhi));
            BuildPage(this.ybi0bN8Y70l());
        }

        public override Image GetImage(Styling4.RenderContext context)
        {
            // GetDetailPage returns this view's own Page, so this is the same Page2 that the text
            // methods use.
            return ((Page2)GetDetailPage(this)).F2gWtjPgHTm(this.xqVWTFuM2Fu().u0w0F14Syhi.RU8WtG0a0vQ);
        }

        public override string GetShortText()
        {
            // The short text and the long text both go through yMDWtm1dTIA. They differ only in
            // the mode: WF9sTb6ko0B here, wctsTKv90fh in GetLongText.
            return (string)RenderDetailText(Page, GetTextFormat(this.xqVWTFuM2Fu().u0w0F14Syhi));
        }

        public override string GetLongText()
        {
            return Page.yMDWtm1dTIA(this.xqVWTFuM2Fu().u0w0F14Syhi.wctsTKv90fh);
        }

        internal static int GetDetailPageNumber(object item)
        {
            return ((DropDownItemBase)item).eBq0y6nH1qM;
        }

        internal static PageState GetPageState(object document)
        {
            return ((DocumentModel)document).pLhs34G8rkT;
        }

        /// <summary>
        /// The target must implement IInitializable, or the cast throws.
        /// </summary>
        internal static void BuildPage(object target)
        {
            ((IInitializable)target).IN4rH33jgY0();
        }

        internal static object GetDetailPage(object view)
        {
            return ((PageHost)view).Page;
        }

        internal static DisplayMode GetTextFormat(object document)
        {
            return ((DocumentModel)document).WF9sTb6ko0B;
        }

        internal static object RenderDetailText(object page, DisplayMode mode)
        {
            return ((Page2)page).yMDWtm1dTIA(mode);
        }

    }
}
