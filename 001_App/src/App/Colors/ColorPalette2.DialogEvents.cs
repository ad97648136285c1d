/*
 * Event handlers that keep a color picker dialog's views of one color in step: a text-box panel, a
 * swatch, a change notifier, a preview label and a hex box. Each sync handler reads the color from
 * one source (the notifier, the swatch, the hex text or a label's BackColor), converts it into a
 * Color plus an RGB-type value and an HSB-type value, then writes it to the other views. The three
 * values are held in the shared fields currentRgb, selectedColor and currentHsb, which the later
 * steps in each handler read. The radio-button handlers switch the swatch and the notifier into
 * the same mode together.
 */
using System;
using System.Windows.Forms;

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
					private void OnFormLoad(object sender, EventArgs e)
					{
					}

					/// <summary>
					/// Setting DialogResult before Close lets the code that showed the dialog read
					/// OK as the outcome.
					/// </summary>
					private void OnOkClicked(object sender, EventArgs e)
					{
						DialogResult = DialogResult.OK;
						Close();
					}

					/// <summary>
					/// Sets Cancel in the same way, so a caller can tell this path from OK.
					/// </summary>
					private void OnCancelClicked(object sender, EventArgs e)
					{
						DialogResult = DialogResult.Cancel;
						Close();
					}

					/// <summary>
					/// Syncs from colorNotifier as the source. It writes the color to swatch, the
					/// preview label and the hex box but not back to colorNotifier.
					/// </summary>
					private void UpdateAllControls(object sender, EventArgs e)
					{
						currentRgb = colorNotifier.GetColor();
						selectedColor = ColorConversion.ToColor(currentRgb);
						currentHsb = ColorConversion.ToHsbValue(selectedColor);
						// hueBox shows H scaled by 360 and the next two boxes show S and
						// brightness scaled by 100. The RGB boxes show the raw 0–255 bytes, and
						// the last four show the cyan, M, yellow and black parts of currentHsb
						// scaled by 100.
						hueBox.Text = ToRoundedPercent(currentRgb.H * 360d).ToString();
						saturationBox.Text = ToRoundedPercent(currentRgb.S * 100d).ToString();
						brightnessBox.Text = ToRoundedPercent(currentRgb.GetBrightness() * 100d).ToString();
						redBox.Text = selectedColor.R.ToString();
						greenBox.Text = selectedColor.G.ToString();
						blueTextBox.Text = selectedColor.B.ToString();
						saturationTextBox.Text = ToRoundedPercent(currentHsb.GetCyan() * 100d).ToString();
						brightnessTextBox.Text = ToRoundedPercent(currentHsb.M * 100d).ToString();
						hueTextBox.Text = ToRoundedPercent(currentHsb.GetYellow() * 100d).ToString();
						luminanceTextBox.Text = ToRoundedPercent(currentHsb.GetBlack() * 100d).ToString();
						// Control.Update repaints each box now instead of waiting for the next
						// paint message, so the new text shows during a continuous drag.
						hueBox.Update();
						saturationBox.Update();
						brightnessBox.Update();
						redBox.Update();
						greenBox.Update();
						blueTextBox.Update();
						saturationTextBox.Update();
						brightnessTextBox.Update();
						hueTextBox.Update();
						luminanceTextBox.Update();
						swatch.SetColor(currentRgb);
						previewLabel.BackColor = selectedColor;
						previewLabel.Update();
						SetHexText(selectedColor);
					}

					/// <summary>
					/// The mirror of UpdateAllControls: swatch is the source and colorNotifier is
					/// written, so each handler pushes only to the side it did not read from.
					/// </summary>
					private void RefreshControls(object sender, EventArgs e)
					{
						currentRgb = swatch.GetColor();
						selectedColor = ColorConversion.ToColor(currentRgb);
						currentHsb = ColorConversion.ToHsbValue(selectedColor);
						hueBox.Text = ToRoundedPercent(currentRgb.H * 360d).ToString();
						saturationBox.Text = ToRoundedPercent(currentRgb.S * 100d).ToString();
						brightnessBox.Text = ToRoundedPercent(currentRgb.GetBrightness() * 100d).ToString();
						redBox.Text = selectedColor.R.ToString();
						greenBox.Text = selectedColor.G.ToString();
						blueTextBox.Text = selectedColor.B.ToString();
						saturationTextBox.Text = ToRoundedPercent(currentHsb.GetCyan() * 100d).ToString();
						brightnessTextBox.Text = ToRoundedPercent(currentHsb.M * 100d).ToString();
						hueTextBox.Text = ToRoundedPercent(currentHsb.GetYellow() * 100d).ToString();
						luminanceTextBox.Text = ToRoundedPercent(currentHsb.GetBlack() * 100d).ToString();
						hueBox.Update();
						saturationBox.Update();
						brightnessBox.Update();
						redBox.Update();
						greenBox.Update();
						blueTextBox.Update();
						saturationTextBox.Update();
						brightnessTextBox.Update();
						hueTextBox.Update();
						luminanceTextBox.Update();
						colorNotifier.SetColor(currentRgb);
						previewLabel.BackColor = selectedColor;
						previewLabel.Update();
						SetHexText(selectedColor);
					}

					/// <summary>
					/// Validates the hex box and, only if every character is a hex digit, makes
					/// that text the selected color across all views.
					/// </summary>
					private void ParseHexInput(object sender, EventArgs e)
					{
						// Upper-casing first lets lowercase digits pass the A–F check. For
						// example, "1a2B3c" becomes "1A2B3C" and passes, while "12G4" stops at 'G'
						// and is rejected.
						string text = hexTextBox.Text.ToUpper();
						bool invalid = false;
						if (text.Length > 0)
						{
							for (int i = 0; i < text.Length; i++)
							{
								char ch = text[i];
								if ((ch < '0' || ch > '9') && (ch < 'A' || ch > 'F'))
								{
									invalid = true;
									break;
								}
							}
						}
						else
						{
							// Empty text counts as invalid, so an empty string never reaches
							// ParseHexColor.
							invalid = true;
						}
						if (invalid)
						{
							MessageBox.Show(Resources2.ResourceStrings.GetString2(223356));
							// After the message, the hex box is rewritten from the unchanged
							// selectedColor, so the bad text does not stay on screen.
							SetHexText(selectedColor);
							return;
						}
						selectedColor = ParseHexColor(text);
						currentRgb = ColorConversion.ToRgbValue(selectedColor);
						currentHsb = ColorConversion.ToHsbValue(selectedColor);
						// Both the notifier and the swatch get the new color because neither was
						// the source here. UpdateFieldsFromColor then refills the text fields from
						// the new state.
						colorNotifier.SetColor(currentRgb);
						swatch.SetColor(currentRgb);
						previewLabel.BackColor = selectedColor;
						UpdateFieldsFromColor();
					}

					/// <summary>
					/// Uses previewLabel.BackColor as the source, pushes it to the notifier and
					/// swatch and refills the text fields. It leaves the preview label and hex box
					/// as they are.
					/// </summary>
					private void RefreshHslFields(object sender, EventArgs e)
					{
						selectedColor = previewLabel.BackColor;
						currentRgb = ColorConversion.ToRgbValue(selectedColor);
						colorNotifier.SetColor(currentRgb);
						swatch.SetColor(currentRgb);
						currentHsb = ColorConversion.ToHsbValue(selectedColor);
						hueBox.Text = ToRoundedPercent(currentRgb.H * 360d).ToString();
						saturationBox.Text = ToRoundedPercent(currentRgb.S * 100d).ToString();
						brightnessBox.Text = ToRoundedPercent(currentRgb.GetBrightness() * 100d).ToString();
						redBox.Text = selectedColor.R.ToString();
						greenBox.Text = selectedColor.G.ToString();
						blueTextBox.Text = selectedColor.B.ToString();
						saturationTextBox.Text = ToRoundedPercent(currentHsb.GetCyan() * 100d).ToString();
						brightnessTextBox.Text = ToRoundedPercent(currentHsb.M * 100d).ToString();
						hueTextBox.Text = ToRoundedPercent(currentHsb.GetYellow() * 100d).ToString();
						luminanceTextBox.Text = ToRoundedPercent(currentHsb.GetBlack() * 100d).ToString();
						hueBox.Update();
						saturationBox.Update();
						lightnessBox.Update();
						redBox.Update();
						greenBox.Update();
						blueTextBox.Update();
						saturationTextBox.Update();
						brightnessTextBox.Update();
						hueTextBox.Update();
						luminanceTextBox.Update();
					}

					/// <summary>
					/// Uses currentColorLabel.BackColor as the source and also copies it onto
					/// previewLabel, so the preview matches that label before the fields are
					/// refilled.
					/// </summary>
					private void RefreshRgbFields(object sender, EventArgs e)
					{
						selectedColor = currentColorLabel.BackColor;
						currentRgb = ColorConversion.ToRgbValue(selectedColor);
						colorNotifier.SetColor(currentRgb);
						swatch.SetColor(currentRgb);
						previewLabel.BackColor = selectedColor;
						previewLabel.Update();
						currentHsb = ColorConversion.ToHsbValue(selectedColor);
						hueBox.Text = ToRoundedPercent(currentRgb.H * 360d).ToString();
						saturationBox.Text = ToRoundedPercent(currentRgb.S * 100d).ToString();
						brightnessBox.Text = ToRoundedPercent(currentRgb.GetBrightness() * 100d).ToString();
						redBox.Text = selectedColor.R.ToString();
						greenBox.Text = selectedColor.G.ToString();
						blueTextBox.Text = selectedColor.B.ToString();
						saturationTextBox.Text = ToRoundedPercent(currentHsb.GetCyan() * 100d).ToString();
						brightnessTextBox.Text = ToRoundedPercent(currentHsb.M * 100d).ToString();
						hueTextBox.Text = ToRoundedPercent(currentHsb.GetYellow() * 100d).ToString();
						luminanceTextBox.Text = ToRoundedPercent(currentHsb.GetBlack() * 100d).ToString();
						hueBox.Update();
						saturationBox.Update();
						lightnessBox.Update();
						redBox.Update();
						greenBox.Update();
						blueTextBox.Update();
						saturationTextBox.Update();
						brightnessTextBox.Update();
						hueTextBox.Update();
						luminanceTextBox.Update();
					}

					private void OnRgbRadioChanged(object sender, EventArgs e)
					{
						// Acts only while this button is checked, so a change that leaves it
						// unchecked does not reset the mode. Swatch and notifier are set together
						// so both use the same color model.
						if (rgbRadio.Checked)
						{
							swatch.SetMode(ColorSwatch.SliderDragState.Rgb);
							colorNotifier.SetMode(ColorChangeNotifier.SwatchMode.Rgb);
						}
					}

					private void OnHsvRadioChanged(object sender, EventArgs e)
					{
						if (hsvRadio.Checked)
						{
							swatch.SetMode(ColorSwatch.SliderDragState.Hsv);
							colorNotifier.SetMode(ColorChangeNotifier.SwatchMode.Hsv);
						}
					}

					private void OnHslRadioChanged(object sender, EventArgs e)
					{
						if (hslRadio.Checked)
						{
							swatch.SetMode(ColorSwatch.SliderDragState.Hsl);
							colorNotifier.SetMode(ColorChangeNotifier.SwatchMode.Hsl);
						}
					}
				}
			}
		}
	}
}
