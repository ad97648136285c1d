// Stand-in for the activation (licence) web service (an outside host): it always refuses. Every call is
// answered "1" (not registered); it never answers anything that lets a run past the licence check.
namespace StandIns.WebServices
{
    public sealed class ActivationServiceStandIn : SoapStandIn
    {
        public ActivationServiceStandIn(int port = 0)
            : base("activation.asmx", port)
        {
        }

        protected override string Answer(string operation)
        {
            return "1";
        }
    }
}
