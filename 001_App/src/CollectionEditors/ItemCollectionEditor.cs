/*
 * Edits an item collection at design time: each ListItem the editor creates is added to the
 * collection being edited, and each one it destroys is removed. When editing ends, the owning
 * column collection's control is laid out and redrawn. EditValue must store the collection before
 * calling the base editor, because the create and destroy overrides work on that stored field.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace CollectionEditors
{
#region CollectionEditors

    public class ItemCollectionEditor : CollectionEditorBase
    {
        private IItemCollection psItemCollection;

        public override object EditValue(
            System.ComponentModel.ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {
            object instance = null;

            // Stored before the base call so the create and destroy overrides reach the collection
            // being edited.
            psItemCollection = (IItemCollection)value;
            instance = base.EditValue(context, provider, value);

            ColumnCollection objColumnCollection =
                (ColumnCollection)context.Instance;

            // Assumes context.Instance is a ColumnCollection; the layout and redraw are skipped
            // when it has no control attached.
            if (objColumnCollection.ItemsControl != null)
            {
                objColumnCollection.ItemsControl.PerformLayout();
                objColumnCollection.ItemsControl.Refresh();
            }

            return instance;
        }

        protected override object CreateInstance(Type Type)
        {
            ListItem objListItem =
                (ListItem)base.CreateInstance(Type);

            psItemCollection.Add(objListItem);

            return objListItem;
        }

        protected override void DestroyInstance(object item)
        {
            if (item is ListItem)
            {
                psItemCollection.Remove((ListItem)item);
            }

            base.DestroyInstance(item);
        }
    }

#endregion CollectionEditors




}
