/*
 * Event handlers for a color-picker dialog that keep three forms of one color in step: a color
 * model (colorModel, with H, saturation and value), a System.Drawing.Color (selectedColor) and an
 * HSB-style value (currentHsb). Each refresh handler reads the color from one source (the color
 * service, the slider bar, the hex text box or a preview control's back color). It derives the
 * other two forms through ColorConverter, then writes every form into the text boxes and the
 * preview. Radio handlers switch the slider and the service between Hsv, Hsl and Rgb modes, and
 * the OK and Cancel handlers set DialogResult before closing the form.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Management;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Web.Services;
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
					private void HandleFormLoad(object sender, EventArgs e)
					{
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void HandleOkClick(object sender, EventArgs e)
					{
						// DialogResult is assigned before Close, so the value is already set when
						// the form closes and the code that showed the dialog can read OK.
						base.DialogResult = DialogResult.OK;
						base.Close();
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void HandleCancelClick(object sender, EventArgs e)
					{
						// Mirrors the OK handler but reports Cancel; no color state is reset here,
						// so the fields keep whatever the user last edited.
						base.DialogResult = DialogResult.Cancel;
						base.Close();
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void RefreshAllControls(object sender, EventArgs e)
					{
						// The color service is the source here, so the model is pushed to the
						// slider bar below but is never written back to the service.
						this.colorModel = this.colorService.GetColor();
						this.selectedColor = ColorConverter.ModelToColor(this.colorModel);
						this.currentHsb = ColorConverter.ColorToHsb(this.selectedColor);
						// Hue is scaled by 360 and the other model components by 100 before
						// rounding, so an H of 0.25 is shown as 90 and a saturation of 0.5 as 50.
						this.hueTextBox.Text = ToRoundedPercent(this.colorModel.H * 360.0).ToString();
						this.saturationTextBox.Text = ToRoundedPercent(this.colorModel.GetSaturation() * 100.0).ToString();
						this.valueTextBox.Text = ToRoundedPercent(this.colorModel.GetValue() * 100.0).ToString();
						// The RGB boxes show the raw 0–255 channel bytes, so no scaling is
						// applied.
						this.redTextBox.Text = this.selectedColor.R.ToString();
						this.greenTextBox2.Text = this.selectedColor.G.ToString();
						this.blueTextBox.Text = this.selectedColor.B.ToString();
						this.greenTextBox.Text = ToRoundedPercent(this.currentHsb.GetHue() * 100.0).ToString();
						this.hsbBrightnessTextBox.Text = ToRoundedPercent(this.currentHsb.M * 100.0).ToString();
						this.hslLightnessTextBox.Text = ToRoundedPercent(this.currentHsb.GetLightness() * 100.0).ToString();
						this.hslSaturationTextBox.Text = ToRoundedPercent(this.currentHsb.GetSaturation() * 100.0).ToString();
						// Update forces each box to repaint at once rather than waiting for the
						// next paint message, so the new values show even while the handler is
						// still running.
						this.hueTextBox.Update();
						this.saturationTextBox.Update();
						this.valueTextBox.Update();
						this.redTextBox.Update();
						this.greenTextBox2.Update();
						this.blueTextBox.Update();
						this.greenTextBox.Update();
						this.hsbBrightnessTextBox.Update();
						this.hslLightnessTextBox.Update();
						this.hslSaturationTextBox.Update();
						// The slider is set only after all text boxes are filled, so the slider
						// bar and the preview reflect the same model that the boxes display.
						this.sliderBar.SetColor(this.colorModel);
						this.colorPreview.BackColor = this.selectedColor;
						this.colorPreview.Update();
						this.UpdateHexDisplay(this.selectedColor);
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void RefreshFromHsb(object sender, EventArgs e)
					{
						// The slider bar is the source here, so the model is sent to the color
						// service below but not set back on the slider. Setting it back could feed
						// the slider its own value again.
						this.colorModel = this.sliderBar.GetColor();
						this.selectedColor = ColorConverter.ModelToColor(this.colorModel);
						this.currentHsb = ColorConverter.ColorToHsb(this.selectedColor);
						this.hueTextBox.Text = ToRoundedPercent(this.colorModel.H * 360.0).ToString();
						this.saturationTextBox.Text = ToRoundedPercent(this.colorModel.GetSaturation() * 100.0).ToString();
						this.valueTextBox.Text = ToRoundedPercent(this.colorModel.GetValue() * 100.0).ToString();
						this.redTextBox.Text = this.selectedColor.R.ToString();
						this.greenTextBox2.Text = this.selectedColor.G.ToString();
						this.blueTextBox.Text = this.selectedColor.B.ToString();
						this.greenTextBox.Text = ToRoundedPercent(this.currentHsb.GetHue() * 100.0).ToString();
						this.hsbBrightnessTextBox.Text = ToRoundedPercent(this.currentHsb.M * 100.0).ToString();
						this.hslLightnessTextBox.Text = ToRoundedPercent(this.currentHsb.GetLightness() * 100.0).ToString();
						this.hslSaturationTextBox.Text = ToRoundedPercent(this.currentHsb.GetSaturation() * 100.0).ToString();
						this.hueTextBox.Update();
						this.saturationTextBox.Update();
						this.valueTextBox.Update();
						this.redTextBox.Update();
						this.greenTextBox2.Update();
						this.blueTextBox.Update();
						this.greenTextBox.Update();
						this.hsbBrightnessTextBox.Update();
						this.hslLightnessTextBox.Update();
						this.hslSaturationTextBox.Update();
						// This is the only refresh path that writes the slider's color to the
						// service. That keeps the service matching what the user dragged.
						this.colorService.SetColor(this.colorModel);
						this.colorPreview.BackColor = this.selectedColor;
						this.colorPreview.Update();
						this.UpdateHexDisplay(this.selectedColor);
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void ValidateHexInput(object sender, EventArgs e)
					{
						// Upper-casing the text lets a single range check cover both cases, so
						// "ff" and "FF" are treated the same.
						string hex = this.hexTextBox.Text.ToUpper();
						bool invalid = false;
						// An empty box counts as invalid, because the loop below never runs on an
						// empty string and would otherwise accept it.
						if (hex.Length <= 0)
						{
							invalid = true;
						}
						// The scan stops at the first character outside 0–9 and A–F. For "1G", '1'
						// passes and 'G' sets invalid; the length of the string is not checked.
						for (int i = 0; i < hex.Length; i++)
						{
							char ch = hex[i];
							if (ch >= '0' && ch <= '9')
							{
								continue;
							}
							if (ch < 'A' || ch > 'F')
							{
								invalid = true;
								break;
							}
						}
						if (invalid)
						{
							// On bad input a message is shown and the hex box is rewritten from
							// the last accepted color. The return leaves every color field
							// unchanged.
							MessageBox.Show(StringTable.GetString(190008));
							this.UpdateHexDisplay(this.selectedColor);
							return;
						}
						// The Color is parsed first, and the model and HSB forms are derived from
						// it. Both the service and the slider receive the model, because neither
						// of them was the source.
						this.selectedColor = ParseHexColor(hex);
						this.colorModel = ColorConverter.ColorToModel(this.selectedColor);
						this.currentHsb = ColorConverter.ColorToHsb(this.selectedColor);
						this.colorService.SetColor(this.colorModel);
						this.sliderBar.SetColor(this.colorModel);
						this.colorPreview.BackColor = this.selectedColor;
						// Unlike the other refresh handlers, this path fills the text boxes
						// through UpdateColorFields instead of setting each box inline.
						this.UpdateColorFields();
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void RefreshFromHsv(object sender, EventArgs e)
					{
						// The preview's back color is the source, so the preview itself is left
						// untouched. The service and slider are updated before the text boxes are
						// filled.
						this.selectedColor = this.colorPreview.BackColor;
						this.colorModel = ColorConverter.ColorToModel(this.selectedColor);
						this.colorService.SetColor(this.colorModel);
						this.sliderBar.SetColor(this.colorModel);
						this.currentHsb = ColorConverter.ColorToHsb(this.selectedColor);
						this.hueTextBox.Text = ToRoundedPercent(this.colorModel.H * 360.0).ToString();
						this.saturationTextBox.Text = ToRoundedPercent(this.colorModel.GetSaturation() * 100.0).ToString();
						this.valueTextBox.Text = ToRoundedPercent(this.colorModel.GetValue() * 100.0).ToString();
						this.redTextBox.Text = this.selectedColor.R.ToString();
						this.greenTextBox2.Text = this.selectedColor.G.ToString();
						this.blueTextBox.Text = this.selectedColor.B.ToString();
						this.greenTextBox.Text = ToRoundedPercent(this.currentHsb.GetHue() * 100.0).ToString();
						this.hsbBrightnessTextBox.Text = ToRoundedPercent(this.currentHsb.M * 100.0).ToString();
						this.hslLightnessTextBox.Text = ToRoundedPercent(this.currentHsb.GetLightness() * 100.0).ToString();
						this.hslSaturationTextBox.Text = ToRoundedPercent(this.currentHsb.GetSaturation() * 100.0).ToString();
						this.hueTextBox.Update();
						this.saturationTextBox.Update();
						this.opacityTextBox.Update();
						this.redTextBox.Update();
						this.greenTextBox2.Update();
						this.blueTextBox.Update();
						this.greenTextBox.Update();
						this.hsbBrightnessTextBox.Update();
						this.hslLightnessTextBox.Update();
						this.hslSaturationTextBox.Update();
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void RefreshFromHsl(object sender, EventArgs e)
					{
						// The hex preview label's back color is the source. It is copied to the
						// main preview so that both show the same color.
						this.selectedColor = this.hexPreviewLabel.BackColor;
						this.colorModel = ColorConverter.ColorToModel(this.selectedColor);
						this.colorService.SetColor(this.colorModel);
						this.sliderBar.SetColor(this.colorModel);
						this.colorPreview.BackColor = this.selectedColor;
						this.colorPreview.Update();
						// currentHsb is derived from selectedColor, not from colorModel, so it
						// matches the exact RGB bytes that were read from the label.
						this.currentHsb = ColorConverter.ColorToHsb(this.selectedColor);
						this.hueTextBox.Text = ToRoundedPercent(this.colorModel.H * 360.0).ToString();
						this.saturationTextBox.Text = ToRoundedPercent(this.colorModel.GetSaturation() * 100.0).ToString();
						this.valueTextBox.Text = ToRoundedPercent(this.colorModel.GetValue() * 100.0).ToString();
						this.redTextBox.Text = this.selectedColor.R.ToString();
						this.greenTextBox2.Text = this.selectedColor.G.ToString();
						this.blueTextBox.Text = this.selectedColor.B.ToString();
						this.greenTextBox.Text = ToRoundedPercent(this.currentHsb.GetHue() * 100.0).ToString();
						this.hsbBrightnessTextBox.Text = ToRoundedPercent(this.currentHsb.M * 100.0).ToString();
						this.hslLightnessTextBox.Text = ToRoundedPercent(this.currentHsb.GetLightness() * 100.0).ToString();
						this.hslSaturationTextBox.Text = ToRoundedPercent(this.currentHsb.GetSaturation() * 100.0).ToString();
						this.hueTextBox.Update();
						this.saturationTextBox.Update();
						this.opacityTextBox.Update();
						this.redTextBox.Update();
						this.greenTextBox2.Update();
						this.blueTextBox.Update();
						this.greenTextBox.Update();
						this.hsbBrightnessTextBox.Update();
						this.hslLightnessTextBox.Update();
						this.hslSaturationTextBox.Update();
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void HandleHsvRadioChanged(object sender, EventArgs e)
					{
						// A CheckedChanged handler runs for the radio that was unchecked as well
						// as the one that was checked. This guard means only the newly checked
						// radio changes the mode.
						if (this.hsvRadio.Checked)
						{
							// The slider and the color service are switched together so that both
							// read the color model in the same color space.
							this.sliderBar.SetMode(HueSlider.SliderMode.Hsv);
							this.colorService.SetMode(ColorMode.ColorSpace.Hsv);
						}
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void HandleHslRadioChanged(object sender, EventArgs e)
					{
						if (this.hslRadio.Checked)
						{
							// Same pattern as the HSV handler, selecting HSL on both the slider
							// and the service.
							this.sliderBar.SetMode(HueSlider.SliderMode.Hsl);
							this.colorService.SetMode(ColorMode.ColorSpace.Hsl);
						}
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void HandleRgbRadioChanged(object sender, EventArgs e)
					{
						if (this.rgbRadio.Checked)
						{
							// Same pattern again, selecting RGB on both the slider and the
							// service.
							this.sliderBar.SetMode(HueSlider.SliderMode.Rgb);
							this.colorService.SetMode(ColorMode.ColorSpace.Rgb);
						}
					}
				}
			}
		}
	}
}
