namespace ImageButtons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The toolkit's image button: it shows Values.Image (or the image for its current state) and
    /// Values.Text, lights up while the mouse is over it and raises Click. TargetPage is the page a
    /// page button acts on, kept in Tag.
    /// </summary>
    public class ActionButton : SearchBar.BalloonLabel
    {
        private readonly ButtonValues values = new ButtonValues();
        private readonly ElementState stateCommon = new ElementState();
        private readonly ElementState statePressed = new ElementState();
        private readonly ElementState stateTracking = new ElementState();
        private readonly ElementState overrideFocus = new ElementState();
        private bool tracking;
        private bool pressed;
        private bool isChecked;

        /// <summary>A click on the button (a page button's close or detach).</summary>
        public event EventHandler Pressed;

        public ActionButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            values.Changed += (s, e) => Invalidate();
        }

        public ButtonValues Values
        {
            get { return values; }
        }

        public ElementState StateCommon
        {
            get { return stateCommon; }
        }

        public ElementState StatePressed
        {
            get { return statePressed; }
        }

        public ElementState StateTracking
        {
            get { return stateTracking; }
        }

        public ElementState OverrideFocus
        {
            get { return overrideFocus; }
        }

        public Eventing.PageState ButtonStyle { get; set; }

        public override Image Image
        {
            get { return values.Image; }
            set { values.Image = value; }
        }

        public SearchBar.V0pfhf501uaQmgSsnJn Edge { get; set; }

        public SearchBar.ItemKind Type { get; set; }

        public MenuPoint PaletteMode { get; set; }

        public Component Palette { get; set; }

        public object TargetPage { get { return Tag; } set { Tag = value; } }

        /// <summary>A toggle button's state: drawn as pressed while set.</summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                Invalidate();
            }
        }

        public void ei0upz7izJ(bool value)
        {
            Enabled = value;
        }

        /// <summary>
        /// The image for the current state: disabled, pressed, tracking or normal, else Values.Image.
        /// </summary>
        public Image CurrentImage
        {
            get
            {
                Image state = null;
                if (!Enabled)
                    state = values.ImageStates.ImageDisabled;
                else if (pressed || isChecked)
                    state = values.ImageStates.ImagePressed;
                else if (tracking)
                    state = values.ImageStates.ImageTracking;
                else
                    state = values.ImageStates.ImageNormal;
                return state ?? values.Image;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            tracking = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            tracking = false;
            pressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pressed = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Pressed?.Invoke(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if ((tracking || pressed || isChecked) && Enabled && stateCommon.Back.Draw != Chrome.BackDrawMode.False)
            {
                using (Brush b = new SolidBrush(Color.FromArgb(pressed || isChecked ? 80 : 40, SystemColors.Highlight)))
                    e.Graphics.FillRectangle(b, r);
            }
            Image image = CurrentImage;
            if (image != null)
            {
                Rectangle ir = new Rectangle(r.X + (r.Width - image.Width) / 2, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
                if (Enabled)
                    e.Graphics.DrawImage(image, ir);
                else
                    ControlPaint.DrawImageDisabled(e.Graphics, image, ir.X, ir.Y, Color.Transparent);
            }
            if (values.Text.Length > 0)
                TextRenderer.DrawText(e.Graphics, values.Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
