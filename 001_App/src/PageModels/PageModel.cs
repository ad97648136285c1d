using System.Runtime.CompilerServices;
using Data.Selection;
using DockingPages;

namespace PageModels
{
    /// <summary>
    /// Pairs a page with its index, as the base for all page-carrying event data here.
    /// </summary>
    public class PageModel : ItemEventArgs<Page2>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageModel(Page2 page, int index) :
            base(page, index)
        {
        }
    }
}
