/*
 * Shows a modal prompt in which the user picks or types a text value in a combo box filled from a
 * FolderHistory, and ticks whether to remember it. The constructor builds the controls and then
 * overwrites their designer defaults with the caller's prompt, title and checkbox state.
 * Validation rejects blank input unless the dialog is already cancelling. Callers read ItemText
 * and RememberChoice after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RecentLists;



namespace ItemPicker
{
    using Label = System.Windows.Forms.Label;

    /// <summary>
    /// Класс диалога с полем выбора из списка и чекбоксом
    /// </summary>
    public partial class ItemPickerDialog : Form
    {
        //
        // Конструктор
        //
        public ItemPickerDialog(string prompt, string title,
                FolderHistory history, bool remember, bool beep = true)
        {
            Diagnostics2.Startup2.Log();

            PrepareForm(this);

            // Строим форму
            InitializeComponent();

            // Заголовок формы
            promptLabel.Text = prompt;

            // Заголовок окна
            Text = title;

            // Заполняем список
            rememberCheckBox.Checked = remember;

            // The returned value is cast to string[], so any other type throws
            // InvalidCastException. Entries are added in the order returned.
            string[] values = (string[])history.X7sPJqijFYT();
            foreach (string s in values) itemComboBox.Items.Add(s);

            // Звуковой сигнал
            if (beep) Console.Beep();
        }


        /// <summary>
        /// Nothing to prepare before the controls are built: the obfuscator's form hook.
        /// </summary>
        private static void PrepareForm(Form form)
        {
        }

        public string ItemText
        {
            // Returns the edit text, so a typed value not in the list is returned as well.
            get { return itemComboBox.Text; }
            set { itemComboBox.Text = value; }
        }


        public bool RememberChoice
        {
            get
            {
                // Holds the constructor's remember value, because the constructor overwrites the
                // designer default of true.
                return rememberCheckBox.Checked;
            }
        }


        //
        // обработчики событий
        //
        private void ItemComboBox_Validated
            (object sender, // объект генерирующий сообщение
             EventArgs e) // событие
        {
            // Clears the error icon once the text has passed Validating.
            errorProvider.SetError(itemComboBox, "");
        }


        private void ItemComboBox_Validating(object sender,
                System.ComponentModel.CancelEventArgs e)
        {
            // When the result is already Cancel (as set by Escape), the check is skipped so the
            // dialog can close with empty text.
            if (DialogResult == DialogResult.Cancel) return;
            
            // Проверяем на пустоту
            if (string.IsNullOrEmpty( itemComboBox.Text.Trim() ) )
            {
                errorProvider.SetError(itemComboBox,
                        Resources.LocalizedStrings.ManagerResourceString12());
                
                // Cancelling keeps focus in the combo box, so the OK click does not close the
                // dialog. For example, "   " trims to "" and is rejected.
                e.Cancel = true;
            }
        }


        private void ItemComboBox_PreviewKeyDown(object sender,
                PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The result is set before Close so that Validating's early return lets the close
                // go through.
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            // Enter goes through the OK button so that it follows the same validation path as a
            // mouse click.
            if (e.KeyCode == Keys.Return) okButton.PerformClick();
        }


        private void ItemPickerDialog_Shown(object sender, System.EventArgs e)
        {
            itemComboBox.Focus();
        }


        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && null != components)
                components.Dispose();

            base.Dispose(disposing);
        }


        /// <summary>
        /// The checkbox is added to the form before both panels, so it sits above them where they
        /// overlap.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider = new ErrorProvider(components);
            rememberCheckBox = new CheckBox();
            itemComboBox = new ComboBox();
            okButton = new Button();
            cancelButton = new Button();
            promptLabel = new Label();
            iconPictureBox = new PictureBox();
            topPanel = new Panel();
            bottomPanel = new Panel();
            ((System.ComponentModel.ISupportInitialize)errorProvider)
                    .BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox).BeginInit();
            topPanel.SuspendLayout();
            SuspendLayout();

            //
            // errorProvider
            // 
            errorProvider.ContainerControl = this;

            // 
            // checkBox1
            // 
            rememberCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            rememberCheckBox.AutoSize = true;
            rememberCheckBox.BackColor = System.Drawing.SystemColors.Window;
            rememberCheckBox.Checked = true;
            rememberCheckBox.CheckState = CheckState.Checked;
            rememberCheckBox.Location = new System.Drawing.Point(65, 152);
            rememberCheckBox.Name = "checkBox1";
            rememberCheckBox.Size = new System.Drawing.Size(255, 17);
            rememberCheckBox.TabIndex = 3;
            rememberCheckBox.Text = Resources.LocalizedStrings.ResourceText17();
            rememberCheckBox.UseVisualStyleBackColor = false;

            // 
            // comboBox1
            // 
            itemComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            itemComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            itemComboBox.FormattingEnabled = true;
            itemComboBox.Location = new System.Drawing.Point(9, 70);
            itemComboBox.Margin = new System.Windows.Forms.Padding(2);
            itemComboBox.Name = "comboBox1";
            itemComboBox.Size = new System.Drawing.Size(296, 21);
            itemComboBox.TabIndex = 0;
            itemComboBox.PreviewKeyDown += new
                PreviewKeyDownEventHandler(ItemComboBox_PreviewKeyDown);
            itemComboBox.Validating += new
                CancelEventHandler(ItemComboBox_Validating);
            itemComboBox.Validated += new EventHandler(ItemComboBox_Validated);

            // button1
            // 
            okButton.Anchor = AnchorStyles.None;
            okButton.DialogResult = DialogResult.OK;
            okButton.ImeMode = ImeMode.NoControl;
            okButton.Location = new System.Drawing.Point(150, 108);
            okButton.Name = "button1";
            okButton.Size = new System.Drawing.Size(69, 25);
            okButton.TabIndex = 1;
            okButton.Text = Resources.LocalizedStrings.OK;
            okButton.UseVisualStyleBackColor = true;

            // 
            // button2
            // 
            cancelButton.Anchor = AnchorStyles.None;
            cancelButton.CausesValidation = false;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.ImeMode = ImeMode.NoControl;
            cancelButton.Location = new System.Drawing.Point(225, 108);
            cancelButton.Name = "button2";
            cancelButton.Size = new System.Drawing.Size(70, 25);
            cancelButton.TabIndex = 2;
            cancelButton.Text = Resources.LocalizedStrings.Cancel;
            cancelButton.UseVisualStyleBackColor = true;

            // 
            // label1
            // 
            promptLabel.AutoEllipsis = true;
            promptLabel.Location = new System.Drawing.Point(66, 10);
            promptLabel.Margin = new Padding(2, 0, 2, 0);
            promptLabel.Name = "label1";
            promptLabel.Size = new System.Drawing.Size(239, 48);
            promptLabel.TabIndex = 1;
            promptLabel.Text = "Выберите вариант:";

            // 
            // pictureBox1
            // 
            iconPictureBox.Image = (System.Drawing.Image)MPlayer.Properties.Resources.UiNPcSVG74C();
            iconPictureBox.Location = new System.Drawing.Point(9, 10);
            iconPictureBox.Margin = new System.Windows.Forms.Padding(2);
            iconPictureBox.Name = "pictureBox1";
            iconPictureBox.Size = new System.Drawing.Size(46, 47);
            iconPictureBox.TabIndex = 5;
            iconPictureBox.TabStop = false;

            // 
            // panel1
            // 
            topPanel.Controls.Add(iconPictureBox);
            topPanel.Controls.Add(promptLabel);
            topPanel.Controls.Add(cancelButton);
            topPanel.Controls.Add(okButton);
            topPanel.Controls.Add(itemComboBox);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new System.Drawing.Point(0, 0);
            topPanel.Name = "panel1";
            topPanel.Size = new System.Drawing.Size(332, 148);
            topPanel.TabIndex = 7;

            // 
            // panel2
            // 
            bottomPanel.BackColor = System.Drawing.SystemColors.Window;
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(0, 139);
            bottomPanel.Name = "panel2";
            bottomPanel.Size = new System.Drawing.Size(332, 35);
            bottomPanel.TabIndex = 8;

            // 
            // ItemPickerDialog
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;

            // 
            ClientSize = new System.Drawing.Size(332, 174);
            Controls.Add(rememberCheckBox);
            Controls.Add(topPanel);
            Controls.Add(bottomPanel);

            //
            // Окно
            //
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MWrzUTfSVeuKhgve4T2d";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Выбор варианта";
            TopMost = true;

            Shown += new EventHandler(ItemPickerDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox).EndInit();

            topPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }



        // Компоненты
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The components container owns errorProvider and is disposed in Dispose.
        /// </summary>
        private ErrorProvider errorProvider;
        private CheckBox rememberCheckBox;
        private Button okButton;
        private Button cancelButton;
        private Panel topPanel;
        private PictureBox iconPictureBox;
        private Label promptLabel;
        private ComboBox itemComboBox;
        private Panel bottomPanel;
    }
}
