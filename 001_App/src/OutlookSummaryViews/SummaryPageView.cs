/*
 * SummaryPageView is a PageHost that never reports a full view. It takes its image and both texts
 * from the dxVsUdFdkIU member of the column at iRX0F0YyOo0 on the host returned by xqVWTFuM2Fu().
 * Each text is produced by passing a different mode to the page's yMDWtm1dTIA.
 */
using System.Drawing;

using JYKyPYHC4SHymqMIAHx;
using a3Vf89uYJ143BfmSBMp;
using DLOkGwcBuglKw8afggZ;
using GW3Q4Pu7muSAsrebDPe;
using AbtOZkcbGun6kJNh1aH;
using TextDrawing;
using DockingPages;

namespace OutlookSummaryViews
{
    class SummaryPageView : PageHost
    {
        /// <summary>
        /// Unlike DetailPageView, this passes true as a fourth argument to the base constructor.
        /// </summary>
        public SummaryPageView(HostControl host, Page2 page, BarOrientation orientation)
            : base(host, page, orientation, true)
        {
            Diagnostics2.Startup2.Log();
        }

        public override string ToString()
        {
            return Resources2.ResourceStrings.GetString2(237600) + eBq0y6nH1qM;
        }

        public override bool IsFullView()
        {
            // The answer is false in every case, whatever mode the host is in.
            return false;
        }

        public override Image GetImage(Styling4.RenderContext context)
        {
            // The image key is dxVsUdFdkIU.E5sWtOt8YJ6.
            return Page.F2gWtjPgHTm(this.xqVWTFuM2Fu().iRX0F0YyOo0.dxVsUdFdkIU.E5sWtOt8YJ6);
        }

        public override string GetShortText()
        {
            // The short text uses the mode cdAst0pAkaq, while the long text uses tZUstIIOEYv, both
            // read from the same dxVsUdFdkIU.
            return Page.yMDWtm1dTIA(((ContentData)GetSummaryData(this.xqVWTFuM2Fu().iRX0F0YyOo0)).cdAst0pAkaq);
        }

        public override string GetLongText()
        {
            // GetSummaryPage returns this view's own Page, so the call reaches the same
            // yMDWtm1dTIA that GetShortText uses.
            return (string)RenderSummaryText(GetSummaryPage(this), this.xqVWTFuM2Fu().iRX0F0YyOo0.dxVsUdFdkIU.tZUstIIOEYv);
        }

        internal static object GetSummaryPage(object view)
        {
            return ((PageHost)view).Page;
        }

        internal static object GetSummaryData(object column)
        {
            return ((Column2)column).dxVsUdFdkIU;
        }

        internal static object RenderSummaryText(object page, DisplayMode mode)
        {
            return ((Page2)page).yMDWtm1dTIA(mode);
        }

    }
}
