/*
 * Shows a fixed-size Windows Forms dialog that asks for a user name and password, with a
 * remember-me check box, and returns the entered values through getters. InitializeComponent
 * builds every control with layout suspended, then makes OK and Cancel the form's accept and
 * cancel buttons with matching DialogResult values, so Enter and Escape also close the dialog. A
 * caller can disable the user name box before showing the dialog and read UserName, Password and
 * RememberMe after it closes. The static helpers each set or read one property, casting their
 * object arguments to Control, Form or Button.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Resources2;

namespace PasswordPrompt;

using IButtonControl = System.Windows.Forms.IButtonControl;
using Label = System.Windows.Forms.Label;

internal class PasswordPromptForm : Form
{
	private IContainer components;

	private Label messageLabel;

	private Label userNameLabel;

	private Label passwordLabel;

	private TextBox userNameTextBox;

	private TextBox passwordTextBox;

	private Button okButton;

	private Button cancelButton;

	private CheckBox rememberMeCheckBox;

	/// <summary>
	/// A disabled text box can't be edited or reached with Tab, but get_UserName still returns
	/// whatever text it holds.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DisableUserName()
	{
		SetEnabled(userNameTextBox, false);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public string get_UserName()
	{
		return userNameTextBox.Text;
	}

	/// <summary>
	/// The password box only masks what is shown, so this returns the typed text unmasked.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public string get_Password()
	{
		return (string)GetText(passwordTextBox);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public bool get_RememberMe()
	{
		return rememberMeCheckBox.Checked;
	}

	/// <summary>
	/// The container is disposed only when Dispose is called explicitly; base.Dispose then releases
	/// the form and its child controls.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Tab order runs message 0, user name label 1, user name box 2, password label 3, password box
	/// 4, Cancel 5, OK 6, check box 7, and labels take no focus, so Tab moves from the password box
	/// to Cancel before OK. The buttons sit at y 140 and are 23 high, so they end at 163 inside the
	/// 172-pixel client height.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		messageLabel = new Label();
		userNameLabel = new Label();
		passwordLabel = new Label();
		userNameTextBox = new TextBox();
		passwordTextBox = new TextBox();
		okButton = new Button();
		cancelButton = new Button();
		rememberMeCheckBox = new CheckBox();
		SuspendControlLayout(this);
		messageLabel.Location = new Point(8, 12);
		SetName(messageLabel, ResourceStrings.GetString2(65366));
		SetSize(messageLabel, new Size(383, 36));
		SetTabIndex(messageLabel, 0);
		messageLabel.Text = ResourceStrings.GetString2(62834);
		SetAutoSize(userNameLabel, true);
		userNameLabel.Location = new Point(8, 64);
		SetName(userNameLabel, ResourceStrings.GetString2(62818));
		SetSize(userNameLabel, new Size(63, 13));
		userNameLabel.TabIndex = 1;
		SetText(userNameLabel, ResourceStrings.GetString2(65384));
		passwordLabel.AutoSize = true;
		passwordLabel.Location = new Point(8, 92);
		passwordLabel.Name = ResourceStrings.GetString2(65408);
		passwordLabel.Size = new Size(57, 13);
		SetTabIndex(passwordLabel, 3);
		passwordLabel.Text = ResourceStrings.GetString2(65424);
		SetLocation(userNameTextBox, new Point(76, 60));
		userNameTextBox.Name = ResourceStrings.GetString2(65446);
		userNameTextBox.Size = new Size(315, 21);
		userNameTextBox.TabIndex = 2;
		passwordTextBox.Location = new Point(76, 88);
		SetName(passwordTextBox, ResourceStrings.GetString2(65472));
		passwordTextBox.Size = new Size(315, 21);
		passwordTextBox.TabIndex = 4;
		passwordTextBox.UseSystemPasswordChar = true;
		okButton.DialogResult = DialogResult.OK;
		SetLocation(okButton, new Point(235, 140));
		okButton.Name = ResourceStrings.GetString2(65498);
		okButton.Size = new Size(75, 23);
		okButton.TabIndex = 6;
		okButton.Text = ResourceStrings.GetString2(65512);
		SetUseVisualStyleBackColor(okButton, true);
		SetDialogResult(cancelButton, DialogResult.Cancel);
		cancelButton.Location = new Point(315, 140);
		cancelButton.Name = ResourceStrings.GetString2(65520);
		cancelButton.Size = new Size(75, 23);
		SetTabIndex(cancelButton, 5);
		SetText(cancelButton, ResourceStrings.GetString2(65542));
		cancelButton.UseVisualStyleBackColor = true;
		SetAutoSize(rememberMeCheckBox, true);
		SetLocation(rememberMeCheckBox, new Point(76, 116));
		rememberMeCheckBox.Name = ResourceStrings.GetString2(62744);
		SetSize(rememberMeCheckBox, new Size(77, 17));
		SetTabIndex(rememberMeCheckBox, 7);
		rememberMeCheckBox.Text = ResourceStrings.GetString2(65558);
		rememberMeCheckBox.UseVisualStyleBackColor = true;
		SetAcceptButton(this, okButton);
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		SetCancelButton(this, cancelButton);
		ClientSize = new Size(403, 172);
		AddControl(GetControls(this), rememberMeCheckBox);
		AddControl(GetControls(this), cancelButton);
		AddControl(GetControls(this), okButton);
		AddControl(Controls, passwordTextBox);
		Controls.Add(userNameTextBox);
		Controls.Add(passwordLabel);
		Controls.Add(userNameLabel);
		AddControl(GetControls(this), messageLabel);
		Font = new Font(ResourceStrings.GetString2(65580), 8.25f);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = ResourceStrings.GetString2(65596);
		ShowIcon = false;
		SetShowInTaskbar(this, false);
		SetStartPosition(this, FormStartPosition.CenterParent);
		Text = ResourceStrings.GetString2(65628);
		ResumeControlLayout(this, false);
		PerformControlLayout(this);
	}

	/// <summary>
	/// Returns true for null or "", but false for text made only of spaces.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsTextEmpty(object text)
	{
		return string.IsNullOrEmpty((string)text);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetText(object control, object value)
	{
		((Control)control).Text = (string)value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetVisible(object control, bool value)
	{
		((Control)control).Visible = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetTop(object control)
	{
		return ((Control)control).Top;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTop(object control, int value)
	{
		((Control)control).Top = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetEnabled(object control, bool value)
	{
		((Control)control).Enabled = value;
	}

	/// <summary>
	/// Returns object, so callers must cast the result, as get_Password does.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetText(object control)
	{
		return ((Control)control).Text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SuspendControlLayout(object control)
	{
		((Control)control).SuspendLayout();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetName(object control, object value)
	{
		((Control)control).Name = (string)value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetSize(object control, Size value)
	{
		((Control)control).Size = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTabIndex(object control, int value)
	{
		((Control)control).TabIndex = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetAutoSize(object control, bool value)
	{
		((Control)control).AutoSize = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetLocation(object control, Point value)
	{
		((Control)control).Location = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetUseVisualStyleBackColor(object button, bool value)
	{
		((ButtonBase)button).UseVisualStyleBackColor = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDialogResult(object button, DialogResult value)
	{
		((Button)button).DialogResult = value;
	}

	/// <summary>
	/// The cast throws InvalidCastException unless the button implements IButtonControl.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetAcceptButton(object form, object button)
	{
		((Form)form).AcceptButton = (IButtonControl)button;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetCancelButton(object form, object button)
	{
		((Form)form).CancelButton = (IButtonControl)button;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetControls(object control)
	{
		return ((Control)control).Controls;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddControl(object controls, object control)
	{
		((Control.ControlCollection)controls).Add((Control)control);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetShowInTaskbar(object form, bool value)
	{
		((Form)form).ShowInTaskbar = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetStartPosition(object form, FormStartPosition value)
	{
		((Form)form).StartPosition = value;
	}

	/// <summary>
	/// Passing false leaves pending layout unapplied, which is why InitializeComponent calls
	/// PerformControlLayout right after this.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ResumeControlLayout(object control, bool performLayout)
	{
		((Control)control).ResumeLayout(performLayout);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void PerformControlLayout(object control)
	{
		((Control)control).PerformLayout();
	}
}
