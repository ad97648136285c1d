/*
 * Builds context menus through the ProviderMenu creation hook, returning a MouseDownRegionFilter
 * made from the caller's arguments plus this control's stored rectangle; three static members give
 * startup logging and fixed support and host answers.
 */
#pragma warning disable
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using ContextMenuModel;
using F7cwgeOENUemQYgWFXk;
using PaletteInterfaces;
using mpdU8s5RiMPTOkpR9Mo;
using Eventing;
using lxvEL0A9NiuU8rbBr3i;
using IqqMm5bFqiXRuhLRrcG;
using Desktop.MouseFilters;
using Diagnostics2;

namespace UI.ContextMenus {
	[ComVisible(true)]
	[ToolboxItem(false)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[DesignerCategory("code")]
	public class ContextMenuControl : ProviderMenu 
	{
		/// <summary>
		/// Passed into each menu that CreateContextMenu builds, so all of them receive the same
		/// rectangle.
		/// </summary>
		private Rectangle filterRegion;
		
		#region Methods
		
		[MethodImpl(MethodImplOptions.NoInlining)] 
		protected override ContextMenu2 CreateContextMenu(ProviderMenu owner, BaseRenderer renderer, MenuPoint point, RenderArgs args, FontInfo font, MenuOptions options, bool firstFlag, bool secondFlag)
		{
			// Arguments keep the order they arrive in, with filterRegion added last.
			return new MouseDownRegionFilter(owner, renderer, point, args, font, options, firstFlag, secondFlag, filterRegion);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartup()
		{
			Startup2.Log();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSupported()
		{
			// Fixed answer: true on every call, with no checks.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLegacyHost()
		{
			return false;
		}

		#endregion Methods
	}


}
