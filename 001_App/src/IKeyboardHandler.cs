/*
 * Defines callbacks for key down, key press and key up on a Windows Forms control; only KeyUp
 * returns a bool to its caller.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

public interface IKeyboardHandler
{
	void KeyDown(Control control, KeyEventArgs e);

	void KeyPress(Control control, KeyPressEventArgs e);

	bool KeyUp(Control control, KeyEventArgs e);
}
