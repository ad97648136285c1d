namespace SharedUtilities
{
    public partial class DropDownItemBase
    {
        /// <summary>Per-instance start-up hook the constructor calls; it has nothing to set up here.</summary>
        private static void B0CL6CQDyfvoUMW725OQ(object instance)
        {
        }
    }
}
