/*
 * Holds two designer-visible layout settings for button specs on a page header: an inset and a
 * padding. Each setter stores a value only when it differs from the current one, then notifies the
 * host, if one was given, with a property name read from resources. IsDefault, both Reset methods
 * and ShouldSerializePageButtonSpecPadding compare against the same defaults: -1 for the inset and
 * ContextChecks.GetDefaultPadding() for the padding. These defaults must stay in step.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Resources2;
using Navigator;
using Widgets2;
using Utilities;
using Site;

namespace PageHeaderDesign
{
	public partial class PageButtonSpecSettings : AppearanceBase
	{
		/// <summary>
		/// May be null; each setter checks for null before notifying it.
		/// </summary>
		private HostControl host;

		private int buttonSpecInset;

		private Padding buttonSpecPadding;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageButtonSpecSettings(HostControl host, StyleOwner owner)
		{
			InitializeInstance(this);
			this.host = host;
			Owner = owner;
			// Matches DefaultValue(-1) and ResetPageButtonSpecInset, so a new instance starts with
			// its inset at the default.
			buttonSpecInset = -1;
			buttonSpecPadding = ContextChecks.GetDefaultPadding();
		}

		[Browsable(false)]
		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True only when both settings equal their defaults; for example, inset 3 with
				// default padding gives false.
				if (PageButtonSpecInset == -1)
				{
					return PageButtonSpecPadding.Equals(ContextChecks.GetDefaultPadding());
				}
				return false;
			}
		}

		[Description("Pixel inset of button specs from the edge of the page header.")]
		[DefaultValue(-1)]
		[Category("Visuals")]
		[RefreshProperties(RefreshProperties.All)]
		public int PageButtonSpecInset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return buttonSpecInset;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Assigning the current value returns early, so the host is not notified.
				if (buttonSpecInset == value)
				{
					return;
				}
				buttonSpecInset = value;
				if (host != null)
				{
					host.NotifyPropertyChanged(ResourceStrings.GetString2(233566));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetPageButtonSpecInset()
		{
			PageButtonSpecInset = -1;
		}

		[Category("Visuals")]
		[Description("Pixel padding around the button specs on a page header.")]
		[RefreshProperties(RefreshProperties.All)]
		public Padding PageButtonSpecPadding
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return buttonSpecPadding;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Padding is compared by value, so assigning an equal Padding raises no
				// notification.
				if (!IsPaddingDifferent(buttonSpecPadding, value))
				{
					return;
				}
				buttonSpecPadding = value;
				if (host != null)
				{
					SetOwnerText(host, ResourceStrings.GetString2(233608));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetPageButtonSpecPadding()
		{
			// The padding has no DefaultValue attribute, so the designer uses this method and
			// ShouldSerializePageButtonSpecPadding instead; WinForms finds both by their names.
			PageButtonSpecPadding = GetDefaultPadding();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializePageButtonSpecPadding()
		{
			// The designer persists the padding only when this returns true, that is, when it
			// differs from the default.
			return !PageButtonSpecPadding.Equals(ContextChecks.GetDefaultPadding());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsPaddingDifferent(Padding a, Padding b)
		{
			return a != b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOwnerText(object a, object b)
		{
			((HostControl)a).NotifyPropertyChanged((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Padding GetDefaultPadding()
		{
			return ContextChecks.GetDefaultPadding();
		}
	}
}
