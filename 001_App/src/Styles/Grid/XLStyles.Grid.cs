/*
 * Holds the cell styles for a grid's header column and header row, binds them to a GridStyles
 * source and paints them. PaintCell sets List or Sheet element kinds on the paint panel before
 * each of its two Paint calls: first for the header column, then for the header row. IsDefault and
 * the ShouldSerialize methods read the same per-style IsDefault flags, so the designer writes out
 * only the styles that differ from their defaults.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Events;
using Widgets2;
using PaintContexts;

namespace Styles.Grid
{
    public class HeaderCellStyleSet : AppearanceBase
    {
        CellStyle headerColumnStyle;
        CellStyle headerRowStyle;
        #region Functions
        /// <summary>
        /// True only when both header styles are at their defaults, so a change to either one makes
        /// the whole set non-default.
        /// </summary>
        [Browsable(false)]
        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.HeaderColumnStyle.IsDefault && this.HeaderRowStyle.IsDefault; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void PaintCell(PaintContext paintContext, Styling4.RenderContext renderContext, GridPaintLayer layer)
        {
            // Only GridPaintLayer.List selects the List kinds; every other layer value falls
            // through to the Sheet kinds.
            if (layer == GridPaintLayer.List)
            {
                paintContext.Panel.SetStyles(ElementKinds.BackStyle.GridHeaderColumnList, ControlModel.BorderPart.GridHeaderColumnList, ContentModel2.ContentKind.GridHeaderColumnList);
            }
            else
            {
                paintContext.Panel.SetStyles(ElementKinds.BackStyle.GridHeaderColumnSheet, ControlModel.BorderPart.GridHeaderColumnSheet, ContentModel2.ContentKind.GridHeaderColumnSheet);
            }

            headerColumnStyle.Paint(renderContext);
            // The panel kinds are switched again before the row header is painted, so the column
            // header kinds set above cover only the first Paint call.
            if (layer == GridPaintLayer.List)
            {
                paintContext.Panel.SetStyles(ElementKinds.BackStyle.GridHeaderRowList, ControlModel.BorderPart.GridHeaderRowList, ContentModel2.ContentKind.GridHeaderRowList);
            }
            else
            {
                paintContext.Panel.SetStyles(ElementKinds.BackStyle.GridHeaderRowSheet, ControlModel.BorderPart.GridHeaderRowSheet, ContentModel2.ContentKind.GridHeaderRowSheet);
            }
            headerRowStyle.Paint(renderContext);
        }

        /// <summary>
        /// Points each header style at its matching GridStyles entry: column header to header
        /// column, and row header to header row. A null styles argument throws on the first member
        /// access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ApplyStyles(GridStyles styles)
        {
            headerColumnStyle.SetSource(styles.ColumnHeaderStyle);
            headerRowStyle.SetSource(styles.RowHeaderStyle);
        }
        #endregion
        #region 属性
        [Description("Overrides for defining header column cell appearance.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AppearanceAttribute]
        [Category("Visuals")]
        public virtual CellStyle HeaderColumnStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.headerColumnStyle;
            }
        }
        /// <summary>
        /// Named to match HeaderColumnStyle under the designer's ShouldSerialize pattern, so that
        /// property is written only when it is not default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ShouldSerializeHeaderColumnStyle()
        {
            return !this.headerColumnStyle.IsDefault;
        }
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AppearanceAttribute]
        [Description("Overrides for defining header row cell appearance.")]
        public virtual CellStyle HeaderRowStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.headerRowStyle;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ShouldSerializeHeaderRowStyle()
        {
            return !this.headerRowStyle.IsDefault;
        }
        #endregion
        #region 处理函数
        /// <summary>
        /// Forwards a change to OnNeedPaint and passes on whether layout is needed as well as a
        /// repaint; sender is not used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateVisualState(object sender, bool needLayout)
        {
            OnNeedPaint(needLayout);
        }
        #endregion
    }
}
