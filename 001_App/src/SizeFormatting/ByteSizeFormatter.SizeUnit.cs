namespace SizeFormatting
{
    public static partial class ByteSizeFormatter
    {
        /// <summary>The unit speeds and sizes are shown in (settings.UI_DisplayUnit).</summary>
        public enum SizeUnit
        {
            bps,
            KB,
            MB,
            bits
        }
    }
}
