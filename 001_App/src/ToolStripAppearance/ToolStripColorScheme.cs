/*
 * Groups the colors for tool, menu and status strips into one object that the designer can show
 * and serialize. The constructor builds a single ColorStore over the given base table. It then
 * hands that store and the owner to eight part objects, so all parts work against shared state.
 * Each part is exposed through a Content-serialized property with a matching ShouldSerialize
 * method. IsDefault is true only when the store and every part are default. ApplyAppearance runs a
 * call on each part in a fixed order and then copies the store's UseRoundedEdges value into
 * RenderEdges.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TrackParts;

namespace ToolStripAppearance
{
    /// <summary>
    /// Derives from Widgets2.AppearanceBase, so the owner goes to the base constructor, and this
    /// object and its parts can be tested through IsAppearanceDefault.
    /// </summary>
    public class ToolStripColorScheme : Widgets2.AppearanceBase
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and given to all eight parts; GetRenderSettings returns
        /// this same instance, so RenderEdges, GetRenderer and SetRenderer act on the state the
        /// parts were built with.
        /// </summary>
        private SchemeColorStore.ColorStore _renderSettings;
        private ToolStripColors.ToolMenuColorTable _button;
        private GripStyles.GripColors _grip;
        private MenuRendering.MenuColorTable _menu;
        private MenuStripStyles.MenuStripColors _menuStrip;
        private RaftingStyles.RaftingColors _rafting;
        private SeparatorStyles.SeparatorColors _separator;
        private ToolMenuStatusStyle.StatusStripAppearance _statusStrip;
        private ToolStripStyles.ToolStripColors2 _toolStrip;

        #endregion

        /// <summary>
        /// Keeps its overrides in one ColorStore over the given base table; every part reads and
        /// writes that store and tells the owner of a change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ToolStripColorScheme(PaletteColorTables.ColorTableBase baseTable, Site.StyleOwner owner)
            : base(owner)
        {
            // The store must exist before any part is built, because every part constructor takes
            // it as its first argument.
            _renderSettings = new SchemeColorStore.ColorStore(baseTable);
            _button = new ToolStripColors.ToolMenuColorTable(_renderSettings, owner);
            _grip = new GripStyles.GripColors(_renderSettings, owner);
            _menu = new MenuRendering.MenuColorTable(_renderSettings, owner);
            _menuStrip = new MenuStripStyles.MenuStripColors(_renderSettings, owner);
            _rafting = new RaftingStyles.RaftingColors(_renderSettings, owner);
            _separator = new SeparatorStyles.SeparatorColors(_renderSettings, owner);
            _statusStrip = new ToolMenuStatusStyle.StatusStripAppearance(_renderSettings, owner);
            _toolStrip = new ToolStripStyles.ToolStripColors2(_renderSettings, owner);
        }

        #region Properties

        /// <summary>
        /// Stops at the first non-default piece. For example, if only the grip has a change, the
        /// store and button checks pass and the grip check returns false without reading the
        /// remaining parts. The store is tested through IsRenderSettingsDefault, while each part
        /// reports through its own IsDefault.
        /// </summary>
        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                // Check for any properties set
                if (!IsRenderSettingsDefault(_renderSettings)) 
                    return false; 
                if (!_button.IsDefault) 
                    return false; 
                if (!_grip.IsDefault) 
                    return false;
                if (!_menu.IsDefault) 
                    return false; 
                if (!_rafting.IsDefault) 
                    return false;
                if (!_menuStrip.IsDefault) 
                    return false; 
                if (!_separator.IsDefault) 
                    return false; 
                if (!_statusStrip.IsDefault) 
                    return false; 
                if (!_toolStrip.IsDefault) 
                    return false;
                
                return true;
            }
        }

        #endregion

        #region Public

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyAppearance()
        {
            // Each call reaches the part through its property getter, which returns the field, so
            // the instances built in the constructor are the ones acted on.
            ResetButton(Button);
            Grip.iC4IpkNw6Tt();
            ResetMenu(Menu);
            ResetRafting(Rafting);
            MenuStrip.ampIpuxOxFO();
            ResetSeparator(Separator);
            ResetStatusStrip(StatusStrip);
            ResetToolStrip(ToolStrip);
            // Goes through the RenderEdges setter rather than writing the store directly, so the
            // setter's MIWrqDEVcyq(false) call also runs after the other parts are handled.
            RenderEdges = GetRenderSettings().UseRoundedEdges;
        }

        /// <summary>	
        /// Gets the values used for drawing button areas.	
        /// </summary>	
        [Category("ToolMenuStatus")]	
        [Description("Button specific colors.")]	
        [AppearanceAttribute]	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]	
        public ToolStripColors.ToolMenuColorTable Button
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return _button; 
            }
        }

        /// <summary>
        /// The Windows Forms designer finds this through the ShouldSerialize naming pattern, and a
        /// false result keeps an unchanged Button table out of the generated code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeButton()
        {
            return !IsAppearanceDefault(_button);
        }

        /// <summary>	
        /// Gets the values used for drawing sizing grip areas.	
        /// </summary>	
        [Category("ToolMenuStatus")]	
        [Description("Grip specific colors.")]	
        [AppearanceAttribute]	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]	
        public GripStyles.GripColors Grip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return _grip; 
            }
        }

        /// <summary>
        /// Same designer rule for Grip, read directly from the part's IsDefault.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeGrip()
        {
            return !_grip.IsDefault;
        }

        /// <summary>	
        /// Gets the popup menu values.	
        /// </summary>	
        [Category("ToolMenuStatus")]	
        [Description("Menu specific colors.")]	
        [AppearanceAttribute]	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]	
        public MenuRendering.MenuColorTable Menu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return _menu; 
            }
        }

        /// <summary>
        /// Returns false while the menu table is still at its defaults, so nothing is written for
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeMenu()
        {
            return !_menu.IsDefault;
        }

        /// <summary>	
        /// Gets the rafting container values.	
        /// </summary>	
        [Category("ToolMenuStatus")]	
        [Description("Rafting specific colors.")]	
        [AppearanceAttribute]	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]	
        public RaftingStyles.RaftingColors Rafting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return _rafting; 
            }
        }

        /// <summary>
        /// The rafting part is written out only once it holds a setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeRafting()
        {
            return !_rafting.IsDefault;
        }

        /// <summary>	
        /// Gets the values used for drawing main menu strips.	
        /// </summary>	
        [Category("ToolMenuStatus")]	
        [Description("MenuStrip specific colors.")]	
        [AppearanceAttribute]	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]	
        public MenuStripStyles.MenuStripColors MenuStrip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return _menuStrip; 
            }
        }

        /// <summary>
        /// Checks through IsAppearanceDefault, so the cast to Widgets2.AppearanceBase must succeed
        /// for MenuStrip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeMenuStrip()
        {
            return !IsAppearanceDefault(_menuStrip);
        }

        /// <summary>	
        /// Gets the values used for drawing separators.	
        /// </summary>	
        [Category("ToolMenuStatus")]	
        [Description("Separator specific colors.")]	
        [AppearanceAttribute]	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]	
        public SeparatorStyles.SeparatorColors Separator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return _separator; 
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeSeparator()
        {
            return !_separator.IsDefault;
        }

        /// <summary>	
        /// Gets the values used for drawing status strips.	
        /// </summary>	
        [Category("ToolMenuStatus")]	
        [Description("StatusStrip specific colors.")]	
        [AppearanceAttribute]	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]	
        public ToolMenuStatusStyle.StatusStripAppearance StatusStrip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return _statusStrip; 
            }
        }

        /// <summary>
        /// Same rule as the other parts, checked through IsAppearanceDefault.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeStatusStrip()
        {
            return !IsAppearanceDefault(_statusStrip);
        }

        /// <summary>	
        /// Gets the values used for drawing toolstrips.	
        /// </summary>	
        [Category("ToolMenuStatus")]	
        [Description("ToolStrip specific colors.")]	
        [AppearanceAttribute]	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]	
        public ToolStripStyles.ToolStripColors2 ToolStrip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return _toolStrip; 
            }
        }

        /// <summary>
        /// The toolstrip part is written out only when IsAppearanceDefault reports it as changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShouldSerializeToolStrip()
        {
            return !IsAppearanceDefault(_toolStrip);
        }

        /// <summary>	
        /// Should rendering use rounded or square edges.	
        /// </summary>	
        [Category("ToolMenuStatus")]
        [Description("Should rendering use rounded or square edges.")]
        [DefaultValue(typeof(Chrome.BackDrawMode), "Inherit")]
        [AppearanceAttribute(false)]
        public Chrome.BackDrawMode RenderEdges
        {
            // The value is read from the shared store on every access and is not cached on this
            // object.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRenderSettings().wZ7I8G9XTaX(); }
            // The store is updated before MIWrqDEVcyq(false) runs, so anything that call reads
            // from the store already holds the new mode.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GetRenderSettings().h3mI8M06Uu2(value); MIWrqDEVcyq(false); }
        }

        /// <summary>
        /// Inherit matches the DefaultValue attribute on RenderEdges, so after this the designer
        /// treats the property as unchanged. The assignment goes through the setter like any other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetEdgeStyle()
        {
            RenderEdges = Chrome.BackDrawMode.Inherit;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Passes straight through to the shared store, so the table is held there and not on this
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PaletteColorTables.ColorTableBase GetRenderer()
        {
            return GetRenderSettings().Oj9I8hcjYj0();
        }

        /// <summary>
        /// Replaces the table inside the shared store, which every part was given at construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRenderer(PaletteColorTables.ColorTableBase renderer)
        {
            GetRenderSettings().X2II8lZMbyV(renderer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SchemeColorStore.ColorStore GetRenderSettings()
        {
            return _renderSettings;
        }

        /// <summary>
        /// Holds no state and always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTrue()
        {
            return true;
        }

        /// <summary>
        /// Holds no state and always returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFalse()
        {
            return false;
        }

        /// <summary>
        /// Takes object and casts it. Any argument other than a ColorStore throws
        /// InvalidCastException, and null throws NullReferenceException on the IsDefault read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRenderSettingsDefault(object value)
        {
            return ((SchemeColorStore.ColorStore)value).IsDefault;
        }

        /// <summary>
        /// Accepts any Widgets2.AppearanceBase and has the same cast and null rules as
        /// IsRenderSettingsDefault.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAppearanceDefault(object value)
        {
            return ((Widgets2.AppearanceBase)value).IsDefault;
        }

        /// <summary>
        /// Each reset helper follows the same pattern: it casts the argument to one part type and
        /// calls that type's own method. The wrong part type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetButton(object value)
        {
            ((ToolStripColors.ToolMenuColorTable)value).LoadFromColorTable();
        }

        /// <summary>
        /// ApplyAppearance calls this on Menu after Grip and before Rafting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetMenu(object value)
        {
            ((MenuRendering.MenuColorTable)value).CopyFromColorTable();
        }

        /// <summary>
        /// Called on Rafting in ApplyAppearance, before MenuStrip is handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetRafting(object value)
        {
            ((RaftingStyles.RaftingColors)value).W6JIp7ysvqE();
        }

        /// <summary>
        /// Called on Separator in ApplyAppearance, after MenuStrip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSeparator(object value)
        {
            ((SeparatorStyles.SeparatorColors)value).SgKIpaalGp6();
        }

        /// <summary>
        /// Called on StatusStrip in ApplyAppearance, before ToolStrip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetStatusStrip(object value)
        {
            ((ToolMenuStatusStyle.StatusStripAppearance)value).ApplyTheme();
        }

        /// <summary>
        /// This is the last part reset in ApplyAppearance before the edge mode is copied from the
        /// store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetToolStrip(object value)
        {
            ((ToolStripStyles.ToolStripColors2)value).CGwI8j3J5Zb();
        }

        #endregion
    }
} 
