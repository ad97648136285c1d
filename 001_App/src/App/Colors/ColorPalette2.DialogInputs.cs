/*
 * Turns typed text in the color picker dialog into color changes, and converts between a color and
 * six-digit hex text. Each text handler checks that its box holds only digits, clamps the number
 * to its range and writes it into selectedColor (blue) or currentHsb (the percent fields). It then
 * brings selectedColor and currentRgb up to date, notifies colorNotifier, updates swatch and
 * previewLabel, and ends with RefreshFields. The handlers share selectedColor, currentRgb and
 * currentHsb, so the model fields must be set before notifying, because the notifier, swatch and
 * preview read them.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace App.Colors
{
    public partial class ColorPalette2 : Editors.GridCellEditor
    {
        public partial class PaletteControl : Control
        {
            internal partial class ColorPickerPanel : Control
            {
                public partial class ColorPickerDialog : Form
                {
                    /// <summary>
                    /// Applies the blue box to the selected color. It validates the text, clamps it
                    /// to 0..255 and rebuilds selectedColor with the old red and green. It then
                    /// derives both currentRgb and currentHsb from that color before updating the
                    /// notifier, swatch and preview and calling RefreshFields.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnBlueTextChanged(object sender, EventArgs e) {
                        string text = blueTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            // The scan accepts only ASCII '0'..'9'. A sign, space, decimal point
                            // or an emptied box counts as invalid, so clearing the box to retype
                            // shows the message at once.
                            for (int x = 0; x < text.Length; x++)
                            {
                                if (text[x] < '0' || text[x] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }
                        // On invalid input the handler shows a message and calls RefreshFields,
                        // leaving selectedColor, currentRgb and currentHsb untouched.
                        if (invalid) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(224380));
                            RefreshFields();
                            return;
                        }
                        int value;
                        // Since the text is already all digits, TryParse can fail only on
                        // overflow. For example, "99999999999" becomes int.MaxValue and is then
                        // clamped to 255 by the branch below.
                        if (!int.TryParse(text, out value)) value = int.MaxValue;
                        if (value < 0) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(224140));
                            blueTextBox.Text = Resources2.ResourceStrings.GetString2(50082);
                            selectedColor = Color.FromArgb(selectedColor.R, selectedColor.G, 0);
                        } else if (value > 255) {
                            // Above 255, the user is told, the box text is replaced with a
                            // resource string and blue is stored as 255.
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(224140));
                            blueTextBox.Text = Resources2.ResourceStrings.GetString2(224274);
                            selectedColor = Color.FromArgb(selectedColor.R, selectedColor.G, 255);
                        } else {
                            selectedColor = Color.FromArgb(selectedColor.R, selectedColor.G, value);
                        }
                        // Both models are recomputed from selectedColor here, unlike in the
                        // percent handlers, because a new blue value can shift hue, saturation and
                        // brightness together.
                        currentRgb = ColorConversion.ToRgb(selectedColor);
                        currentHsb = ColorConversion.ToHsb(selectedColor);
                        // Notification comes only after currentRgb and selectedColor hold the new
                        // color, since the notifier, swatch and preview are fed from them.
                        colorNotifier.Notify(currentRgb);
                        swatch.SetColor(currentRgb);
                        previewLabel.BackColor = selectedColor;
                        RefreshFields();
                    }

                    /// <summary>
                    /// Handles the saturation box. A whole percent from 0 to 100 is divided by 100
                    /// and passed to SetSaturation, so 40 becomes 0.4. selectedColor is then
                    /// rebuilt from currentHsb, and currentRgb from that color.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnSaturationTextChanged(object sender, EventArgs e) {
                        string text = saturationTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            for (int x = 0; x < text.Length; x++)
                            {
                                if (text[x] < '0' || text[x] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }
                        if (invalid) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(224474));
                            RefreshFields();
                            return;
                        }
                        int value;
                        if (!int.TryParse(text, out value)) value = int.MaxValue;
                        if (value < 0) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(223808));
                            currentHsb.SetSaturation(0d);
                        } else if (value > 100) {
                            // Above 100, saturation is set to 1 and the box text is left as typed.
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(223808));
                            currentHsb.SetSaturation(1d);
                        } else {
                            currentHsb.SetSaturation(value / 100d);
                        }
                        // currentHsb is not reassigned from the resulting color, so the entered
                        // fractions stay as typed instead of being rounded through the 8-bit
                        // color.
                        selectedColor = ColorConversion.ToColor(currentHsb);
                        currentRgb = ColorConversion.ToRgb(selectedColor);
                        colorNotifier.Notify(currentRgb);
                        swatch.SetColor(currentRgb);
                        previewLabel.BackColor = selectedColor;
                        RefreshFields();
                    }

                    /// <summary>
                    /// Reads brightnessTextBox and sets currentHsb.Brightness. The whole-number
                    /// entry is clamped to 0..100 and scaled, so 75 gives 0.75, and the result
                    /// follows the same update path as saturation.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnHueTextChanged(object sender, EventArgs e) {
                        string text = brightnessTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            for (int x = 0; x < text.Length; x++)
                            {
                                if (text[x] < '0' || text[x] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }
                        if (invalid) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(224568));
                            RefreshFields();
                            return;
                        }
                        int value;
                        if (!int.TryParse(text, out value)) value = int.MaxValue;
                        if (value < 0) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(223808));
                            brightnessTextBox.Text = Resources2.ResourceStrings.GetString2(50082);
                            currentHsb.Brightness = 0d;
                        } else if (value > 100) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(223808));
                            // Values over 100, including overflow mapped to int.MaxValue, set
                            // brightness to 1 and replace the box text with a resource string.
                            brightnessTextBox.Text = Resources2.ResourceStrings.GetString2(223942);
                            currentHsb.Brightness = 1d;
                        } else {
                            currentHsb.Brightness = value / 100d;
                        }
                        // Deriving selectedColor from currentHsb, and currentRgb from
                        // selectedColor, keeps the three models consistent before anything is
                        // notified.
                        selectedColor = ColorConversion.ToColor(currentHsb);
                        currentRgb = ColorConversion.ToRgb(selectedColor);
                        colorNotifier.Notify(currentRgb);
                        swatch.SetColor(currentRgb);
                        previewLabel.BackColor = selectedColor;
                        RefreshFields();
                    }

                    /// <summary>
                    /// Reads hueTextBox and stores the entry as currentHsb.Hue on the same percent
                    /// scale. Hue is set to value / 100, so 50 gives 0.5, and the upper clamp is
                    /// 100.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnBrightnessTextChanged(object sender, EventArgs e) {
                        string text = hueTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            for (int x = 0; x < text.Length; x++)
                            {
                                if (text[x] < '0' || text[x] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }
                        if (invalid) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(224668));
                            RefreshFields();
                            return;
                        }
                        int value;
                        if (!int.TryParse(text, out value)) value = int.MaxValue;
                        if (value < 0) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(223808));
                            hueTextBox.Text = Resources2.ResourceStrings.GetString2(50082);
                            currentHsb.Hue = 0d;
                        } else if (value > 100) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(223808));
                            // Clamping also rewrites the box with a resource string so its text
                            // matches the stored limit.
                            hueTextBox.Text = Resources2.ResourceStrings.GetString2(223942);
                            currentHsb.Hue = 1d;
                        } else {
                            currentHsb.Hue = value / 100d;
                        }
                        selectedColor = ColorConversion.ToColor(currentHsb);
                        currentRgb = ColorConversion.ToRgb(selectedColor);
                        colorNotifier.Notify(currentRgb);
                        swatch.SetColor(currentRgb);
                        previewLabel.BackColor = selectedColor;
                        RefreshFields();
                    }

                    /// <summary>
                    /// Handles the luminance box with the same validation and 0..100 clamp, passing
                    /// value / 100 to SetLuminance, so 100 gives 1.0.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnLuminanceTextChanged(object sender, EventArgs e) {
                        string text = luminanceTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            for (int x = 0; x < text.Length; x++)
                            {
                                if (text[x] < '0' || text[x] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }
                        if (invalid) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(224766));
                            RefreshFields();
                            return;
                        }
                        int value;
                        if (!int.TryParse(text, out value)) value = int.MaxValue;
                        if (value < 0) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(223808));
                            luminanceTextBox.Text = Resources2.ResourceStrings.GetString2(50082);
                            currentHsb.SetLuminance(0d);
                        } else if (value > 100) {
                            MessageBox.Show(Resources2.ResourceStrings.GetString2(223808));
                            luminanceTextBox.Text = Resources2.ResourceStrings.GetString2(223942);
                            currentHsb.SetLuminance(1d);
                        } else {
                            currentHsb.SetLuminance(value / 100d);
                        }
                        // As in the other percent handlers, selectedColor and currentRgb are
                        // derived after SetLuminance, and currentHsb keeps the value as entered.
                        selectedColor = ColorConversion.ToColor(currentHsb);
                        currentRgb = ColorConversion.ToRgb(selectedColor);
                        colorNotifier.Notify(currentRgb);
                        swatch.SetColor(currentRgb);
                        previewLabel.BackColor = selectedColor;
                        RefreshFields();
                    }

                    /// <summary>
                    /// Rounds half up using the first two fractional digits. The int cast truncates
                    /// toward zero, and hundredths % 100 isolates the fraction: 42.7 gives 4270 %
                    /// 100 = 70 and returns 43, while 42.49 gives 49 and returns 42. For negative
                    /// input the remainder is negative, so -0.7 returns 0.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private int ToRoundedPercent(double value) {
                        int whole = (int) value;
                        int hundredths = (int) (value * 100d);
                        if (hundredths % 100 >= 50) {
                            whole++;
                        }
                        return whole;
                    }

                    /// <summary>
                    /// Writes the color as six upper-case hex digits in red, green, blue order,
                    /// ignoring alpha. Convert.ToString of a byte in base 16 gives lowercase digits
                    /// without padding, so 171 becomes "ab" and "AB" after ToUpper. One-digit
                    /// channels get the resource prefix so that each channel takes two characters.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void UpdateHexText(Color color) {
                        string red = System.Convert.ToString(color.R, 16);
                        if (red.Length < 2) {
                            red = string.Concat(Resources2.ResourceStrings.GetString2(50082), red);
                        }
                        string green = System.Convert.ToString(color.G, 16);
                        if (green.Length < 2) {
                            green = string.Concat(Resources2.ResourceStrings.GetString2(50082), green);
                        }
                        string blue = System.Convert.ToString(color.B, 16);
                        if (blue.Length < 2) {
                            blue = string.Concat(Resources2.ResourceStrings.GetString2(50082), blue);
                        }
                        hexTextBox.Text = string.Concat(red.ToUpper(), green.ToUpper(), blue.ToUpper());
                        // Update repaints the text box at once instead of waiting for the message
                        // loop.
                        hexTextBox.Update();
                    }

                    /// <summary>
                    /// Accepts exactly six characters and reads them as RR, GG and BB pairs, so
                    /// "FF8000" gives 255, 128, 0 with full alpha. Two hex digits can't exceed 255,
                    /// so FromArgb stays in range. A non-hex character makes int.Parse throw
                    /// FormatException, and a null string throws on Length.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private Color ParseHexColor(string hex) {
                        if (hex.Length == 6) {
                            int red = int.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                            int green = int.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                            int blue = int.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                            return Color.FromArgb(red, green, blue);
                        }
                        // Any length other than six returns Color.Empty, which differs from every
                        // opaque color built above, so it marks a rejected input.
                        return Color.Empty;
                    }
                }
            }
        }
    }
}
