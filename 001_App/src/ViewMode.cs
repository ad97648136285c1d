/// <summary>
/// Lists twenty layout modes numbered 0 through 19; explicit numbers mean each name keeps its value
/// even if entries are reordered.
/// </summary>
public enum ViewMode
{
	BarTabGroup = 0,
	BarTabOnly = 1,
	BarRibbonTabGroup = 2,
	BarRibbonTabOnly = 3,
	BarCheckButtonGroupOutside = 4,
	BarCheckButtonGroupInside = 5,
	BarCheckButtonGroupOnly = 6,
	BarCheckButtonOnly = 7,
	HeaderBarCheckButtonGroup = 8,
	HeaderBarCheckButtonHeaderGroup = 9,
	HeaderBarCheckButtonOnly = 10,
	StackCheckButtonGroup = 11,
	StackCheckButtonHeaderGroup = 12,
	OutlookFull = 13,
	OutlookMini = 14,
	HeaderGroup = 15,
	HeaderGroupTab = 16,
	Group = 17,
	Panel = 18,
	Compact = 19
}
