/*
 * Hosts a TextBox as the cell editor. It copies the cell's text into the box when preparing, sizes
 * the box to the cell's rectangle, and writes the text back to the cell when detaching. BeginEdit
 * hooks KeyPress and LostFocus before running the base routine, and both EndDraw and Invalidate
 * unhook them, so the handlers stay attached only from BeginEdit until one of those calls. Tab and
 * loss of focus end the cell edit, and Enter closes the editor.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Grid.Controls;
using CellEditing;
using KeyInput;

#nullable disable
namespace TextBoxAdapters;

/// <summary>
/// Edits a cell with a text box in a <see cref="T:App.Grid.Controls.CellGridView" />.
/// </summary>
public class TextBoxAdapter : CellEditorHost
{
  /// <summary>
  /// Shrinks width and height by one: a 100×20 rectangle gives a 99×19 box placed at the
  /// rectangle's location.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void LayoutEditor(Rectangle rectangle)
  {
    this.GetTextBox().Location = rectangle.Location;
    this.GetTextBox().Size = new Size(rectangle.Width - 1, rectangle.Height - 1);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void PrepareEditor()
  {
    this.GetTextBox().Text = this.GetOwnerCell().Text;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void DetachEditor() => this.GetOwnerCell().Text = this.GetTextBox().Text;

  /// <summary>
  /// Subscribing before base.BeginEdit and focusing after it means any keystroke or focus loss that
  /// reaches the box is handled. The handlers are later removed with fresh delegates, which works
  /// because delegates for the same method and target compare equal.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override void BeginEdit()
  {
    this.GetTextBox().KeyPress += new KeyPressEventHandler(this.OnKeyPress);
    this.GetTextBox().LostFocus += new EventHandler(this.OnLostFocus);
    base.BeginEdit();
    this.GetTextBox().Focus();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override void EndDraw()
  {
    this.GetTextBox().KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
    this.GetTextBox().LostFocus -= new EventHandler(this.OnLostFocus);
    base.EndDraw();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override void Invalidate()
  {
    this.GetTextBox().KeyPress -= new KeyPressEventHandler(this.OnKeyPress);
    this.GetTextBox().LostFocus -= new EventHandler(this.OnLostFocus);
    base.Invalidate();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public TextBox GetTextBox() => this.GetHostedControl() as TextBox;

  /// <summary>
  /// Tab ends the cell edit and Enter closes the editor. Any other key, or a missing editing site,
  /// does nothing, and the key press itself is left unhandled.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
  {
    if (e.KeyChar == KeyCharConstants.Tab)
    {
      if (this.GetEditingSite() != null)
        this.GetEditingSite().EndCellEdit();
    }
    else
    {
      if (e.KeyChar != KeyCharConstants.Enter || this.GetEditingSite() == null)
        return;
      this.GetEditingSite().CloseEditor();
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected virtual void OnLostFocus(object sender, EventArgs e)
  {
    if (this.GetEditingSite() == null)
      return;
    this.GetEditingSite().EndCellEdit();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void SetAutoSize(object obj, bool flag) => ((Control)obj).AutoSize = flag;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void SetBorderStyle(object obj, BorderStyle flag) => ((TextBoxBase)obj).BorderStyle = flag;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void SetControlLocation(object obj, Point flag) => ((Control)obj).Location = flag;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void SetControlText(object obj, object flag) => ((Control)obj).Text = (string)flag;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static object GetControlText(object obj) => (object)((Control)obj).Text;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static char GetKeyChar(object obj) => ((KeyPressEventArgs)obj).KeyChar;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void StartEditing(object obj) => ((CellGridView)obj).CloseEditor();

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void CommitEditing(object obj) => ((CellGridView)obj).EndCellEdit();
}
