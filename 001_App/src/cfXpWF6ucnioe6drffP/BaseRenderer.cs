using System;
using System.Drawing;
using System.Windows.Forms;
using Styling4;

namespace cfXpWF6ucnioe6drffP
{
    /// <summary>What a control asks of the palette it draws with: the strip colour table and the glyph images.</summary>
    public interface BaseRenderer
    {
        RQTy7400eDCq2DemdLU.ColorTableBase ColorTable { get; }
        Image GetDropDownButtonImage(RenderContext state);
        Image GetCheckBoxImage(bool enabled, CheckState checkState, bool tracking, bool pressed);
        Image GetRadioButtonImage(bool enabled, bool isChecked, bool tracking, bool pressed);
        event EventHandler BasePaletteChanged;
        event EventHandler BaseRendererChanged;
    }
}
