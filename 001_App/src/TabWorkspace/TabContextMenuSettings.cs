/*
 * Holds the captions and keyboard shortcuts for the workspace's tab context menu, plus a switch
 * for whether that menu appears, as component properties the designer can edit. Each caption and
 * shortcut has a static default, an instance field seeded from it, a property that reads and
 * writes the field, and a Reset method that writes the default back through the property. The
 * shortcut properties also have ShouldSerialize methods that compare the field with its default.
 * IsDefault combines all these comparisons, so a caller can tell whether any setting differs from
 * a freshly built instance.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace TabWorkspace
{
	/// <summary>
	/// Settings for the tab context menu of the workspace.
	/// </summary>
	public class TabContextMenuSettings : Components.ComponentBase
	{
		#region Default
		/// <summary>
		/// Each caption is fetched once through Resources2.ResourceStrings.GetString2 when the type
		/// is initialized. Every instance and every Reset method then reuses these cached values
		/// and does not call the lookup again. Restore is the only caption with no matching
		/// shortcut field below.
		/// </summary>
		private static readonly string C_CloseText = Resources2.ResourceStrings.GetString2(211464);
		private static readonly string C_CloseAllButThisText = Resources2.ResourceStrings.GetString2(279106);
		private static readonly string C_MoveNextText = Resources2.ResourceStrings.GetString2(279148);
		private static readonly string C_MovePreviousText = Resources2.ResourceStrings.GetString2(279172);
		private static readonly string C_SplitVerticalText = Resources2.ResourceStrings.GetString2(279204);
		private static readonly string C_SplitHorizontalText = Resources2.ResourceStrings.GetString2(279238);
		private static readonly string C_RebalanceText = Resources2.ResourceStrings.GetString2(279276);
		private static readonly string C_MaximizeText = Resources2.ResourceStrings.GetString2(279300);
		private static readonly string C_RestoreText = Resources2.ResourceStrings.GetString2(279322);
		/// <summary>
		/// Each default joins one letter with Control and Shift as bit flags of the Keys enum. For
		/// example, Keys.C (0x43) | Keys.Control (0x20000) | Keys.Shift (0x10000) gives 0x30043,
		/// which reads as Ctrl+Shift+C. All eight defaults use the same Ctrl+Shift modifiers, each
		/// with a different letter.
		/// </summary>
		private static readonly Keys C_CloseShortcut = Keys.C|Keys.Control|Keys.Shift;
		private static readonly Keys C_CloseOthersShortcut = Keys.A|Keys.Control|Keys.Shift;
		private static readonly Keys C_MoveNextShortcut = Keys.N|Keys.Control|Keys.Shift;
		private static readonly Keys C_MovePreviousShortcut = Keys.P|Keys.Control|Keys.Shift;
		private static readonly Keys C_SplitVerticalShortcut = Keys.V|Keys.Control|Keys.Shift;
		private static readonly Keys C_SplitHorizontalShortcut = Keys.H|Keys.Control|Keys.Shift;
		private static readonly Keys C_RebalanceShortcut = Keys.R|Keys.Control|Keys.Shift;
		private static readonly Keys C_MaximizeShortcut = Keys.M|Keys.Control|Keys.Shift;
		#endregion
		#region Values
		/// <summary>
		/// The instance fields start from the static defaults, so a new instance reports IsDefault
		/// as true until a property is set. The setters store any value as given, including null or
		/// an empty string, with no validation or change notification.
		/// </summary>
		private string s_CloseText = C_CloseText;
		private string s_CloseAllButThisText = C_CloseAllButThisText;
		private string s_MoveNextText = C_MoveNextText;
		private string s_MovePreviousText = C_MovePreviousText;
		private string s_SplitVerticalText = C_SplitVerticalText;
		private string s_SplitHorizontalText = C_SplitHorizontalText;
		private string s_RebalanceText = C_RebalanceText;
		private string s_MaximizeText = C_MaximizeText;
		private string s_RestoreText = C_RestoreText;
		/// <summary>
		/// Shortcuts are kept as Keys values, so comparing one with its default is a plain
		/// comparison of the combined flag bits.
		/// </summary>
		private Keys s_CloseShortcut = C_CloseShortcut;
		private Keys s_CloseOthersShortcut = C_CloseOthersShortcut;
		private Keys s_MoveNextShortcut = C_MoveNextShortcut;
		private Keys s_MovePreviousShortcut = C_MovePreviousShortcut;
		private Keys s_SplitVerticalShortcut = C_SplitVerticalShortcut;
		private Keys s_SplitHorizontalShortcut = C_SplitHorizontalShortcut;
		private Keys s_RebalanceShortcut = C_RebalanceShortcut;
		private Keys s_MaximizeShortcut = C_MaximizeShortcut;
		/// <summary>
		/// These methods follow the ShouldSerialize&lt;Property&gt; naming pattern that the Windows
		/// Forms component model finds by reflection. They return false while the field still
		/// equals its default, which keeps the designer from writing that shortcut into generated
		/// code and shows it as unmodified. The shortcut properties carry no DefaultValue
		/// attribute, so these methods and the matching Reset methods decide the default for them.
		/// IsDefault reuses them as well.
		/// </summary>
		protected bool	 ShouldSerializeCloseShortcut()	{ return s_CloseShortcut != C_CloseShortcut;	 }
		protected bool	 ShouldSerializeCloseOthersShortcut()	{ return s_CloseOthersShortcut != C_CloseOthersShortcut;	 }
		protected bool	 ShouldSerializeMoveNextShortcut()	{ return s_MoveNextShortcut != C_MoveNextShortcut;	 }
		protected bool	 ShouldSerializeMovePreviousShortcut()	{ return s_MovePreviousShortcut != C_MovePreviousShortcut;	 }
		protected bool	 ShouldSerializeSplitVerticalShortcut()	{ return s_SplitVerticalShortcut != C_SplitVerticalShortcut;	 }
		protected bool	 ShouldSerializeSplitHorizontalShortcut()	{ return s_SplitHorizontalShortcut != C_SplitHorizontalShortcut;	 }
		protected bool	 ShouldSerializeRebalanceShortcut()	{ return s_RebalanceShortcut != C_RebalanceShortcut;	 }
		protected bool	 ShouldSerializeMaximizeShortcut()	{ return s_MaximizeShortcut != C_MaximizeShortcut;	 }
		#endregion
		#region Properties
		/// <summary>
		/// Localizable(true) lets the designer store the caption per culture in resources.
		/// RefreshProperties.All makes a property grid re-read every property after an edit. The
		/// Reset method assigns the cached default through the property, so a reset passes through
		/// the same setter as an ordinary edit.
		/// </summary>
		[Localizable(true), DefaultValue("&Close"), RefreshProperties(RefreshProperties.All)]
		[Description("Text to use for the close context menu item."), Category("Visuals")]
		public string CloseText { get { return s_CloseText; } set{s_CloseText = value;} }
		/// <summary>
		/// Reset CloseText to the Default.
		/// </summary>
		public void ResetCloseText(){CloseText = C_CloseText;}
		/// <summary>
		/// Same pattern as CloseText. In Windows Forms menu text, the ampersand in the attribute's
		/// default marks the following letter as the item's mnemonic.
		/// </summary>
		[Localizable(true), DefaultValue("Close &All But This"), RefreshProperties(RefreshProperties.All)]
		[Description("Text to use for the 'close all but this' context menu item."), Category("Visuals")]
		public string CloseAllButThisText { get { return s_CloseAllButThisText; } set{s_CloseAllButThisText = value;} }
		/// <summary>
		/// Reset CloseAllButThisText to the Default.
		/// </summary>
		public void ResetCloseAllButThisText(){CloseAllButThisText = C_CloseAllButThisText;}
		[Localizable(true), DefaultValue("Move &Next"), RefreshProperties(RefreshProperties.All)]
		[Description("Text to use for the move next context menu item."), Category("Visuals")]
		public string MoveNextText { get { return s_MoveNextText; } set{s_MoveNextText = value;} }
		/// <summary>
		/// Reset MoveNextText to the Default.
		/// </summary>
		public void ResetMoveNextText(){MoveNextText = C_MoveNextText;}
		[Localizable(true), DefaultValue("Move &Previous"), RefreshProperties(RefreshProperties.All)]
		[Description("Text to use for the move previous context menu item."), Category("Visuals")]
		public string MovePreviousText { get { return s_MovePreviousText; } set{s_MovePreviousText = value;} }
		/// <summary>
		/// Reset MovePreviousText to the Default.
		/// </summary>
		public void ResetMovePreviousText(){MovePreviousText = C_MovePreviousText;}
		[Localizable(true), DefaultValue("Split &Vertical"), RefreshProperties(RefreshProperties.All)]
		[Description("Text to use for the split vertical context menu item."), Category("Visuals")]
		public string SplitVerticalText { get { return s_SplitVerticalText; } set{s_SplitVerticalText = value;} }
		/// <summary>
		/// Reset SplitVerticalText to the Default.
		/// </summary>
		public void ResetSplitVerticalText(){SplitVerticalText = C_SplitVerticalText;}
		[Localizable(true), DefaultValue("Split &Horizontal"), RefreshProperties(RefreshProperties.All)]
		[Description("Text to use for the split horizontal context menu item."), Category("Visuals")]
		public string SplitHorizontalText { get { return s_SplitHorizontalText; } set{s_SplitHorizontalText = value;} }
		/// <summary>
		/// Reset SplitHorizontalText to the Default.
		/// </summary>
		public void ResetSplitHorizontalText(){SplitHorizontalText = C_SplitHorizontalText;}
		[Localizable(true), DefaultValue("&Rebalance"), RefreshProperties(RefreshProperties.All)]
		[Description("Text to use for the rebalance context menu item."), Category("Visuals")]
		public string RebalanceText { get { return s_RebalanceText; } set{s_RebalanceText = value;} }
		/// <summary>
		/// Reset RebalanceText to the Default.
		/// </summary>
		public void ResetRebalanceText(){RebalanceText = C_RebalanceText;}
		[Localizable(true), DefaultValue("&Maximize"), RefreshProperties(RefreshProperties.All)]
		[Description("Text to use for the maximize context menu item."), Category("Visuals")]
		public string MaximizeText { get { return s_MaximizeText; } set{s_MaximizeText = value;} }
		/// <summary>
		/// Reset MaximizeText to the Default.
		/// </summary>
		public void ResetMaximizeText(){MaximizeText = C_MaximizeText;}
		[Localizable(true), DefaultValue("Res&tore"), RefreshProperties(RefreshProperties.All)]
		[Description("Text to use for the restore context menu item."), Category("Visuals")]
		public string RestoreText { get { return s_RestoreText; } set{s_RestoreText = value;} }
		/// <summary>
		/// Reset RestoreText to the Default.
		/// </summary>
		public void ResetRestoreText(){RestoreText = C_RestoreText;}
		/// <summary>
		/// This property and the shortcut properties after it take their serialize and reset
		/// behaviour from the ShouldSerialize and Reset methods matched by name, not from an
		/// attribute. A value with no modifiers, or Keys.None, is stored unchanged.
		/// </summary>
		[Description("Shortcut for closing the current page."), Category("Visuals"), RefreshProperties(RefreshProperties.All)]
		public Keys CloseShortcut { get { return s_CloseShortcut; } set{s_CloseShortcut = value;} }
		/// <summary>
		/// Reset CloseShortcut to the Default.
		/// </summary>
		public void ResetCloseShortcut(){CloseShortcut = C_CloseShortcut;}
		[Description("Shortcut for 'close all but this' page."), Category("Visuals"), RefreshProperties(RefreshProperties.All)]
		public Keys CloseOthersShortcut { get { return s_CloseOthersShortcut; } set{s_CloseOthersShortcut = value;} }
		/// <summary>
		/// Reset CloseOthersShortcut to the Default.
		/// </summary>
		public void ResetCloseOthersShortcut(){CloseOthersShortcut = C_CloseOthersShortcut;}
		[Description("Shortcut for moving the current page to the next cell."), Category("Visuals"), RefreshProperties(RefreshProperties.All)]
		public Keys MoveNextShortcut { get { return s_MoveNextShortcut; } set{s_MoveNextShortcut = value;} }
		/// <summary>
		/// Reset MoveNextShortcut to the Default.
		/// </summary>
		public void ResetMoveNextShortcut(){MoveNextShortcut = C_MoveNextShortcut;}
		[Description("Shortcut for moving the current page to the previous cell."), Category("Visuals"), RefreshProperties(RefreshProperties.All)]
		public Keys MovePreviousShortcut { get { return s_MovePreviousShortcut; } set{s_MovePreviousShortcut = value;} }
		/// <summary>
		/// Reset MovePreviousShortcut to the Default.
		/// </summary>
		public void ResetMovePreviousShortcut(){MovePreviousShortcut = C_MovePreviousShortcut;}
		[Description("Shortcut for splitting the current page into a vertical aligned page."), Category("Visuals"), RefreshProperties(RefreshProperties.All)]
		public Keys SplitVerticalShortcut { get { return s_SplitVerticalShortcut; } set{s_SplitVerticalShortcut = value;} }
		/// <summary>
		/// Reset SplitVerticalShortcut to the Default.
		/// </summary>
		public void ResetSplitVerticalShortcut(){SplitVerticalShortcut = C_SplitVerticalShortcut;}
		[Description("Shortcut for splitting the current page into a horizontal aligned page."), Category("Visuals"), RefreshProperties(RefreshProperties.All)]
		public Keys SplitHorizontalShortcut { get { return s_SplitHorizontalShortcut; } set{s_SplitHorizontalShortcut = value;} }
		/// <summary>
		/// Reset SplitHorizontalShortcut to the Default.
		/// </summary>
		public void ResetSplitHorizontalShortcut(){SplitHorizontalShortcut = C_SplitHorizontalShortcut;}
		[Description("Shortcut for rebalancing the layout."), Category("Visuals"), RefreshProperties(RefreshProperties.All)]
		public Keys RebalanceShortcut { get { return s_RebalanceShortcut; } set{s_RebalanceShortcut = value;} }
		/// <summary>
		/// Reset RebalanceShortcut to the Default.
		/// </summary>
		public void ResetRebalanceShortcut(){RebalanceShortcut = C_RebalanceShortcut;}
		/// <summary>
		/// The description covers both maximizing and restoring, and this class has no separate
		/// restore shortcut, so one key combination is kept for both states.
		/// </summary>
		[Description("Shortcut for maximizing/restoring the layout."), Category("Visuals"), RefreshProperties(RefreshProperties.All)]
		public Keys MaximizeShortcut { get { return s_MaximizeShortcut; } set{s_MaximizeShortcut = value;} }
		/// <summary>
		/// Reset MaximizeShortcut to the Default.
		/// </summary>
		public void ResetMaximizeShortcut(){MaximizeShortcut = C_MaximizeShortcut;}
		/// <summary>
		/// Unlike the other settings, this flag has no static default constant. The literal true
		/// here, DefaultValue(true) on the property and the final check in IsDefault all encode the
		/// same default, so they must be changed together.
		/// </summary>
		private bool s_ShowTabContextMenu = true;
		[DefaultValue(true), Description("Determines if a workspace context menu is added on tab right clicking."), Category("Visuals"), RefreshProperties(RefreshProperties.All)]
		public bool ShowTabContextMenu { get { return s_ShowTabContextMenu; } set{s_ShowTabContextMenu = value;} }
		/// <summary>
		/// Browsable(false) hides this property from the property grid. The result is true only
		/// when all nine captions equal their cached defaults by string value, all eight shortcuts
		/// pass their ShouldSerialize check as unchanged, and ShowTabContextMenu is true. Changing
		/// any one of them, for example setting MoveNextShortcut to Ctrl+Shift+X, makes it false,
		/// and the &amp;&amp; chain stops at the first difference. A setting added to this class
		/// has to be added here as well, or IsDefault will ignore it.
		/// </summary>
		[Browsable(false)]
		public override bool IsDefault {get{ return 	CloseText == C_CloseText
		 && CloseAllButThisText == C_CloseAllButThisText
		 &&		 MoveNextText == C_MoveNextText
		 && MovePreviousText == C_MovePreviousText
		 &&		 SplitVerticalText == C_SplitVerticalText
		 && SplitHorizontalText == C_SplitHorizontalText
		 &&		 RebalanceText == C_RebalanceText
		 && MaximizeText == C_MaximizeText
		 &&		 RestoreText == C_RestoreText
		 && !ShouldSerializeCloseShortcut()
		 && !ShouldSerializeCloseOthersShortcut()
		 && !ShouldSerializeMoveNextShortcut()
		 && !ShouldSerializeMovePreviousShortcut()
		 && !ShouldSerializeSplitVerticalShortcut()
		 && !ShouldSerializeSplitHorizontalShortcut()
		 && !ShouldSerializeRebalanceShortcut()
		 && !ShouldSerializeMaximizeShortcut()
		 && ShowTabContextMenu == true	;
		}}
		#endregion
	}
}
