/*
 * Declares two duration units: a count of days or a count of minutes.
 */
using System.Runtime.Versioning;

using System.Windows.Forms;

public enum DurationUnit
{
	Trial_Days,
	Runtime_Minutes,
}
