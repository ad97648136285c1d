using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ColorPicker
{
    public partial class ColorPickerHost : ChooserBase
    {
        public partial class ColorChooserControl : Control
        {
            internal partial class ColorChooserSurface : Control
            {
                public partial class ColorPickerDialog : Form
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnBlueInputChanged(object sender, EventArgs e)
                    {
                        string text = blueTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            for (int i = 0; i < text.Length; i++)
                            {
                                if (text[i] < '0' || text[i] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }

                        if (invalid)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(191032));
                            RefreshFields();
                            return;
                        }

                        int value;
                        if (!int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                        {
                            value = int.MaxValue;
                        }
                        if (value < 0)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190792));
                            blueTextBox.Text = StringTable.CFrA7zMD9sS(20498);
                            selectedColor = Color.FromArgb(selectedColor.R, selectedColor.G, 0);
                        }
                        else if (value > 255)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190792));
                            blueTextBox.Text = StringTable.CFrA7zMD9sS(190926);
                            selectedColor = Color.FromArgb(selectedColor.R, selectedColor.G, 255);
                        }
                        else
                        {
                            selectedColor = Color.FromArgb(selectedColor.R, selectedColor.G, value);
                        }

                        colorModel = ColorChooserSurface.ColorConverter.OyM7QiCa3HY(selectedColor);
                        currentHsb = ColorChooserSurface.ColorConverter.AXC7Qto5n0L(selectedColor);
                        colorService.ic47FWD4fMw(colorModel);
                        sliderBar.rSB7FZZgM6p(colorModel);
                        colorPreview.BackColor = selectedColor;
                        RefreshFields();
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnGreenInputChanged(object sender, EventArgs e)
                    {
                        string text = greenTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            for (int i = 0; i < text.Length; i++)
                            {
                                if (text[i] < '0' || text[i] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }

                        if (invalid)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(191126));
                            RefreshFields();
                            return;
                        }

                        int value;
                        if (!int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                        {
                            value = int.MaxValue;
                        }
                        if (value < 0)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190460));
                            currentHsb.AW97QlMZRKj(0d);
                        }
                        else if (value > 100)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190460));
                            currentHsb.AW97QlMZRKj(1d);
                        }
                        else
                        {
                            currentHsb.AW97QlMZRKj(value / 100d);
                        }

                        selectedColor = ColorChooserSurface.ColorConverter.wqT7QNpRYJ2(currentHsb);
                        colorModel = ColorChooserSurface.ColorConverter.OyM7QiCa3HY(selectedColor);
                        colorService.ic47FWD4fMw(colorModel);
                        sliderBar.rSB7FZZgM6p(colorModel);
                        colorPreview.BackColor = selectedColor;
                        RefreshFields();
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnOpacityInputChanged(object sender, EventArgs e)
                    {
                        string text = hsbBrightnessTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            for (int i = 0; i < text.Length; i++)
                            {
                                if (text[i] < '0' || text[i] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }

                        if (invalid)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(191220));
                            RefreshFields();
                            return;
                        }

                        int value;
                        if (!int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                        {
                            value = int.MaxValue;
                        }
                        if (value < 0)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190460));
                            hsbBrightnessTextBox.Text = StringTable.CFrA7zMD9sS(20498);
                            currentHsb.M = 0d;
                        }
                        else if (value > 100)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190460));
                            hsbBrightnessTextBox.Text = StringTable.CFrA7zMD9sS(190594);
                            currentHsb.M = 1d;
                        }
                        else
                        {
                            currentHsb.M = value / 100d;
                        }

                        selectedColor = ColorChooserSurface.ColorConverter.wqT7QNpRYJ2(currentHsb);
                        colorModel = ColorChooserSurface.ColorConverter.OyM7QiCa3HY(selectedColor);
                        colorService.ic47FWD4fMw(colorModel);
                        sliderBar.rSB7FZZgM6p(colorModel);
                        colorPreview.BackColor = selectedColor;
                        RefreshFields();
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnHueInputChanged(object sender, EventArgs e)
                    {
                        string text = hslLightnessTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            for (int i = 0; i < text.Length; i++)
                            {
                                if (text[i] < '0' || text[i] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }

                        if (invalid)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(191320));
                            RefreshFields();
                            return;
                        }

                        int value;
                        if (!int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                        {
                            value = int.MaxValue;
                        }
                        if (value < 0)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190460));
                            hslLightnessTextBox.Text = StringTable.CFrA7zMD9sS(20498);
                            currentHsb.X5E7Q1cI0aY(0d);
                        }
                        else if (value > 100)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190460));
                            hslLightnessTextBox.Text = StringTable.CFrA7zMD9sS(190594);
                            currentHsb.X5E7Q1cI0aY(1d);
                        }
                        else
                        {
                            currentHsb.X5E7Q1cI0aY(value / 100d);
                        }

                        selectedColor = ColorChooserSurface.ColorConverter.wqT7QNpRYJ2(currentHsb);
                        colorModel = ColorChooserSurface.ColorConverter.OyM7QiCa3HY(selectedColor);
                        colorService.ic47FWD4fMw(colorModel);
                        sliderBar.rSB7FZZgM6p(colorModel);
                        colorPreview.BackColor = selectedColor;
                        RefreshFields();
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void OnLightnessInputChanged(object sender, EventArgs e)
                    {
                        string text = hslSaturationTextBox.Text;
                        bool invalid = false;
                        if (text.Length <= 0)
                        {
                            invalid = true;
                        }
                        else
                        {
                            for (int i = 0; i < text.Length; i++)
                            {
                                if (text[i] < '0' || text[i] > '9')
                                {
                                    invalid = true;
                                    break;
                                }
                            }
                        }

                        if (invalid)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(191418));
                            RefreshFields();
                            return;
                        }

                        int value;
                        if (!int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                        {
                            value = int.MaxValue;
                        }
                        if (value < 0)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190460));
                            hslSaturationTextBox.Text = StringTable.CFrA7zMD9sS(20498);
                            currentHsb.R0N7Q4e0ymt(0d);
                        }
                        else if (value > 100)
                        {
                            MessageBox.Show(StringTable.CFrA7zMD9sS(190460));
                            hslSaturationTextBox.Text = StringTable.CFrA7zMD9sS(190594);
                            currentHsb.R0N7Q4e0ymt(1d);
                        }
                        else
                        {
                            currentHsb.R0N7Q4e0ymt(value / 100d);
                        }

                        selectedColor = ColorChooserSurface.ColorConverter.wqT7QNpRYJ2(currentHsb);
                        colorModel = ColorChooserSurface.ColorConverter.OyM7QiCa3HY(selectedColor);
                        colorService.ic47FWD4fMw(colorModel);
                        sliderBar.rSB7FZZgM6p(colorModel);
                        colorPreview.BackColor = selectedColor;
                        RefreshFields();
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private int ToRoundedPercent(double value)
                    {
                        int result = (int)value;
                        int hundredths = (int)(value * 100d);
                        if (hundredths % 100 >= 50)
                        {
                            result++;
                        }
                        return result;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private void UpdateHexText(Color color)
                    {
                        string red = Convert.ToString(color.R, 16);
                        if (red.Length < 2)
                        {
                            red = StringTable.CFrA7zMD9sS(20498) + red;
                        }

                        string green = Convert.ToString(color.G, 16);
                        if (green.Length < 2)
                        {
                            green = StringTable.CFrA7zMD9sS(20498) + green;
                        }

                        string blue = Convert.ToString(color.B, 16);
                        if (blue.Length < 2)
                        {
                            blue = StringTable.CFrA7zMD9sS(20498) + blue;
                        }

                        hexTextBox.Text = string.Concat(red.ToUpper(), green.ToUpper(), blue.ToUpper());
                        hexTextBox.Refresh();
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private Color ParseHexColor(string hex)
                    {
                        if (hex.Length != 6)
                        {
                            return Color.Black;
                        }

                        string redText = hex.Substring(0, 2);
                        string greenText = hex.Substring(2, 2);
                        string blueText = hex.Substring(4, 2);
                        int red = int.Parse(redText, NumberStyles.HexNumber);
                        int green = int.Parse(greenText, NumberStyles.HexNumber);
                        int blue = int.Parse(blueText, NumberStyles.HexNumber);
                        return Color.FromArgb(red, green, blue);
                    }
                }
            }
        }
    }
}
