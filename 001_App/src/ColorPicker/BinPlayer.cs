/*
 * Keeps a color picker dialog's text boxes, sliders, preview and mode radio buttons in line with
 * the chosen color. The selected color is held both as a Color and as a converted color model, and
 * the text boxes show numbers read from the model, from the Color's RGB channels and from
 * currentHsb. Setting SelectedColor refreshes part of the boxes and pushes the model to
 * colorService and sliderBar. RefreshValueBoxes rewrites a wider set of boxes and ends by calling
 * ApplyColor. A long run of static helpers casts loosely typed object arguments to WinForms or
 * picker types and does one property set, event hookup or read on each.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ColorPicker
{

    public partial class ColorPickerHost : PickerCore.ChooserBase
    {
        #region ColorChooserControl
public
partial class ColorChooserControl : Control
{
internal partial class ColorChooserSurface : Control
{
public partial class ColorPickerDialog : Form
{
#region RefreshValueBoxes 
/// <summary>
/// Reads selectedColor, colorModel and currentHsb as they stand and converts none of them, so
/// callers must have brought all three into line with each other first.
/// </summary>
void RefreshValueBoxes ()
{
// Hue is stored as a fraction and scaled to degrees, so a hue of 0.5 becomes 180 before
// ToRoundedPercent; the other model values are scaled by 100, so 0.25 becomes 25.
hueTextBox.Text = ToRoundedPercent (GetHue (colorModel) * 360).ToString ();
blueTextBox.Text = selectedColor.B.ToString ();
greenTextBox2.Text = selectedColor.G.ToString ();
hslSaturationTextBox.Text = ToRoundedPercent (currentHsb.GetLightness() * 100).ToString ();
redTextBox.Text = selectedColor.R.ToString ();
saturationTextBox.Text = ToRoundedPercent (colorModel.S * 100).ToString ();
valueTextBox.Text = ToRoundedPercent (colorModel.GetBrightness() * 100).ToString ();
greenTextBox.Text = ToRoundedPercent (currentHsb.GetOpacity() * 100).ToString ();
hsbBrightnessTextBox.Text = ToRoundedPercent (GetHsbBrightness (currentHsb) * 100).ToString ();
hslLightnessTextBox.Text = ToRoundedPercent (currentHsb.GetContrast() * 100).ToString ();
// Update forces each box to repaint at once, so the new text shows even while the calling code
// keeps the UI thread busy.
hueTextBox.Update ();
blueTextBox.Update ();
greenTextBox2.Update ();
hslSaturationTextBox.Update ();
redTextBox.Update ();
saturationTextBox.Update ();
valueTextBox.Update ();
greenTextBox.Update ();
hsbBrightnessTextBox.Update ();
hslLightnessTextBox.Update ();
// Runs only after every box has been written and repainted.
ApplyColor (selectedColor);
}
#endregion 
#region SelectedColor 
public Color SelectedColor
{
get
{
return selectedColor;
}
// Assigning here does not call RefreshValueBoxes, so boxes that only that method writes, such as
// the lightness and opacity ones, keep their old text.
set
{
selectedColor = value;
// The model is derived from the new color before any box is written, because the hue, saturation
// and value boxes read from colorModel rather than from selectedColor.
colorModel = ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ToColorModel (selectedColor);
hueTextBox.Text = ToRoundedPercent (GetHue (colorModel) * 360).ToString ();
saturationTextBox.Text = ToRoundedPercent (colorModel.S * 100).ToString ();
valueTextBox.Text = ToRoundedPercent (colorModel.GetBrightness() * 100).ToString ();
redTextBox.Text = selectedColor.R.ToString ();
blueTextBox.Text = selectedColor.B.ToString ();
greenTextBox2.Text = selectedColor.G.ToString ();
hueTextBox.Update ();
blueTextBox.Update ();
saturationTextBox.Update ();
opacityTextBox.Update ();
redTextBox.Update ();
greenTextBox2.Update ();
// Both colorService and sliderBar get the same model object, so they start from the same hue,
// saturation and value as the boxes.
colorService.SetHsv (colorModel);
sliderBar.SetHsv (colorModel);
// The preview takes the raw Color, not a color rebuilt from the model.
colorPreview.BackColor = selectedColor;
}
}
#endregion 
#region SelectedMode 
public ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode SelectedMode
{
// Radios are tested in a fixed order and the first checked one wins; if none is checked the mode
// falls back to Hsv.
get
{
if (hsvRadio.Checked)
return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Hsv;
if (hslRadio.Checked)
{
return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Hsl;
}
if (rgbRadio.Checked)
return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Rgb;
if (mode5Radio.Checked)
return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Mode5;
if (mode3Radio.Checked)
return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Mode3;
if (mode4Radio.Checked)
return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Mode4;
return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Hsv;
}
set
{
// Checking one radio is enough to pick the mode; any value not listed falls through to hsvRadio,
// so the getter then reads back Hsv.
if (value == ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Hsv)
hsvRadio.Checked = true;
else if (value == ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Hsl)
hslRadio.Checked = true;
else if (value == ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Rgb)
rgbRadio.Checked = true;
else if (value == ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Mode5)
mode5Radio.Checked = true;
else if (value == ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Mode3)
mode3Radio.Checked = true;
else if (value == ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorPickerDialog.PaletteMode.Mode4)
mode4Radio.Checked = true;
else hsvRadio.Checked = true;
}
}
#endregion 
#region Helpers 
/// <summary>
/// Each helper casts its object argument to the exact type it needs; an argument of any other type
/// throws InvalidCastException, and a null control or model throws NullReferenceException when its
/// member is used.
/// </summary>
internal static void SetText (object control, object text)
{
((Control)control).Text = (string)text;
}
internal static double GetBrightness (object model)
{
return ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)model).GetBrightness ();
}
internal static double GetOpacity (object value)
{
return ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.PercentValue)value).GetOpacity ();
}
internal static double GetContrast (object value)
{
return ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.PercentValue)value).GetContrast ();
}
internal static void RefreshControl (object control)
{
((Control)control).Update ();
}
internal static void ApplySwatchHsv (object slider, object model)
{
((ColorPickerHost.ColorChooserControl.ColorChooserSurface.HueSlider)slider).SetHsv ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)model);
}
internal static void SetControlName (object control, object name)
{
((Control)control).Name = (string)name;
}
internal static void SetBackColor (object control, Color color)
{
((Control)control).BackColor = color;
}
internal static void SetTabStop (object pictureBox, bool tabStop)
{
((PictureBox)pictureBox).TabStop = tabStop;
}
internal static void SetLocation (object control, Point location)
{
((Control)control).Location = location;
}
internal static void SetFlatStyle (object button, FlatStyle style)
{
((ButtonBase)button).FlatStyle = style;
}
internal static void SetSize (object control, Size size)
{
((Control)control).Size = size;
}
internal static void SetFont (object control, object font)
{
((Control)control).Font = (Font)font;
}
internal static void SetTabIndex (object control, int index)
{
((Control)control).TabIndex = index;
}
internal static void AddLeaveHandler (object control, object handler)
{
((Control)control).Leave += (EventHandler)handler;
}
internal static void SetEnabled (object control, bool enabled)
{
((Control)control).Enabled = enabled;
}
internal static void AddCheckedChangedHandler (object radio, object handler)
{
((RadioButton)radio).CheckedChanged += (EventHandler)handler;
}
internal static void AddClickHandler (object control, object handler)
{
((Control)control).Click += (EventHandler)handler;
}
internal static void SetSwatchColor (object slider, Color color)
{
((ColorPickerHost.ColorChooserControl.ColorChooserSurface.HueSlider)slider).SetColor (color);
}
internal static void AddSwatchChangedHandler (object slider, object handler)
{
((ColorPickerHost.ColorChooserControl.ColorChooserSurface.HueSlider)slider).SwatchChanged += (EventHandler)handler;
}
/// <summary>
/// Returns the live child collection, which AddControl expects as its first argument.
/// </summary>
internal static object GetControls (object control)
{
return ((Control)control).Controls;
}
internal static void AddControl (object controls, object control)
{
((Control.ControlCollection)controls).Add ((Control)control);
}
internal static void SetControlId (object control, object name)
{
((Control)control).Name = (string)name;
}
internal static void SetShowInTaskbar (object form, bool show)
{
((Form)form).ShowInTaskbar = show;
}
internal static void AddFormLoadHandler (object form, object handler)
{
((Form)form).Load += (EventHandler)handler;
}
internal static void ResumeControlLayout (object control, bool performLayout)
{
((Control)control).ResumeLayout (performLayout);
}
internal static void CloseForm (object form)
{
((Form)form).Close ();
}
internal static Color GetColor (object model)
{
// Converts with ColorConverter.ToColor, the reverse direction of WrapColor.
return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ToColor ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)model);
}
internal static double GetSaturation (object model)
{
return ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)model).S;
}
internal static double GetLightness (object value)
{
return ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.PercentValue)value).GetLightness ();
}
internal static void SetTargetHsv (object mode, object model)
{
((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorMode)mode).SetHsv ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)model);
}
/// <summary>
/// A null string passes the cast, then throws NullReferenceException when Length is read.
/// </summary>
internal static int GetTextLength (object text)
{
return ((string)text).Length;
}
/// <summary>
/// An index below zero or at or past the length throws IndexOutOfRangeException.
/// </summary>
internal static char GetCharAt (object text, int index)
{
return ((string)text)[index];
}
/// <summary>
/// Blocks until the user closes the message box, then returns which button was used.
/// </summary>
internal static DialogResult ShowMessage (object text)
{
return MessageBox.Show ((string)text);
}
internal static Color GetBackColor (object control)
{
return ((Control)control).BackColor;
}
/// <summary>
/// Turns a Color into the converter's model and returns it as object, so callers can hand it on to
/// the other helpers here that take a model.
/// </summary>
internal static object WrapColor (Color color)
{
return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.FromColor (color);
}
internal static bool IsChecked (object radio)
{
return ((RadioButton)radio).Checked;
}
/// <summary>
/// The state value is passed straight to the slider's SetStyle without any check.
/// </summary>
internal static void SetSwatchStyle (object slider, ColorPickerHost.ColorChooserControl.ColorChooserSurface.HueSlider.SliderState state)
{
((ColorPickerHost.ColorChooserControl.ColorChooserSurface.HueSlider)slider).SetStyle (state);
}
#endregion 
}
}
}
#endregion 
}
}
