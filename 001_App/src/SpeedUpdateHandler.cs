/// <summary>Reports the download speed and the speed of the whole network interface, in bytes per second.</summary>
public delegate void SpeedUpdateHandler(long downloadSpeed, long overallSpeed);
