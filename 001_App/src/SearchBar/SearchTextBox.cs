using System;
using System.Windows.Forms;

namespace SearchBar
{
    /// <summary>
    /// The search box's text field: a text box with buttons at its right edge; its text, key and
    /// change events are the inner text box's.
    /// </summary>
    public class SearchTextBox : BaseInputControl
    {
        private readonly TextBox textBox = new TextBox();
        private readonly ControlAdapterBase<ImageButtons.ActionButton> buttons;
        private readonly InputState stateCommon = new InputState();

        public SearchTextBox()
        {
            buttons = new ControlAdapterBase<ImageButtons.ActionButton>(this);
            textBox.BorderStyle = BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += (s, e) => OnTextChanged(e);
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            textBox.KeyUp += (s, e) => OnKeyUp(e);
            textBox.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(textBox);
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public ControlAdapterBase<ImageButtons.ActionButton> ButtonSpecs
        {
            get { return buttons; }
        }

        public InputState StateCommon
        {
            get { return stateCommon; }
        }

        public bool AlwaysActive { get; set; }

        public AutoCompleteMode AutoCompleteMode
        {
            get { return textBox.AutoCompleteMode; }
            set { textBox.AutoCompleteMode = value; }
        }

        public AutoCompleteSource AutoCompleteSource
        {
            get { return textBox.AutoCompleteSource; }
            set { textBox.AutoCompleteSource = value; }
        }

        public ImageLayout2 HintImageLayout { get; set; }

        // Focuses the inner text box.
        public bool FocusTextBox()
        {
            return textBox.Focus();
        }

        /// <summary>The colours of the text box: its background (a palette border) and its text.</summary>
        public class InputState : Rendering.Borders.BorderStyle2
        {
            private readonly ColorHolder content = new ColorHolder();

            public InputState() : base(null, null)
            {
            }

            public ColorHolder Content
            {
                get { return content; }
            }
        }
    }
}
