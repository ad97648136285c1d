/*
 * Declares five internal status slots, Slot0 through Slot4, valued 0 to 4.
 */
using System.Security.Cryptography;
using System.Windows.Forms;


namespace StatusCodes
{
	internal enum StatusCode
	{
		Slot0,
		Slot1,
		Slot2,
		Slot3,
		Slot4,
	}
}
