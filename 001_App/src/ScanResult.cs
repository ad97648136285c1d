/// <summary>Reports a new status text.</summary>
public delegate void ScanResult(string status);
