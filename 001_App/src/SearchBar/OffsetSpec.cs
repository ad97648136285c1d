using Drawing;
using ElementSettings;

namespace SearchBar
{
    /// <summary>
    /// A palette's input-control styles for one state: the control, its caption, its front and its
    /// text, each with its background, border and content.
    /// </summary>
    public class OffsetSpec
    {
        private readonly StyledPanel control = new StyledPanel(default(ElementKinds.BackStyle), default(ControlModel.BorderPart), default(ContentModel2.ContentKind));
        private readonly StyledPanel caption = new StyledPanel(default(ElementKinds.BackStyle), default(ControlModel.BorderPart), default(ContentModel2.ContentKind));
        private readonly BackNavigation front = new BackNavigation(null, null, null, null);
        private readonly BackNavigation text = new BackNavigation(null, null, null, null);

        public StyledPanel jiQIJSdsYG4
        {
            get { return control; }
        }

        public StyledPanel OI3IJWf2lxv
        {
            get { return caption; }
        }

        public BackNavigation u7uIJGNXjND
        {
            get { return front; }
        }

        public BackNavigation JjMIJxoFsFs
        {
            get { return text; }
        }
    }
}
