/*
 * Hands each ribbon call straight to the Options given at construction; a target that is not an
 * IRibbonElement reaches Options as null through the as cast.
 */
using System.Windows.Forms;

namespace Ui.Forwarding
{
    public partial class ForwardingProxy : ProxyBase
    {
        private Options options;

        public ForwardingProxy(Options options)
        {
            // Runs before options is assigned, so options is still null during this call.
            InitializeInstance(this);
            this.options = options;
        }

        public void ForwardInvoke(object sender, IRibbonElement element, InvokeArgs args)
        {
            options.Invoke(sender, element, args);
        }

        public void ForwardAttach(object target, ElementArgs args)
        {
            options.Attach(target as IRibbonElement, args);
        }

        public bool ForwardQuery(object target, ElementArgs args)
        {
            return options.Query(target as IRibbonElement, args);
        }

        public void ForwardRelease(object target)
        {
            options.Release(target as IRibbonElement);
        }
    }
}
