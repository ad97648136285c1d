/// <summary>
/// Holds a group's back style and border style as designer-visible visual settings, both declared
/// with a ControlClient default. Each setter stores a changed value and then calls the host's Jump
/// with a resource string looked up by a fixed ID. IsDefault reports true only while both settings
/// equal ControlClient.
/// </summary>
public class StyledGroupControl : Widgets2.AppearanceBase
{
    private HostControl host;
    [System.ComponentModel.Browsable(false)]
    public override bool IsDefault
    {
        // Both must match, so a ControlClient back style with any other border style gives false.
        get { return GroupBackStyle == ElementKinds.BackStyle.ControlClient && GroupBorderStyle == ControlModel.BorderPart.ControlClient; }
    }
    private ElementKinds.BackStyle groupBackStyle;
    [System.ComponentModel.Description("Group back style.")]
    [System.ComponentModel.DefaultValue(typeof(ElementKinds.BackStyle), "ControlClient")]
    [System.ComponentModel.Category("Visuals")]
    public ElementKinds.BackStyle GroupBackStyle
    {
        get
        {
            return groupBackStyle;
        }
        set
        {
            // Assigning the current value returns early, so no Jump call happens.
            if (groupBackStyle != value)
            {
                groupBackStyle = value;
                host.Jump(Resources2.ResourceStrings.GetString2(235482));
            }
        }
    }
    private ControlModel.BorderPart groupBorderStyle;
    [System.ComponentModel.DefaultValue(typeof(ControlModel.BorderPart), "ControlClient")]
    [System.ComponentModel.Category("Visuals")]
    [System.ComponentModel.Description("Group border style.")]
    public ControlModel.BorderPart GroupBorderStyle
    {
        get
        {
            return groupBorderStyle;
        }
        set
        {
            if (groupBorderStyle != value)
            {
                groupBorderStyle = value;
                host.Jump(Resources2.ResourceStrings.GetString2(235514));
            }
        }
    }
}
