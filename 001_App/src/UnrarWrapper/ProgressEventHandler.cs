namespace UnrarWrapper
{
    /// <summary>RarArchive.Progress: how far the current file is unpacked.</summary>
    public delegate void ProgressEventHandler(object sender, StatisticsModel.StatsSnapshot e);
}
