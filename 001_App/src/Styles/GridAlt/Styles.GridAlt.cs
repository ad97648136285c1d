/*
 * Holds three cell styles for a grid (data cells, the header column and the header row), binds
 * them to a GridStyles source and paints them. PaintCell paints them in a fixed order: data cell,
 * then header column, then header row. Before each Paint it sets the panel's back, border and
 * content kinds to the List or Sheet variant for that element. IsDefault combines all three styles
 * and each ShouldSerialize method checks one, so the designer writes out only styles that differ
 * from their defaults.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Events;
using Widgets2;
using PaintContexts;

namespace Styles.GridAlt
{
    public class DataCellStyleSet : AppearanceBase
    {
        /// <summary>
        /// Style for ordinary data cells, filled by ApplyStyles from styles.CellStyle; the two
        /// header fields below are filled from the column and row header sources.
        /// </summary>
        CellStyle dataCellStyle;
        CellStyle headerColumnStyle;
        CellStyle headerRowStyle;
        #region Functions
        /// <summary>
        /// Stops at the first non-default style; the set counts as default only when all three
        /// styles are.
        /// </summary>
        [Browsable(false)]
        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.DataCellStyle.IsDefault && this.HeaderColumnStyle.IsDefault && this.HeaderRowStyle.IsDefault; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void PaintCell(PaintContext paintContext, Styling4.RenderContext renderContext, GridPaintLayer layer)
        {
            // Each of the three layer checks treats only GridPaintLayer.List as List; any other
            // layer uses the Sheet kinds.
            if (layer == GridPaintLayer.List)
            {
                paintContext.Panel.SetStyles(ElementKinds.BackStyle.GridDataCellList, ControlModel.BorderPart.GridDataCellList, ContentModel2.ContentKind.GridDataCellList);
            }
            else
            {
                paintContext.Panel.SetStyles(ElementKinds.BackStyle.GridDataCellSheet, ControlModel.BorderPart.GridDataCellSheet, ContentModel2.ContentKind.GridDataCellSheet);
            }

            dataCellStyle.Paint(renderContext);
            // The kinds are set again before every Paint call, so each style is painted after the
            // kinds for its own element rather than those left over from the data cell.
            if (layer == GridPaintLayer.List)
            {
                paintContext.Panel.SetStyles(ElementKinds.BackStyle.GridHeaderColumnList, ControlModel.BorderPart.GridHeaderColumnList, ContentModel2.ContentKind.GridHeaderColumnList);
            }
            else
            {
                paintContext.Panel.SetStyles(ElementKinds.BackStyle.GridHeaderColumnSheet, ControlModel.BorderPart.GridHeaderColumnSheet, ContentModel2.ContentKind.GridHeaderColumnSheet);
            }

            headerColumnStyle.Paint(renderContext);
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
        /// Binds all three styles in one call. styles.CellStyle is read first, so a null argument
        /// throws before any style is bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ApplyStyles(GridStyles styles)
        {
            dataCellStyle.SetSource(styles.CellStyle);
            headerColumnStyle.SetSource(styles.ColumnHeaderStyle);
            headerRowStyle.SetSource(styles.RowHeaderStyle);
        }
        #endregion
        #region 属性
        [Category("Visuals")]
        [Description("Overrides for defining data cell appearance.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AppearanceAttribute]
        public virtual CellStyle DataCellStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dataCellStyle;
            }
        }
        /// <summary>
        /// Matched by name to DataCellStyle. With Content visibility, the designer writes that
        /// style's members only when it is non-default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ShouldSerializeDataCellStyle()
        {
            return !this.dataCellStyle.IsDefault;
        }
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ShouldSerializeHeaderColumnStyle()
        {
            return !this.headerColumnStyle.IsDefault;
        }
        [AppearanceAttribute]
        [Description("Overrides for defining header row cell appearance.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Visuals")]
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
        /// Asks for a repaint through OnNeedPaint, where needLayout says whether layout must run
        /// too; sender is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateVisualState(object sender, bool needLayout)
        {
            OnNeedPaint(needLayout);
        }
        #endregion
    }
}
