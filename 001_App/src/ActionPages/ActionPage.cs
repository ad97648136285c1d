using System.Runtime.CompilerServices;
using Dragging;
using DockingPages;
using PageModels;

namespace ActionPages
{
    public partial class ActionPage : PageModel
    {
        private CloseAction action;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActionPage(Page2 page, int index, CloseAction action) :
            base(page, index)
        {
            this.action = action;
        }

        public CloseAction Action
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return action; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { action = value; }
        }
    }
}
