/*
 * Edits a collection of items in the designer's collection dialog while showing a one-cell preview
 * of the selected item. EditValue hooks every existing item's Changed event so edits are forwarded
 * through the collection's notifier. It then hands off to the base dialog and lays out and
 * refreshes the owning table's view afterwards. CreateInstance and DestroyInstance add and remove
 * items in the edited collection directly and attach or detach the same handler.
 * CreateCollectionForm widens the dialog to make room for the preview, and the property grid's
 * selection event drives HandleGridSelectionChanged to rebuild it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;
using App.Grid.Controls;
using Grid.Cells;
using Grid.Columns;
using Grid.Design;
using Grid.Items;
using Grid.Models;
using Metadata.Resolution;
using Notifications2;
using Resources2;

namespace CollectionEditors2
{
  public class ItemCollectionEditor : CollectionEditorBase
  {
    /// <summary>
    /// The collection being edited, set at the start of EditValue; CreateInstance, DestroyInstance
    /// and OnItemChanged all read it, so they depend on EditValue having run first.
    /// </summary>
    private ColumnCollection items;
    /// <summary>
    /// The preview control added to the dialog; its table's columns are cleared and refilled on
    /// each selection change, and cell (0,0) of previewCells holds the sample content.
    /// </summary>
    private CellGridView previewView;
    private TableModel previewTable;
    private Grid.Layout.ColumnCollection previewCells;
    private Label previewLabel;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      this.items = (ColumnCollection) value;
      // Subscribing before base.EditValue opens the dialog means property changes made while it is
      // open reach OnItemChanged; the count is re-read on each pass.
      for (int index = 0; index < ItemCollectionEditor.GetCount((object) this.items); ++index)
        ((CollectionItem) ItemCollectionEditor.GetItemAt((object) this.items, index)).Changed += new ChangeHandler(this.OnItemChanged);
      object result = base.EditValue(context, provider, value);
      // The context's Instance must be a TableModel, or the cast throws InvalidCastException; if
      // that model has no View, the layout and refresh are skipped.
      TableModel model = (TableModel) ItemCollectionEditor.GetContextInstance((object) context);
      if (ItemCollectionEditor.GetContextValue((object) model) != null)
      {
        ((Control) ItemCollectionEditor.GetContextValue((object) model)).PerformLayout();
        ItemCollectionEditor.RefreshControl(ItemCollectionEditor.GetContextValue((object) model));
      }
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override Type[] CreateNewItemTypes()
    {
      // The dialog's add list offers these nine types in array order; each is resolved from a
      // token at run time, through either TokenResolver directly or the ResolveTypeHandle wrapper.
      Type[] typeArray = new Type[9];
      typeArray[0] = ItemCollectionEditor.ResolveType(TokenResolver.GetTypeHandle(33555792));
      typeArray[1] = ItemCollectionEditor.ResolveType(ItemCollectionEditor.ResolveTypeHandle(33555749));
      typeArray[2] = ItemCollectionEditor.ResolveType(ItemCollectionEditor.ResolveTypeHandle(33555758));
      typeArray[3] = ItemCollectionEditor.ResolveType(TokenResolver.GetTypeHandle(33555761));
      typeArray[4] = ItemCollectionEditor.ResolveType(TokenResolver.GetTypeHandle(33555766));
      typeArray[5] = ItemCollectionEditor.ResolveType(ItemCollectionEditor.ResolveTypeHandle(33555767));
      typeArray[6] = ItemCollectionEditor.ResolveType(TokenResolver.GetTypeHandle(33555779));
      typeArray[7] = ItemCollectionEditor.ResolveType(ItemCollectionEditor.ResolveTypeHandle(33555781));
      typeArray[8] = ItemCollectionEditor.ResolveType(TokenResolver.GetTypeHandle(33555782));
      return typeArray;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override object CreateInstance(Type itemType)
    {
      CollectionItem item = (CollectionItem) base.CreateInstance(itemType);
      // The new item joins the edited collection as soon as it is created and gets the change
      // handler, so its later edits are forwarded like those of existing items.
      ItemCollectionEditor.AddItem((object) this.items, (object) item);
      item.Changed += new ChangeHandler(this.OnItemChanged);
      return (object) item;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void DestroyInstance(object instance)
    {
      // Objects that are not CollectionItem skip removal and unhooking and go straight to the base
      // cleanup.
      if (instance is CollectionItem)
      {
        CollectionItem item = (CollectionItem) instance;
        ItemCollectionEditor.RemoveItem((object) this.items, (object) item);
        item.Changed -= new ChangeHandler(this.OnItemChanged);
      }
      base.DestroyInstance(instance);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override CollectionForm CreateCollectionForm()
    {
      CollectionForm collectionForm = base.CreateCollectionForm();
      // Opens a 140-pixel strip on the left for the preview; the same 140 is used below to shift
      // and shrink controls, so all uses must change together.
      collectionForm.Width += 140;
      IEnumerator enumerator = ((ArrangedElementCollection) ItemCollectionEditor.GetControls((object) collectionForm)).GetEnumerator();
      try
      {
        while (ItemCollectionEditor.AdvanceEnumerator((object) enumerator))
        {
          Control control = (Control) enumerator.Current;
          // Only the control whose Name matches this resource string is moved right; other
          // controls keep their position unless they are the property grid.
          if (ItemCollectionEditor.NameEquals((object) control.Name, (object) ResourceStrings.GetString2(226216)))
            control.Location = new Point(control.Left + 140, control.Top);
          if (control is PropertyGrid)
          {
            PropertyGrid propertyGrid = (PropertyGrid) control;
            propertyGrid.SelectedObjectsChanged += new EventHandler(this.HandleGridSelectionChanged);
            // Moving the grid right by 140 and narrowing it by 140 keeps its right edge fixed
            // while keeping its current top.
            propertyGrid.Location = new Point(propertyGrid.Left + 140, ItemCollectionEditor.GetTop((object) propertyGrid));
            propertyGrid.Width -= 140;
          }
        }
      }
      finally
      {
        // Disposes the enumerator the way a foreach loop would, even if the loop throws.
        IDisposable disposable = enumerator as IDisposable;
        if (disposable != null)
          disposable.Dispose();
      }
      // The preview label and view are added after the loop, so the loop never shifts them.
      collectionForm.Controls.Add((Control) this.previewLabel);
      ItemCollectionEditor.AddControl(ItemCollectionEditor.GetControls((object) collectionForm), (object) this.previewView);
      return collectionForm;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void HandleGridSelectionChanged(object sender, EventArgs e)
    {
      object[] selectedObjects = ((PropertyGrid) sender).SelectedObjects;
      ((ColumnCollection) ItemCollectionEditor.GetColumns((object) this.previewTable)).Reset();
      if (selectedObjects.Length == 1)
      {
        CollectionItem item = (CollectionItem) selectedObjects[0];
        // Row 0, column 0 is the single sample cell whose text and tag are set below to suit the
        // selected item's kind.
        Cells2.GridCell cell = (Cells2.GridCell) ItemCollectionEditor.GetCell((object) this.previewCells, 0, 0);
        // The first matching branch wins. For example, a ButtonCell gets null text and a tag of
        // 50, and any type not listed falls through to the final branch.
        if (item is TextCell)
        {
          ItemCollectionEditor.SetCellText((object) cell, (object) ResourceStrings.GetString2(226250));
          cell.Tag = (object) null;
        }
        else if (item is ComboCell)
        {
          ItemCollectionEditor.SetCellText((object) cell, (object) ResourceStrings.GetString2(226266));
          ItemCollectionEditor.SetCellTag((object) cell, (object) null);
          cell.Checked = true;
        }
        else if (item is LinkCell)
        {
          cell.Text = (string) null;
          cell.Tag = (object) Color.Red;
        }
        else if (item is CheckCell)
        {
          cell.Text = ResourceStrings.GetString2(226286);
          cell.Tag = (object) null;
        }
        else if (item is DateCell)
        {
          cell.Text = (string) null;
          cell.Tag = (object) ItemCollectionEditor.GetCurrentTime();
        }
        else if (item is GroupColumn)
        {
          cell.Text = ResourceStrings.GetString2(108234);
          ItemCollectionEditor.SetCellTag((object) cell, (object) null);
        }
        else if (item is ButtonCell || item is NumericCell)
        {
          ItemCollectionEditor.SetCellText((object) cell, (object) null);
          cell.Tag = (object) 50;
        }
        else
        {
          cell.Text = ResourceStrings.GetString2(68790);
          ItemCollectionEditor.SetCellTag((object) cell, (object) null);
        }
        // The selected item itself becomes the preview table's only column.
        ItemCollectionEditor.AddItem((object) this.previewTable.Columns, (object) item);
      }
      // Invalidates in every case, so a cleared preview also repaints.
      this.previewView.Invalidate();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnItemChanged(object sender, GridCell cell)
    {
      // Passes the changed cell to the edited collection's notifier; the sender is not passed on.
      this.items.GetNotifier().NotifyChanged(cell);
    }

    /// <summary>
    /// Each helper below casts its object arguments to the type it needs, and an argument of any
    /// other type throws InvalidCastException.
    /// </summary>
    internal static int AddItem(object obj, object value) => ((ColumnCollection) obj).Add((CollectionItem) value);

    internal static object GetGridValue(object obj) => ((Grid.Layout.ColumnCollection) obj).GridValue;

    internal static void SetCellFlag(object obj, bool value) => ((Cells2.GridCell) obj).Flag = value;

    internal static object GetOwner(object obj) => ((ListItem) obj).Owner;

    internal static void SetRowIndex(object obj, int value) => ((Grid.Layout.ColumnCollection) obj).RowIndex = value;

    internal static void SetLocation(object obj, Point value) => ((Control) obj).Location = value;

    internal static void SetPanelFlag(object obj, bool value) => ((CellGridView) obj).PanelFlag = value;

    internal static void SetEditorContext(object obj, object value) => ((CellGridView) obj).Table = (TableModel) value;

    internal static void SetGrid(object obj, object value) => ((CellGridView) obj).Grid = (Grid.Layout.ColumnCollection) value;

    internal static void SetText(object obj, object value) => ((Control) obj).Text = (string) value;

    internal static void SetSize(object obj, Size value) => ((Control) obj).Size = value;

    internal static object GetItemAt(object obj, int index) => ((ColumnCollection) obj).GetItem(index);

    /// <summary>
    /// The count is read through CollectionBase, so the object passed must derive from it.
    /// </summary>
    internal static int GetCount(object obj) => ((CollectionBase) obj).Count;

    internal static object GetContextInstance(object obj) => ((ITypeDescriptorContext) obj).Instance;

    internal static object GetContextValue(object obj) => ((TableModel) obj).View;

    internal static void RefreshControl(object obj) => ((Control) obj).Refresh();

    /// <summary>
    /// Combined with ResolveTypeHandle, this turns a token into a Type, as CreateNewItemTypes does.
    /// </summary>
    internal static Type ResolveType(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

    internal static RuntimeTypeHandle ResolveTypeHandle(int token) => TokenResolver.GetTypeHandle(token);

    internal static void RemoveItem(object obj, object value) => ((ColumnCollection) obj).Remove((CollectionItem) value);

    internal static object GetControls(object obj) => ((Control) obj).Controls;

    /// <summary>
    /// string.Equals compares ordinally and is case-sensitive; a null first argument throws
    /// NullReferenceException.
    /// </summary>
    internal static bool NameEquals(object obj, object value) => ((string) obj).Equals((string) value);

    internal static int GetTop(object obj) => ((Control) obj).Top;

    internal static bool AdvanceEnumerator(object obj) => ((IEnumerator) obj).MoveNext();

    internal static void AddControl(object obj, object value) => ((Control.ControlCollection) obj).Add((Control) value);

    internal static object GetColumns(object obj) => ((TableModel) obj).Columns;

    /// <summary>
    /// The first index is passed as the indexer's first argument and the second index as its
    /// second.
    /// </summary>
    internal static object GetCell(object obj, int index1, int index2) => ((Grid.Layout.ColumnCollection) obj)[index1, index2];

    internal static void SetCellText(object obj, object value) => ((Cells2.GridCell) obj).Text = (string) value;

    internal static void SetCellTag(object obj, object value) => ((Cells2.GridCell) obj).Tag = value;

    /// <summary>
    /// Local time, used as the preview tag for date cells.
    /// </summary>
    internal static DateTime GetCurrentTime() => DateTime.Now;
  }
}
