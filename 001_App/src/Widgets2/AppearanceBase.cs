using System;
using System.ComponentModel;
using Site;

namespace Widgets2
{
    /// <summary>
    /// The base of the style objects (back, border, content overrides and their groups): it knows
    /// whether it holds only defaults, and tells its owner when a change needs a repaint or relayout.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class AppearanceBase
    {
        private StyleOwner owner;

        protected AppearanceBase()
        {
        }

        protected AppearanceBase(StyleOwner owner)
        {
            this.owner = owner;
        }

        /// <summary>True when nothing differs from the defaults (the designer then skips it).</summary>
        [Browsable(false)]
        public abstract bool IsDefault { get; }

        /// <summary>Called with the sender and a BoundsEventArgs when a change needs a repaint.</summary>
        [Browsable(false)]
        public virtual StyleOwner Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        [Browsable(false)]
        public StyleOwner weuWTsXLqhE
        {
            get { return Owner; }
            set { Owner = value; }
        }

        /// <summary>Tells the owner a value changed; needLayout says whether the layout must be redone too.</summary>
        protected virtual void OnInitialized(bool needLayout)
        {
            StyleOwner handler = owner;
            if (handler != null)
                handler(this, new Ui.Layout.BoundsEventArgs(needLayout));
        }

        protected void MIWrqDEVcyq(bool needLayout)
        {
            OnInitialized(needLayout);
        }

        protected void RaiseChanged(bool needLayout)
        {
            OnInitialized(needLayout);
        }

        protected void OnNeedPaint(bool needLayout)
        {
            OnInitialized(needLayout);
        }
    }
}
