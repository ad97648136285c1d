/*
 * Wraps Windows Forms calls in static helpers that take plain object arguments, cast them to
 * Graphics, Brush, event-args, Control or EventHandler types, and make one call each. The casts
 * are unchecked, so a wrong argument type throws InvalidCastException inside the helper. Every
 * helper is marked NoInlining, so each stays a separate stack frame. The three Raise helpers use
 * reflection to reach Control's protected OnGotFocus, OnLostFocus and OnMouseDown, so callers can
 * fire those handlers on any control. The nested dialog form declares its state fields and
 * releases its component container on disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ColorPicker
{
	public partial class ColorPickerHost : PickerCore.ChooserBase
	{
		public partial class ColorChooserControl : Control
		{
			internal partial class ColorChooserSurface : Control
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static void FillRectangleOn(object graphics, object brush, int x, int y, int width, int height)
				{
					((Graphics)graphics).FillRectangle((Brush)brush, x, y, width, height);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static void DisposeObject(object disposable)
				{
					((IDisposable)disposable).Dispose();
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetPaintGraphics(object paintArgs)
				{
					return ((PaintEventArgs)paintArgs).Graphics;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static void RaiseGotFocus(object control, object e)
				{
					// GetMethod looks the protected method up by name on every call with no
					// caching, and Invoke wraps any exception thrown by the handler in a
					// TargetInvocationException.
					typeof(Control).GetMethod("OnGotFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke((Control)control, new object[] { (EventArgs)e });
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static void RaiseLostFocus(object control, object e)
				{
					typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke((Control)control, new object[] { (EventArgs)e });
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static Keys GetKeyCode(object keyArgs)
				{
					return ((KeyEventArgs)keyArgs).KeyCode;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static bool FocusControl(object control)
				{
					// Passes through Control.Focus's result, which is false when the control could
					// not take focus, for example while it is hidden or disabled.
					return ((Control)control).Focus();
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static void RaiseMouseDown(object control, object e)
				{
					// e is cast to MouseEventArgs before it goes into the argument array, so a
					// plain EventArgs fails here with InvalidCastException rather than inside
					// Invoke.
					typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke((Control)control, new object[] { (MouseEventArgs)e });
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static int GetMouseY(object mouseArgs)
				{
					return ((MouseEventArgs)mouseArgs).Y;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static int GetMouseX(object mouseArgs)
				{
					return ((MouseEventArgs)mouseArgs).X;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static bool PointsDiffer(Point first, Point second)
				{
					// Point compares by value: points with equal X and Y never differ, even when
					// built separately.
					return first != second;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static void InvokeEventHandler(object handler, object sender, object e)
				{
					((EventHandler)handler).Invoke(sender, (EventArgs)e);
				}

				public partial class ColorPickerDialog : Form
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					protected override void Dispose(bool disposing)
					{
						// The null check covers a form whose designer container was never created,
						// and base.Dispose runs in every case so the form's own resources are
						// still released.
						if (disposing && components != null)
						{
							components.Dispose();
						}
						base.Dispose(disposing);
					}

					private ColorConverter.ColorModel colorModel;

					private Color selectedColor;

					private ColorConverter.PercentValue currentHsb;

					private Label titleLabel;

					private PictureBox logoPicture;

					private Button okButton;

					private Button cancelButton;

					private TextBox hueTextBox;

					private TextBox saturationTextBox;

					private TextBox valueTextBox;

					private TextBox redTextBox;

					private TextBox greenTextBox2;

					private TextBox blueTextBox;

					private TextBox opacityTextBox;

					private TextBox notesTextBox;

					private TextBox secondaryTextBox;

					private TextBox greenTextBox;

					private TextBox hsbBrightnessTextBox;

					private TextBox hslLightnessTextBox;

					private TextBox hslSaturationTextBox;

					private TextBox hexTextBox;

					private RadioButton hsvRadio;

					private RadioButton hslRadio;

					private RadioButton rgbRadio;

					private RadioButton noRadio;

					private RadioButton lowRadio;

					private RadioButton highRadio;

					private CheckBox agreeCheckBox;

					private Label captionLabel;

					private RadioButton standardRadio;

					private RadioButton expressRadio;

					private RadioButton pickupRadio;

					private Label nameLabel;

					private Label addressLabel;

					private Label phoneLabel;

					private Label emailLabel;

					private Label colorPreview;

					private Label hexPreviewLabel;

					private HueSlider sliderBar;

					private ColorMode colorService;

					private Label statusLabel;

					private Label hintLabel;

					private Label errorLabel;

					private Label totalLabel;

					private Label dateLabel;

					private Label amountLabel;

					private Label codeLabel;

					/// <summary>
					/// Container owned by this form; Dispose releases it, and with it every
					/// component added to it, only when disposing is true.
					/// </summary>
					private Container components;
				}
			}
		}
	}
}
