// Stand-in for the update web service (an outside host): answers the version it is given as the newest
// version, and an empty list of installer addresses, so no installer is ever fetched or run.
namespace StandIns.WebServices
{
    public sealed class UpdateServiceStandIn : SoapStandIn
    {
        private readonly string version;

        public UpdateServiceStandIn(string version, int port = 0)
            : base("update.asmx", port)
        {
            this.version = version;
        }

        protected override string Answer(string operation)
        {
            switch (operation)
            {
                case "Version":
                case "VersionBasic":
                case "Ver":
                    return version;
                default:
                    return "";
            }
        }
    }
}
