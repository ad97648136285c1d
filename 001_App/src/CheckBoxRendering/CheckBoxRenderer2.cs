/*
 * Picks the image used to draw a check box from a style object, falling back to a target renderer
 * when the style has nothing to offer. The check state is matched first, then the enabled, pressed
 * and tracking flags. An empty slot falls back to one shared style image and then to the target's
 * own GetCheckBoxImage.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PaletteInterfaces;

namespace CheckBoxRendering
{
    public partial class CheckBoxRenderer2 : Eventing.RenderArgs
    {
        /// <summary>
        /// Chains to the two-argument constructor with no target, then runs the static
        /// InitializeResources, which the two-argument constructor does not call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CheckBoxRenderer2(CheckBoxStyle style)
            : this((BaseRenderer) null, style)
        {
            InitializeResources();
        }

        /// <summary>Draws with the style's images, asking the target palette for a state with none.</summary>
        public CheckBoxRenderer2(BaseRenderer target, CheckBoxStyle style)
            : base(target)
        {
            _style = style;
        }

        private CheckBoxStyle _style;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Image GetCheckBoxImage(bool enabled, CheckState checkState, bool tracking,
                                               bool pressed)
        {
            Image image;
            // Within each state the flags are tested in a fixed priority: disabled beats pressed,
            // and pressed beats tracking. For example, an enabled, checked box that is both
            // pressed and tracked gets msLrUL5GCFY, not YqvrUfSSjEf.
            switch (checkState)
            {
                case CheckState.Checked:
                    if (!enabled)
                    {
                        image = _style.VaTrU65D6x8;
                    }
                    else if (pressed)
                    {
                        image = _style.msLrUL5GCFY;
                    }
                    else if (tracking)
                    {
                        image = _style.YqvrUfSSjEf;
                    }
                    else
                    {
                        image = _style.xUWrUQ6XfV5;
                    }

                    break;
                case CheckState.Indeterminate:
                    if (!enabled)
                    {
                        image = _style.iUbrUE0jlgE;
                    }
                    else if (pressed)
                    {
                        image = _style.esGr3Hi0fKw;
                    }
                    else if (tracking)
                    {
                        image = _style.Db1rUAt1Aol;
                    }
                    else
                    {
                        image = _style.uVgrUUFDTqw;
                    }

                    break;
                // Covers CheckState.Unchecked and any other value not matched by the two cases
                // above.
                default:
                    if (!enabled)
                    {
                        image = _style.RmJrUhRS2hm;
                    }
                    else if (pressed)
                    {
                        image = _style.cqyrUj38pOA;
                    }
                    else if (tracking)
                    {
                        image = _style.gVPrUihtir3;
                    }
                    else
                    {
                        image = _style.Nu8rUunoj7R;
                    }

                    break;
            }

            // Reached when the state-specific slot is null; MUPrUGUXcKq is a single fallback
            // shared by every state and flag combination.
            if (image == null)
            {
                image = _style.MUPrUGUXcKq;
            }

            if (image == null)
            {
                // Reached only when both the specific and the shared style images are null; the
                // same four arguments are passed on unchanged.
                image = Target.GetCheckBoxImage(enabled, checkState, tracking, pressed);
            }

            return image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeResources()
        {
            Diagnostics2.Startup2.Log();
        }
    }
}
