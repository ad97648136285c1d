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
            // the window's name for megabits per second (its third display-unit item), which the formatter calls bps
            bits = bps
        }
    }
}
