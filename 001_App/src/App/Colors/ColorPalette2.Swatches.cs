/*
 * Defines two nested colour-picker pieces: one maps a pixel in a two-dimensional swatch to a
 * colour, and the other is a vertical slider control. ComputeSwatchColor reads the swatch mode and
 * either the base colour or the hue colour, fixes one channel, and spreads the other two channels
 * across x and y. The slider turns each left-button press, drag and release into a clamped
 * vertical position. It then calls SetPosition and UpdateColor and raises valueChangedHandler,
 * redrawing through DrawSlider on load, paint and resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace App.Colors
{
    public partial class ColorPalette2 : Editors.GridCellEditor
	{
		public partial class PaletteControl : Control
		{
			internal partial class ColorPickerPanel : Control
			{
				public partial class ColorChangeNotifier : UserControl
				{
					private SwatchMode swatchMode;
					private ColorConversion.RgbValue baseColor;
					private Color hueColor;

                    /// <summary>
                    /// Divides by Width - 4 and Height - 4, so x = Width - 4 gives 1 and y = 0
                    /// gives full brightness or channel. With a 104-pixel swatch in Hue mode, x =
                    /// 50 gives S = 0.5 and y = 25 gives brightness 0.75.
                    /// </summary>
                    private ColorConversion.RgbValue ComputeSwatchColor(int x, int y)
					{
						ColorConversion.RgbValue c = new ColorConversion.RgbValue();

                        // The three HSV modes keep their fixed component from baseColor, while the
                        // RGB modes take their fixed channel from hueColor.
                        switch (swatchMode)
                        {
                            case SwatchMode.Hue:
                                c.H = baseColor.H;
                                c.S = (double)x / (Width - 4);
                                c.SetBrightness(1 - (double)y / (Height - 4));
                                break;

                            case SwatchMode.Saturation:
                                c.S = baseColor.S;
                                c.H = (double)x / (Width - 4);
                                c.SetBrightness(1 - (double)y / (Height - 4));
                                break;

                            case SwatchMode.Value:
                                c.SetBrightness(baseColor.GetBrightness());
                                c.H = (double)x / (Width - 4);
                                c.S = 1 - (double)y / (Height - 4);
                                break;

                            // Red stays fixed, green falls as y grows, and blue rises with x.
                            case SwatchMode.Red:
                                c = ColorConversion.FromColor(Color.FromArgb(hueColor.R, ToColorComponent(255 * (1 - (double)y / (Height - 4))), ToColorComponent(255d * x / (Width - 4))));
                                break;

                            case SwatchMode.Green:
                                c = ColorConversion.FromColor(Color.FromArgb(ToColorComponent(255 * (1 - (double)y / (Height - 4))), hueColor.G, ToColorComponent(255d * x / (Width - 4))));
                                break;

                            // Red rises with x, green falls as y grows, and blue stays fixed.
                            case SwatchMode.Blue:
                                c = ColorConversion.FromColor(Color.FromArgb(ToColorComponent(255d * x / (Width - 4)), ToColorComponent(255 * (1 - (double)y / (Height - 4))), (int)hueColor.B));
                                break;
                        }

                        // If swatchMode matches no case, the new, unset RgbValue is returned.
                        return c;
                    }
                }
				[ToolboxItem(false)]
				public partial class ColorSwatch : UserControl
				{
					/// <summary>
					/// Holds the last clamped slider position, so a handler can skip work when the
					/// mouse has not moved to a new one.
					/// </summary>
					private int lastPosition;
					/// <summary>
					/// Set only by a left-button press and cleared by a left-button release, so
					/// mouse moves update the slider only during a drag.
					/// </summary>
					private bool isDragging;
					private SliderDragState dragState;
					private ColorConversion.RgbValue currentColor;
					private Color trackColor;
					private System.ComponentModel.Container components;
					private EventHandler valueChangedHandler;

                    /// <summary>
                    /// Disposes the designer component container only when disposing managed
                    /// resources, then lets the base control release its own.
                    /// </summary>
                    protected override void Dispose(bool disposing)
					{
                        if (disposing)
						{
                            if (components != null)
                            {
                                components.Dispose();
                            }
                        }
                        base.Dispose(disposing);
                    }

					private void InitializeComponent()
					{
                        this.Name = Resources2.ResourceStrings.GetString2(0x36E7A);
                        this.Size = new Size(40, 264);
                        this.Resize += new EventHandler(HandleResize);
                        Load += new EventHandler(HandleLoad);
                        this.MouseUp += new MouseEventHandler(HandleMouseUp);
                        this.Paint += new PaintEventHandler(HandlePaint);
                        this.MouseMove += new MouseEventHandler(HandleMouseMove);
                        this.MouseDown += new MouseEventHandler(HandleMouseDown);
                    }

                    private void HandleLoad(object sender, EventArgs e)
						=> DrawSlider();

                    private void HandleMouseDown(object sender, MouseEventArgs e)
                    {
                        // Dragging starts before the unchanged-position check, so a press on the
                        // current position still begins a drag.
                        if (e.Button != MouseButtons.Left)
                            return;

                        isDragging = true;

                        // Subtracts 4 and clamps to 0..Height - 9. At the default height of 264
                        // that gives 0..255, so e.Y = 2 becomes 0 and e.Y = 300 becomes 255.
                        int position = e.Y;
                        position -= 4;
                        if (position < 0)
                            position = 0;
                        if (position > Height - 9)
                            position = Height - 9;

                        // Returns early so that an unchanged position triggers no recolour and no
                        // event.
                        if (position == lastPosition)
                            return;

                        // The position is stored before UpdateColor runs, and listeners are
                        // notified only after the colour has been recomputed.
                        SetPosition(position, false);
                        UpdateColor();
                        if (valueChangedHandler != null)
                            valueChangedHandler(this, e);
                    }

                    private void HandleMouseMove(object sender, MouseEventArgs e)
                    {
                        if (!isDragging)
                            return;

                        int position = e.Y;
                        position -= 4;
                        if (position < 0)
                            position = 0;
                        if (position > Height - 9)
                            position = Height - 9;

                        if (position == lastPosition)
                            return;

                        SetPosition(position, false);
                        UpdateColor();
                        if (valueChangedHandler != null)
                            valueChangedHandler(this, e);
                    }

					/// <summary>
					/// The release applies the final clamped position as well, so a last jump
					/// between move events is not lost.
					/// </summary>
					private void HandleMouseUp(object sender, MouseEventArgs e)
                    {
                        if (e.Button != MouseButtons.Left)
                            return;

                        isDragging = false;

                        int position = e.Y;
                        position -= 4;
                        if (position < 0)
                            position = 0;
                        if (position > Height - 9)
                            position = Height - 9;

                        if (position == lastPosition)
                            return;

                        SetPosition(position, false);
                        UpdateColor();
                        if (valueChangedHandler != null)
                            valueChangedHandler(this, e);
                    }

                    private void HandlePaint(object sender, PaintEventArgs e)
						=> DrawSlider();

                    private void HandleResize(object sender, EventArgs e)
                        => DrawSlider();
                }
			}
		}
	}
}
