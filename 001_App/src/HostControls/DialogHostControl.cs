/*
 * Wraps a host's document root in a HeaderViewBase presenter while attached, and routes layout,
 * hit-testing, drag and property-change work through that presenter before the base class handles
 * it. AttachPresenter saves the original root, installs the presenter's node view in its place and
 * subscribes to the owner's EnabledChanged event. DetachPresenter undoes each of these steps and
 * puts the saved root back. Most overrides need presenter to be set, so they are only valid
 * between attach and detach. Keyboard handling takes over Tab so that Ctrl+Tab and Ctrl+Shift+Tab
 * move between pages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Core3;
using VLrH9VUMuLdeE08ApdD;
using ForwardEvents;
using Eventing;
using DockingPages;
using ltjgPhHqO8anD6YWSTC;
using PHK2oWWRQMucYlXCZpk;
using Resources2;
using xyOdG8aq3Fq43G4o0Br;
using RbhSU0ufOwk3QV9RFFR;
using Diagnostics2;
using App.Core;

namespace HostControls
{
    /// <summary>
    /// A container host whose content is drawn through a header presenter and which never reports
    /// items of its own.
    /// </summary>
    internal class DialogHostControl : ComponentBase
    {
        /// <summary>
        /// Root held by the activator before attach, restored on detach so the activator ends up
        /// with its original tree.
        /// </summary>
        private Hosting2.HostControl savedRoot;
        /// <summary>
        /// Created in AttachPresenter; it is null before then, which is why ResetItem and
        /// HandleItemChanged check it.
        /// </summary>
        private HeaderViewBase presenter;

        /// <summary>
        /// Order matters here: the root is read before it is replaced, so the node view wraps the
        /// original tree rather than itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void AttachPresenter(GW3Q4Pu7muSAsrebDPe.HostControl host, ActivatorBase activator, RenderArgs args)
        {
            base.AttachPresenter(host, activator, args);
            savedRoot = dbE01ArDSON().Root;
            presenter = new HeaderViewBase(host, args, XTl0sPbpnnd());
            Hosting2.HostControl nodeView = (Hosting2.HostControl)CreateNodeView(presenter, savedRoot);
            DisposePresenter(presenter);
            // From here on, the activator shows the presenter's node view and savedRoot is
            // reachable only through this field.
            dbE01ArDSON().Root = nodeView;
            Flc013haJPY().EnabledChanged += new System.EventHandler(OnOwnerEnabledChanged);
        }

        /// <summary>
        /// Unsubscribing with a new delegate works because delegates that point to the same method
        /// on the same target compare equal. The saved root is restored before the base detach
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void DetachPresenter()
        {
            Flc013haJPY().EnabledChanged -= new System.EventHandler(OnOwnerEnabledChanged);
            presenter.qtJ07VectPL();
            SetDocumentRoot(dbE01ArDSON(), savedRoot);
            base.DetachPresenter();
        }

        /// <summary>
        /// Always false for this host.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override bool yPTWebP2sll()
        {
            return false;
        }

        /// <summary>
        /// Always null: this host maps no control to a page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override Page2 FindItemFor(Hosting2.HostControl control)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override BalloonLabel GetRenderInfo(Hosting2.HostControl control)
        {
            return presenter.KoU07bRgYrM(control);
        }

        /// <summary>
        /// Clears this host's state first, then has the presenter call MnM07k5wHcN before base
        /// release.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void ReleasePresenter()
        {
            ResetHost(this);
            presenter.MnM07k5wHcN();
            base.ReleasePresenter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override void RefreshLayout()
        {
            ClearState();
            presenter.MnM07k5wHcN();
            base.RefreshLayout();
        }

        /// <summary>
        /// May run before attach, so the presenter call is skipped when presenter is still null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void ResetItem(Page2 page)
        {
            if (presenter != null)
                presenter.MnM07k5wHcN();
            base.ResetItem(page);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override void HandleItemChanged(Page2 page)
        {
            // Reference comparison: the method only acts when page is the exact object held in the
            // owner's ibl0q4RO8w4.
            if (presenter != null && (object)page == GetOwnerControl(Flc013haJPY()))
            {
                ClearState();
                ReleaseState(presenter);
                Flc013haJPY().iWxW6Tv4aai(true);
            }
            base.HandleItemChanged(page);
        }

        /// <summary>
        /// Only names that match one of six resource strings, on the owner's current page, trigger
        /// ocU01EaYNOE(true). A null name never does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void IMbWexiSFP6(Page2 page, string name)
        {
            if ((object)page == GetOwnerControl(Flc013haJPY()) && name != null)
            {
                // StringEquals and == both compare string values ordinally here, so the mixed
                // forms behave the same.
                if (StringEquals(name, ResourceStrings.GetString2(68790)) || StringEquals(name, ResourceStrings.GetString2(233302)) || name == ResourceStrings.GetString2(233324) || StringEquals(name, ResourceStrings.GetString2(233358)) || name == ResourceStrings.GetString2(233382) || StringEquals(name, ResourceStrings.GetString2(233408)))
                    ocU01EaYNOE(true);
            }
            base.IMbWexiSFP6(page, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override void ClearState()
        {
            presenter.TDH07ynTBiN();
            base.ClearState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override Point GetViewOffset()
        {
            return presenter.mLV07Kd3raU();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override bool ContainsPoint(Point point)
        {
            return presenter.CCv07CEIQFh(point);
        }

        /// <summary>
        /// Drag info goes through the presenter's mYf07W2yupG before the base resolves it, as it
        /// does in ApplyAnchor. The two methods below use JQj07Xpi7CM instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override HitInfo ResolveLayout(DragInfo info)
        {
            info = presenter.mYf07W2yupG(info);
            return base.ResolveLayout(info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override void ApplyAnchor(DragInfo info, Page2 page)
        {
            info = TranslateDrag(presenter, info);
            base.ApplyAnchor(info, page);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override HitInfo qcvWePDIR1P(DragInfo info)
        {
            info = presenter.JQj07Xpi7CM(info);
            return base.qcvWePDIR1P(info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override void ApplyAnchorState(DragInfo info, Page2 page)
        {
            info = presenter.JQj07Xpi7CM(info);
            base.ApplyAnchorState(info, page);
        }

        /// <summary>
        /// Keys other than Tab, or any key when the owner has no ibl0q4RO8w4, go to TGw01OFvBOs.
        /// Tab is always consumed, and only Ctrl+Tab moves focus. For example, Ctrl+Shift+Tab gives
        /// shift true, so ForwardEventArgs(false) is raised and, unless cancelled, NavigateTo runs
        /// from the owner's page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override bool ProcessDialogKey(Keys keyData)
        {
            bool shift = (keyData & Keys.Shift) == Keys.Shift;
            bool control = (keyData & Keys.Control) == Keys.Control;
            Keys keyCode = keyData & Keys.KeyCode;
            if (Flc013haJPY().ibl0q4RO8w4 == null || keyCode != Keys.Tab)
                return TGw01OFvBOs(keyData);
            if (control)
            {
                ForwardEventArgs forwardArgs = new ForwardEventArgs(!shift);
                Flc013haJPY().JKyWJBAliIK(forwardArgs);
                if (!IsCancelled(forwardArgs))
                {
                    if (!shift)
                        iSfWe1cupRr(Flc013haJPY().ibl0q4RO8w4, true, true);
                    else
                        NavigateTo(this, GetOwnerControl(Flc013haJPY()), true, true);
                }
            }
            // Plain Tab without Ctrl also lands here, so it is swallowed and nothing moves.
            return true;
        }

        /// <summary>
        /// Mnemonics are never handled by this host.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override bool ProcessMnemonic(char charCode)
        {
            return false;
        }

        /// <summary>
        /// The presenter sees each property change before the base class does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] protected override void NotifyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            presenter.yiyWTRtxoPm(e);
            base.NotifyPropertyChanged(sender, e);
        }

        /// <summary>
        /// Any enabled-state change on the owner clears this host's state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void OnOwnerEnabledChanged(object sender, EventArgs e)
        {
            ResetHost(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public DialogHostControl()
        {
            Startup2.Log();
        }

        /// <summary>
        /// The static helpers take object parameters and cast them, so an argument of the wrong
        /// type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object CreateNodeView(object view, object root)
        {
            return ((HeaderViewBase)view).gV107wudHZs((Hosting2.HostControl)root);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void DisposePresenter(object view)
        {
            ((HeaderViewBase)view).iT007nYmXfn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetDocumentRoot(object activator, object root)
        {
            ((ActivatorBase)activator).Root = (Hosting2.HostControl)root;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ResetHost(object host)
        {
            ((ContainerHost)host).ClearState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetOwnerControl(object host)
        {
            return ((GW3Q4Pu7muSAsrebDPe.HostControl)host).ibl0q4RO8w4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ReleaseState(object view)
        {
            ((HeaderViewBase)view).MnM07k5wHcN();
        }

        /// <summary>
        /// Both sides are cast to string, so a non-string argument throws, and two nulls compare
        /// equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static DragInfo TranslateDrag(object view, DragInfo info)
        {
            return ((HeaderViewBase)view).mYf07W2yupG(info);
        }

        /// <summary>
        /// Reads Cancel through CancelEventArgs, so the args passed in must derive from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsCancelled(object args)
        {
            return ((System.ComponentModel.CancelEventArgs)args).Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool NavigateTo(object host, object page, bool forward, bool wrap)
        {
            return ((ContainerHost)host).R7xWe715oEW((Page2)page, forward, wrap);
        }
    }
}
