/*
 * FullPageView is a PageHost whose image and texts come from the Column2 at iRX0F0YyOo0 of the
 * host returned by xqVWTFuM2Fu(). The showContent flag picks the source. When it is true, the
 * values come from the ContentData in dxVsUdFdkIU. When it is false, they come from the object in
 * wZssUQu4Pn4. IsFullView reports the host's cAy0FhiUmrZ mode.
 */
using System.Drawing;

using JYKyPYHC4SHymqMIAHx;
using a3Vf89uYJ143BfmSBMp;
using CKloEFHebCE1m10mynv;
using DLOkGwcBuglKw8afggZ;
using GW3Q4Pu7muSAsrebDPe;
using AbtOZkcbGun6kJNh1aH;
using MYfFhOcIrKeaKIda67Z;
using DockingPages;

namespace OutlookPageViews
{
    class FullPageView : PageHost
    {
        /// <summary>
        /// This flag picks the source in GetImage, GetShortText and GetLongText.
        /// </summary>
        private bool showContent;

        public override string ToString()
        {
            // The text is built from a resource string, then eBq0y6nH1qM, then a second resource
            // string, then the page's Text.
            return Resources2.ResourceStrings.GetString2(237548) + eBq0y6nH1qM + Resources2.ResourceStrings.GetString2(237420) + Page.Text;
        }

        public override void Apply()
        {
            // The state here comes from the column's F5usUfOp6rS and is set before IN4rH33jgY0
            // runs on the same object.
            this.ybi0bN8Y70l().K21sZIRQXX4(((Column2)GetFullItem(this.xqVWTFuM2Fu())).F5usUfOp6rS);
            this.ybi0bN8Y70l().IN4rH33jgY0();
        }

        public override bool IsFullView()
        {
            // This is true only when the host's mode equals ViewMode.OutlookFull.
            return this.xqVWTFuM2Fu().cAy0FhiUmrZ == ViewMode.OutlookFull;
        }

        public override Image GetImage(Styling4.RenderContext context)
        {
            // Both branches pass an RU8WtG0a0vQ to F2gWtjPgHTm. Only the object it is read from
            // changes.
            return Page.F2gWtjPgHTm(this.showContent ? ((ContentData)GetFullData(this.xqVWTFuM2Fu().iRX0F0YyOo0)).RU8WtG0a0vQ : this.xqVWTFuM2Fu().iRX0F0YyOo0.wZssUQu4Pn4.RU8WtG0a0vQ);
        }

        public override string GetShortText()
        {
            // The mode is dxVsUdFdkIU.wLPstw923xS when showContent is true and
            // wZssUQu4Pn4.fCgsoZS7Snt otherwise.
            return (string)RenderFullText(Page, this.showContent ? ((Column2)GetFullItem(this.xqVWTFuM2Fu())).dxVsUdFdkIU.wLPstw923xS : ((Column2)GetFullItem(this.xqVWTFuM2Fu())).wZssUQu4Pn4.fCgsoZS7Snt);
        }

        public override string GetLongText()
        {
            // The mode is the ContentData's gDdstbHNfAw when showContent is true and the
            // DisplayHolder's kKNsocu6kkp otherwise.
            return Page.yMDWtm1dTIA(this.showContent ? ((ContentData)GetFullData(GetFullItem(this.xqVWTFuM2Fu()))).gDdstbHNfAw : ((DisplayHolder)GetFullInfo(this.xqVWTFuM2Fu().iRX0F0YyOo0)).kKNsocu6kkp);
        }

        internal static object GetFullItem(object host)
        {
            return ((HostControl)host).iRX0F0YyOo0;
        }

        internal static object GetFullData(object column)
        {
            return ((Column2)column).dxVsUdFdkIU;
        }

        internal static object RenderFullText(object page, DisplayMode mode)
        {
            return ((Page2)page).yMDWtm1dTIA(mode);
        }

        internal static object GetFullInfo(object column)
        {
            return ((Column2)column).wZssUQu4Pn4;
        }

    }
}
