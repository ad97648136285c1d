/*
 * Wraps an element tree's root control list in a back/border ElementView whose styling follows the
 * owner's enabled state and its active element. RenderElement saves the existing root in _root,
 * nests it in _view, styles the view, installs _view as the tree root and subscribes to
 * EnabledChanged. DisposeElements undoes these steps and restores the saved root. UpdateLayout is
 * the single styling routine, called on render, on PrepareLayout, on enabled changes and on state
 * changes of the active element.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace App.Ribbon.Tree
{
	internal class ElementTreeHost : ElementHostBase
	{
		#region Instance Fields

		private ControlList _root;
		private ElementView _view;

		#endregion

		#region Constructor

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ElementTreeHost() 
		{
		}

		#endregion

		#region Public properties

		public override bool IsCollapsible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return false; }
		}

		#endregion

		#region Public Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RenderElement(IRibbonElement element, ElementTree tree, LayoutContext context)
		{
			base.RenderElement(element, tree, context);
			_root = GetTree().Root;
			_view = new ElementView((BackStyleProvider)GetOwnerElement().ItemContent.HeaderGroup.Back, (BorderElement)GetOwnerElement().ItemContent.HeaderGroup.Border, BorderSide.Top);
			_view.Add(_root);
			// _view must already exist because UpdateLayout writes to it, and styling happens
			// before _view replaces the tree root.
			UpdateLayout();
			GetTree().Root = _view;
			GetOwnerElement().EnabledChanged += new EventHandler(OnEnabledChanged);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ElementStateSet FindStateSet(ControlList element)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ElementHitInfo FindHitInfo(ControlList element)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void PrepareLayout()
		{
			UpdateLayout();
			base.PrepareLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyStateChange(ElementStateSet stateSet)
		{
			// Reference equality means only the exact object held as ActiveElement triggers a
			// restyle and repaint; other state sets go straight to the base.
			if (object.ReferenceEquals(stateSet, GetOwnerElement().ActiveElement))
			{
				UpdateLayout();
				GetOwnerElement().RequestRepaint(true);
			}
			base.ApplyStateChange(stateSet);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateLayout()
		{
			BackStyleProvider back;
			BorderElement border;
			var owner = GetOwnerElement();
			bool enabled = owner.Enabled;

			// With no active element, back and border come from the owner's item or disabled
			// content, and _view.Enabled follows owner.Enabled.
			if (owner.ActiveElement == null)
			{
				if (owner.Enabled)
				{
					back = (BackStyleProvider)owner.ItemContent.HeaderGroup.Back;
					border = owner.ItemContent.HeaderGroup.Border;
				}
				else
				{
					back = (BackStyleProvider)owner.DisabledContent.HeaderGroup.Back;
					border = owner.DisabledContent.HeaderGroup.Border;
				}
			}
			else if (((Control)owner.ActiveElement).Enabled)
			{
				back = (BackStyleProvider)owner.ActiveElement.StateNormal.HeaderGroup.Back;
				border = owner.ActiveElement.StateNormal.HeaderGroup.Border;
			}
			else
			{
				back = owner.ActiveElement.StateDisabled.HeaderGroup.Back;
				border = (BorderElement)owner.ActiveElement.StateDisabled.HeaderGroup.Border;
				// The view can be disabled even while the owner is enabled; for example, an
				// enabled owner with a disabled active element gets the disabled styles and a
				// disabled _view.
				enabled = false;
			}

			_view.SetStyles(back, border);
			_view.Enabled = enabled;
			base.UpdateLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool ProcessMnemonic(char charCode)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DisposeElements()
		{
			// A newly created delegate still removes the handler added in RenderElement, because
			// delegates with the same target and method compare equal.
			GetOwnerElement().EnabledChanged -= new EventHandler(OnEnabledChanged);
			_view.Clear();
			_view.Dispose();
			// The original root goes back only after _view has been cleared and disposed, leaving
			// the tree as it was before RenderElement.
			GetTree().Root = _root;
			base.DisposeElements();
		}

		#endregion

		#region Private Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnEnabledChanged(object sender, EventArgs e)
		{
			UpdateLayout();
		}

		#endregion
	}
}
