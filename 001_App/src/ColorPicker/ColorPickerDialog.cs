/*
 * Builds the dialog's fixed layout: InitializeComponent creates each control, sets its position,
 * size, tab order and text, and wires every enabled text box's Leave event and every enabled
 * radio's CheckedChanged event to handlers elsewhere in the class. Display strings and the font
 * family come from StringTable.Get by numeric key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorPicker
{
    public partial class ColorPickerHost
    {
        public partial class ColorChooserControl
        {
            internal partial class ColorChooserSurface
            {
                public partial class ColorPickerDialog : Form
                {
                    private Label instructionLabel;
                    private PictureBox previewFrame;
                    private Button okButton;
                    private Button cancelButton;
                    /// <summary>
                    /// Created disabled and with no event handler.
                    /// </summary>
                    private TextBox reservedTextBox1;
                    private TextBox reservedTextBox2;
                    private RadioButton redRadio;
                    private RadioButton greenRadio;
                    private RadioButton blueRadio;
                    private CheckBox optionCheckBox;
                    private Label hexLabel;
                    private RadioButton reservedRadio1;
                    private RadioButton reservedRadio2;
                    private RadioButton reservedRadio3;
                    private Label captionLabel1;
                    private Label captionLabel2;
                    private Label captionLabel3;
                    private Label captionLabel4;
                    private Label hueUnitLabel;
                    private Label saturationUnitLabel;
                    private Label valueUnitLabel;
                    private Label greenUnitLabel;
                    private Label brightnessUnitLabel;
                    private Label lightnessUnitLabel;
                    private Label hslSaturationUnitLabel;

                    /// <summary>
                    /// Layout stays suspended until every control is added. Enter triggers okButton
                    /// as AcceptButton, and Escape triggers cancelButton, whose DialogResult is
                    /// Cancel.
                    /// </summary>
                    private void InitializeComponent()
                    {
                        this.instructionLabel = new Label();
                        this.previewFrame = new PictureBox();
                        this.okButton = new Button();
                        this.cancelButton = new Button();
                        this.hueTextBox = new TextBox();
                        this.saturationTextBox = new TextBox();
                        this.valueTextBox = new TextBox();
                        this.redTextBox = new TextBox();
                        this.greenTextBox2 = new TextBox();
                        this.blueTextBox = new TextBox();
                        this.opacityTextBox = new TextBox();
                        this.reservedTextBox1 = new TextBox();
                        this.reservedTextBox2 = new TextBox();
                        this.greenTextBox = new TextBox();
                        this.hsbBrightnessTextBox = new TextBox();
                        this.hslLightnessTextBox = new TextBox();
                        this.hslSaturationTextBox = new TextBox();
                        this.hexTextBox = new TextBox();
                        this.hsvRadio = new RadioButton();
                        this.hslRadio = new RadioButton();
                        this.rgbRadio = new RadioButton();
                        this.redRadio = new RadioButton();
                        this.greenRadio = new RadioButton();
                        this.blueRadio = new RadioButton();
                        this.optionCheckBox = new CheckBox();
                        this.hexLabel = new Label();
                        this.reservedRadio1 = new RadioButton();
                        this.reservedRadio2 = new RadioButton();
                        this.reservedRadio3 = new RadioButton();
                        this.captionLabel1 = new Label();
                        this.captionLabel2 = new Label();
                        this.captionLabel3 = new Label();
                        this.captionLabel4 = new Label();
                        this.colorPreview = new Label();
                        this.hexPreviewLabel = new Label();
                        this.sliderBar = new HueSlider();
                        this.colorService = new ColorMode();
                        this.hueUnitLabel = new Label();
                        this.saturationUnitLabel = new Label();
                        this.valueUnitLabel = new Label();
                        this.greenUnitLabel = new Label();
                        this.brightnessUnitLabel = new Label();
                        this.lightnessUnitLabel = new Label();
                        this.hslSaturationUnitLabel = new Label();
                        this.SuspendLayout();

                        this.instructionLabel.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.instructionLabel.Location = new Point(10, 10);
                        this.instructionLabel.Name = StringTable.Get(188480);
                        this.instructionLabel.Size = new Size(260, 20);
                        this.instructionLabel.TabIndex = 0;
                        this.instructionLabel.Text = StringTable.Get(188518);

                        this.previewFrame.BackColor = Color.Black;
                        this.previewFrame.BorderStyle = BorderStyle.Fixed3D;
                        this.previewFrame.Location = new Point(316, 30);
                        this.previewFrame.Name = StringTable.Get(188548);
                        this.previewFrame.Size = new Size(62, 70);
                        this.previewFrame.TabIndex = 3;
                        this.previewFrame.TabStop = false;

                        this.okButton.FlatStyle = FlatStyle.System;
                        this.okButton.Location = new Point(412, 11);
                        this.okButton.Name = StringTable.Get(188580);
                        this.okButton.Size = new Size(72, 23);
                        this.okButton.TabIndex = 4;
                        this.okButton.Text = StringTable.Get(178106);
                        this.okButton.Click += new EventHandler(this.HandleOkClick);

                        this.cancelButton.DialogResult = DialogResult.Cancel;
                        this.cancelButton.FlatStyle = FlatStyle.System;
                        this.cancelButton.Location = new Point(412, 43);
                        this.cancelButton.Name = StringTable.Get(188600);
                        this.cancelButton.Size = new Size(72, 23);
                        this.cancelButton.TabIndex = 5;
                        this.cancelButton.Text = StringTable.Get(178088);
                        this.cancelButton.Click += new EventHandler(this.HandleCancelClick);

                        this.hueTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.hueTextBox.Location = new Point(351, 115);
                        this.hueTextBox.Name = StringTable.Get(188628);
                        this.hueTextBox.Size = new Size(35, 21);
                        this.hueTextBox.TabIndex = 6;
                        this.hueTextBox.Text = "";
                        this.hueTextBox.Leave += new EventHandler(this.HandleHueTextLeave);

                        this.saturationTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.saturationTextBox.Location = new Point(351, 140);
                        this.saturationTextBox.Name = StringTable.Get(188650);
                        this.saturationTextBox.Size = new Size(35, 21);
                        this.saturationTextBox.TabIndex = 7;
                        this.saturationTextBox.Text = "";
                        this.saturationTextBox.Leave += new EventHandler(this.HandleSaturationTextLeave);

                        this.valueTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.valueTextBox.Location = new Point(351, 165);
                        this.valueTextBox.Name = StringTable.Get(188672);
                        this.valueTextBox.Size = new Size(35, 21);
                        this.valueTextBox.TabIndex = 8;
                        this.valueTextBox.Text = "";
                        this.valueTextBox.Leave += new EventHandler(this.HandleValueTextLeave);

                        this.redTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.redTextBox.Location = new Point(351, 195);
                        this.redTextBox.Name = StringTable.Get(188698);
                        this.redTextBox.Size = new Size(35, 21);
                        this.redTextBox.TabIndex = 9;
                        this.redTextBox.Text = "";
                        this.redTextBox.Leave += new EventHandler(this.HandleRedTextLeave);

                        this.greenTextBox2.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.greenTextBox2.Location = new Point(351, 220);
                        this.greenTextBox2.Name = StringTable.Get(188720);
                        this.greenTextBox2.Size = new Size(35, 21);
                        this.greenTextBox2.TabIndex = 10;
                        this.greenTextBox2.Text = "";
                        this.greenTextBox2.Leave += new EventHandler(this.HandleGreenTextLeave);

                        this.blueTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.blueTextBox.Location = new Point(351, 245);
                        this.blueTextBox.Name = StringTable.Get(188746);
                        this.blueTextBox.Size = new Size(35, 21);
                        this.blueTextBox.TabIndex = 11;
                        this.blueTextBox.Text = "";
                        this.blueTextBox.Leave += new EventHandler(this.OnBlueInputChanged);

                        this.opacityTextBox.Enabled = false;
                        this.opacityTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.opacityTextBox.Location = new Point(445, 115);
                        this.opacityTextBox.Name = StringTable.Get(188770);
                        this.opacityTextBox.Size = new Size(35, 21);
                        this.opacityTextBox.TabIndex = 12;
                        this.opacityTextBox.Text = "";

                        this.reservedTextBox1.Enabled = false;
                        this.reservedTextBox1.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.reservedTextBox1.Location = new Point(445, 140);
                        this.reservedTextBox1.Name = StringTable.Get(188792);
                        this.reservedTextBox1.Size = new Size(35, 21);
                        this.reservedTextBox1.TabIndex = 13;
                        this.reservedTextBox1.Text = "";

                        this.reservedTextBox2.Enabled = false;
                        this.reservedTextBox2.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.reservedTextBox2.Location = new Point(445, 165);
                        this.reservedTextBox2.Name = StringTable.Get(188810);
                        this.reservedTextBox2.Size = new Size(35, 21);
                        this.reservedTextBox2.TabIndex = 14;
                        this.reservedTextBox2.Text = "";

                        this.greenTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.greenTextBox.Location = new Point(445, 195);
                        this.greenTextBox.Name = StringTable.Get(188828);
                        this.greenTextBox.Size = new Size(35, 21);
                        this.greenTextBox.TabIndex = 15;
                        this.greenTextBox.Text = "";
                        this.greenTextBox.Leave += new EventHandler(this.OnGreenInputChanged);

                        this.hsbBrightnessTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.hsbBrightnessTextBox.Location = new Point(445, 220);
                        this.hsbBrightnessTextBox.Name = StringTable.Get(188852);
                        this.hsbBrightnessTextBox.Size = new Size(35, 21);
                        this.hsbBrightnessTextBox.TabIndex = 16;
                        this.hsbBrightnessTextBox.Text = "";
                        this.hsbBrightnessTextBox.Leave += new EventHandler(this.OnOpacityInputChanged);

                        this.hslLightnessTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.hslLightnessTextBox.Location = new Point(445, 245);
                        this.hslLightnessTextBox.Name = StringTable.Get(188882);
                        this.hslLightnessTextBox.Size = new Size(35, 21);
                        this.hslLightnessTextBox.TabIndex = 17;
                        this.hslLightnessTextBox.Text = "";
                        this.hslLightnessTextBox.Leave += new EventHandler(this.OnHueInputChanged);

                        this.hslSaturationTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.hslSaturationTextBox.Location = new Point(445, 270);
                        this.hslSaturationTextBox.Name = StringTable.Get(188910);
                        this.hslSaturationTextBox.Size = new Size(35, 21);
                        this.hslSaturationTextBox.TabIndex = 18;
                        this.hslSaturationTextBox.Text = "";
                        this.hslSaturationTextBox.Leave += new EventHandler(this.OnLightnessInputChanged);

                        this.hexTextBox.Font = new Font(StringTable.Get(8422), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.hexTextBox.Location = new Point(334, 278);
                        this.hexTextBox.Name = StringTable.Get(188928);
                        this.hexTextBox.Size = new Size(56, 21);
                        this.hexTextBox.TabIndex = 19;
                        this.hexTextBox.Text = "";
                        this.hexTextBox.Leave += new EventHandler(this.ValidateHexInput);

                        this.hsvRadio.FlatStyle = FlatStyle.System;
                        this.hsvRadio.Location = new Point(314, 115);
                        this.hsvRadio.Name = StringTable.Get(188950);
                        this.hsvRadio.Size = new Size(35, 24);
                        this.hsvRadio.TabIndex = 20;
                        this.hsvRadio.Text = StringTable.Get(188974);
                        this.hsvRadio.CheckedChanged += new EventHandler(this.HandleHsvRadioChanged);

                        this.hslRadio.FlatStyle = FlatStyle.System;
                        this.hslRadio.Location = new Point(314, 140);
                        this.hslRadio.Name = StringTable.Get(188982);
                        this.hslRadio.Size = new Size(35, 24);
                        this.hslRadio.TabIndex = 21;
                        this.hslRadio.Text = StringTable.Get(189006);
                        this.hslRadio.CheckedChanged += new EventHandler(this.HandleHslRadioChanged);

                        this.rgbRadio.FlatStyle = FlatStyle.System;
                        this.rgbRadio.Location = new Point(314, 165);
                        this.rgbRadio.Name = StringTable.Get(189014);
                        this.rgbRadio.Size = new Size(35, 24);
                        this.rgbRadio.TabIndex = 22;
                        this.rgbRadio.Text = StringTable.Get(189042);
                        this.rgbRadio.CheckedChanged += new EventHandler(this.HandleRgbRadioChanged);

                        this.redRadio.FlatStyle = FlatStyle.System;
                        this.redRadio.Location = new Point(314, 195);
                        this.redRadio.Name = StringTable.Get(189050);
                        this.redRadio.Size = new Size(35, 24);
                        this.redRadio.TabIndex = 23;
                        this.redRadio.Text = StringTable.Get(189074);
                        this.redRadio.CheckedChanged += new EventHandler(this.HandleRedRadioChanged);

                        this.greenRadio.FlatStyle = FlatStyle.System;
                        this.greenRadio.Location = new Point(314, 220);
                        this.greenRadio.Name = StringTable.Get(189082);
                        this.greenRadio.Size = new Size(35, 24);
                        this.greenRadio.TabIndex = 24;
                        this.greenRadio.Text = StringTable.Get(189110);
                        this.greenRadio.CheckedChanged += new EventHandler(this.HandleGreenRadioChanged);

                        this.blueRadio.FlatStyle = FlatStyle.System;
                        this.blueRadio.Location = new Point(314, 245);
                        this.blueRadio.Name = StringTable.Get(189118);
                        this.blueRadio.Size = new Size(35, 24);
                        this.blueRadio.TabIndex = 25;
                        this.blueRadio.Text = StringTable.Get(189042);
                        this.blueRadio.CheckedChanged += new EventHandler(this.HandleBlueRadioChanged);

                        this.optionCheckBox.Enabled = false;
                        this.optionCheckBox.Location = new Point(10, 296);
                        this.optionCheckBox.Name = StringTable.Get(189144);
                        this.optionCheckBox.Size = new Size(248, 24);
                        this.optionCheckBox.TabIndex = 26;
                        this.optionCheckBox.Text = StringTable.Get(189186);
                        this.optionCheckBox.Visible = false;

                        this.hexLabel.Location = new Point(318, 282);
                        this.hexLabel.Name = StringTable.Get(189252);
                        this.hexLabel.Size = new Size(16, 14);
                        this.hexLabel.TabIndex = 27;
                        this.hexLabel.Text = StringTable.Get(189284);

                        this.reservedRadio1.Enabled = false;
                        this.reservedRadio1.FlatStyle = FlatStyle.System;
                        this.reservedRadio1.Location = new Point(408, 115);
                        this.reservedRadio1.Name = StringTable.Get(189290);
                        this.reservedRadio1.Size = new Size(35, 24);
                        this.reservedRadio1.TabIndex = 28;
                        this.reservedRadio1.Text = StringTable.Get(189310);

                        this.reservedRadio2.Enabled = false;
                        this.reservedRadio2.FlatStyle = FlatStyle.System;
                        this.reservedRadio2.Location = new Point(408, 140);
                        this.reservedRadio2.Name = StringTable.Get(189318);
                        this.reservedRadio2.Size = new Size(35, 24);
                        this.reservedRadio2.TabIndex = 29;
                        this.reservedRadio2.Text = StringTable.Get(189338);

                        this.reservedRadio3.Enabled = false;
                        this.reservedRadio3.FlatStyle = FlatStyle.System;
                        this.reservedRadio3.Location = new Point(408, 165);
                        this.reservedRadio3.Name = StringTable.Get(189346);
                        this.reservedRadio3.Size = new Size(35, 24);
                        this.reservedRadio3.TabIndex = 30;
                        this.reservedRadio3.Text = StringTable.Get(189366);

                        this.captionLabel1.Location = new Point(428, 200);
                        this.captionLabel1.Name = StringTable.Get(189374);
                        this.captionLabel1.Size = new Size(16, 16);
                        this.captionLabel1.TabIndex = 31;
                        this.captionLabel1.Text = StringTable.Get(189398);

                        this.captionLabel2.Location = new Point(428, 224);
                        this.captionLabel2.Name = StringTable.Get(189406);
                        this.captionLabel2.Size = new Size(16, 16);
                        this.captionLabel2.TabIndex = 32;
                        this.captionLabel2.Text = StringTable.Get(189436);

                        this.captionLabel3.Location = new Point(428, 248);
                        this.captionLabel3.Name = StringTable.Get(189444);
                        this.captionLabel3.Size = new Size(16, 16);
                        this.captionLabel3.TabIndex = 33;
                        this.captionLabel3.Text = StringTable.Get(189472);

                        this.captionLabel4.Location = new Point(428, 272);
                        this.captionLabel4.Name = StringTable.Get(189480);
                        this.captionLabel4.Size = new Size(16, 16);
                        this.captionLabel4.TabIndex = 34;
                        this.captionLabel4.Text = StringTable.Get(189498);

                        this.colorPreview.Location = new Point(317, 31);
                        this.colorPreview.Name = StringTable.Get(189506);
                        this.colorPreview.Size = new Size(60, 34);
                        this.colorPreview.TabIndex = 36;
                        this.colorPreview.Click += new EventHandler(this.RefreshFromHsv);

                        this.hexPreviewLabel.Location = new Point(317, 65);
                        this.hexPreviewLabel.Name = StringTable.Get(189548);
                        this.hexPreviewLabel.Size = new Size(60, 34);
                        this.hexPreviewLabel.TabIndex = 37;
                        this.hexPreviewLabel.Click += new EventHandler(this.RefreshFromHsl);

                        this.sliderBar.DrawStyle = HueSlider.DrawStyles.Hue;
                        this.sliderBar.Location = new Point(271, 28);
                        this.sliderBar.Name = StringTable.Get(189594);
                        this.sliderBar.SelectedColor = Color.Red;
                        this.sliderBar.Size = new Size(40, 264);
                        this.sliderBar.TabIndex = 38;
                        this.sliderBar.Scroll += new EventHandler(this.RefreshFromHsb);

                        this.colorService.DrawStyle = ColorMode.DrawStyles.Hue;
                        this.colorService.Location = new Point(10, 30);
                        this.colorService.Name = StringTable.Get(189626);
                        this.colorService.SelectedColor = Color.FromArgb(255, 0, 0);
                        this.colorService.Size = new Size(260, 260);
                        this.colorService.TabIndex = 39;
                        this.colorService.Scroll += new EventHandler(this.RefreshAllControls);

                        this.hueUnitLabel.Font = new Font(StringTable.Get(8422), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.hueUnitLabel.Location = new Point(387, 115);
                        this.hueUnitLabel.Name = StringTable.Get(189656);
                        this.hueUnitLabel.Size = new Size(16, 21);
                        this.hueUnitLabel.TabIndex = 40;
                        this.hueUnitLabel.Text = StringTable.Get(189692);

                        this.saturationUnitLabel.Font = new Font(StringTable.Get(8422), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.saturationUnitLabel.Location = new Point(387, 140);
                        this.saturationUnitLabel.Name = StringTable.Get(189698);
                        this.saturationUnitLabel.Size = new Size(16, 21);
                        this.saturationUnitLabel.TabIndex = 41;
                        this.saturationUnitLabel.Text = StringTable.Get(23680);

                        this.valueUnitLabel.Font = new Font(StringTable.Get(8422), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.valueUnitLabel.Location = new Point(387, 165);
                        this.valueUnitLabel.Name = StringTable.Get(189748);
                        this.valueUnitLabel.Size = new Size(16, 21);
                        this.valueUnitLabel.TabIndex = 42;
                        this.valueUnitLabel.Text = StringTable.Get(23680);

                        this.greenUnitLabel.Font = new Font(StringTable.Get(8422), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.greenUnitLabel.Location = new Point(481, 195);
                        this.greenUnitLabel.Name = StringTable.Get(189788);
                        this.greenUnitLabel.Size = new Size(16, 21);
                        this.greenUnitLabel.TabIndex = 43;
                        this.greenUnitLabel.Text = StringTable.Get(23680);

                        this.brightnessUnitLabel.Font = new Font(StringTable.Get(8422), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.brightnessUnitLabel.Location = new Point(481, 220);
                        this.brightnessUnitLabel.Name = StringTable.Get(189826);
                        this.brightnessUnitLabel.Size = new Size(16, 21);
                        this.brightnessUnitLabel.TabIndex = 44;
                        this.brightnessUnitLabel.Text = StringTable.Get(23680);

                        this.lightnessUnitLabel.Font = new Font(StringTable.Get(8422), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.lightnessUnitLabel.Location = new Point(481, 245);
                        this.lightnessUnitLabel.Name = StringTable.Get(189870);
                        this.lightnessUnitLabel.Size = new Size(16, 21);
                        this.lightnessUnitLabel.TabIndex = 45;
                        this.lightnessUnitLabel.Text = StringTable.Get(23680);

                        this.hslSaturationUnitLabel.Font = new Font(StringTable.Get(8422), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.hslSaturationUnitLabel.Location = new Point(481, 270);
                        this.hslSaturationUnitLabel.Name = StringTable.Get(189912);
                        this.hslSaturationUnitLabel.TabIndex = 0;
                        this.hslSaturationUnitLabel.Text = StringTable.Get(23680);

                        this.AcceptButton = this.okButton;
                        this.AutoScaleBaseSize = new Size(5, 13);
                        this.CancelButton = this.cancelButton;
                        this.ClientSize = new Size(504, 321);
                        this.Controls.Add(this.hslSaturationUnitLabel);
                        this.Controls.Add(this.lightnessUnitLabel);
                        this.Controls.Add(this.brightnessUnitLabel);
                        this.Controls.Add(this.greenUnitLabel);
                        this.Controls.Add(this.valueUnitLabel);
                        this.Controls.Add(this.saturationUnitLabel);
                        this.Controls.Add(this.hueUnitLabel);
                        this.Controls.Add(this.colorService);
                        this.Controls.Add(this.sliderBar);
                        this.Controls.Add(this.hexTextBox);
                        this.Controls.Add(this.hslSaturationTextBox);
                        this.Controls.Add(this.hslLightnessTextBox);
                        this.Controls.Add(this.hsbBrightnessTextBox);
                        this.Controls.Add(this.greenTextBox);
                        this.Controls.Add(this.reservedTextBox2);
                        this.Controls.Add(this.reservedTextBox1);
                        this.Controls.Add(this.opacityTextBox);
                        this.Controls.Add(this.blueTextBox);
                        this.Controls.Add(this.greenTextBox2);
                        this.Controls.Add(this.redTextBox);
                        this.Controls.Add(this.valueTextBox);
                        this.Controls.Add(this.saturationTextBox);
                        this.Controls.Add(this.hueTextBox);
                        this.Controls.Add(this.hexPreviewLabel);
                        this.Controls.Add(this.colorPreview);
                        this.Controls.Add(this.captionLabel4);
                        this.Controls.Add(this.captionLabel3);
                        this.Controls.Add(this.captionLabel2);
                        this.Controls.Add(this.captionLabel1);
                        this.Controls.Add(this.reservedRadio3);
                        this.Controls.Add(this.reservedRadio2);
                        this.Controls.Add(this.reservedRadio1);
                        this.Controls.Add(this.hexLabel);
                        this.Controls.Add(this.optionCheckBox);
                        this.Controls.Add(this.blueRadio);
                        this.Controls.Add(this.greenRadio);
                        this.Controls.Add(this.redRadio);
                        this.Controls.Add(this.rgbRadio);
                        this.Controls.Add(this.hslRadio);
                        this.Controls.Add(this.hsvRadio);
                        this.Controls.Add(this.cancelButton);
                        this.Controls.Add(this.okButton);
                        this.Controls.Add(this.previewFrame);
                        this.Controls.Add(this.instructionLabel);
                        this.Font = new Font(StringTable.Get(8422), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.FormBorderStyle = FormBorderStyle.FixedDialog;
                        this.MaximizeBox = false;
                        this.MinimizeBox = false;
                        this.Name = StringTable.Get(189948);
                        this.ShowInTaskbar = false;
                        this.StartPosition = FormStartPosition.CenterScreen;
                        this.Text = StringTable.Get(189980);
                        this.TopMost = true;
                        this.Load += new EventHandler(this.HandleFormLoad);
                        this.ResumeLayout(false);
                    }
                }
            }
        }
    }
}
