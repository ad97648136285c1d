namespace Resources
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal partial class LocalizedStrings
    {
        private static ResourceManager cachedResourceManager;
        private static CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LocalizedStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (object.ReferenceEquals(cachedResourceManager, null))
                {
                    ResourceManager manager = new ResourceManager(Resources2.ResourceStrings.GetString2(69864), Type.GetTypeFromHandle(global::Metadata.Resolution.TokenResolver.GetTypeHandle(33554996)).Assembly);
                    cachedResourceManager = manager;
                }
                return cachedResourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return resourceCulture; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { resourceCulture = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText01() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70200), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText022() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70224), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText032() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70242), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText042() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70266), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText05() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70282), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText062() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70306), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText072() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70330), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText082() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70344), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText09() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70388), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText10() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70436), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText11() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70470), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText12() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70524), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText132() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70582), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText14() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70632), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText152() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70678), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText16() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70726), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText172() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70772), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText182() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70782), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText192() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70824), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText20() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70934), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText212() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(70996), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText22() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71100), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText23() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71184), resourceCulture); }
        internal static string Auto { [MethodImpl(MethodImplOptions.NoInlining)] get { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71238), resourceCulture); } }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText242() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71250), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText252() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71388), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText26() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71546), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText27() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71590), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText28() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71632), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText29() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71688), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText30() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71782), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText31() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71848), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText322() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71942), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText33() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(71970), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText342() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72010), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText352() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72046), resourceCulture); }
        internal static string Cancel { [MethodImpl(MethodImplOptions.NoInlining)] get { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(65542), resourceCulture); } }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText362() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72062), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText37() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72084), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText38() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72112), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText392() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72188), resourceCulture); }
        internal static string Clear { [MethodImpl(MethodImplOptions.NoInlining)] get { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72212), resourceCulture); } }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText40() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72226), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText41() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72326), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText422() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72392), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText43() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72418), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText44() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72440), resourceCulture); }
        internal static string Copy { [MethodImpl(MethodImplOptions.NoInlining)] get { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(64716), resourceCulture); } }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText45() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72520), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText46() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72662), resourceCulture); }
        internal static string Delete { [MethodImpl(MethodImplOptions.NoInlining)] get { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72726), resourceCulture); } }
        internal static string DeleteAll { [MethodImpl(MethodImplOptions.NoInlining)] get { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72742), resourceCulture); } }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText47() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72764), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText482() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72798), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText49() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72844), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText502() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72896), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText512() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72924), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText522() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72966), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText53() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(72998), resourceCulture); }
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceText542() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73026), resourceCulture); }
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceText55() { return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73056), resourceCulture); }

        /// <summary>The message asking to connect to the network before a download (its text is not in the resource set).</summary>
        internal static string GetNoNetworkMessage()
        {
            return ResourceManager.GetString("NoNetworkMessage", resourceCulture);
        }

        // The pieces of this class read the culture and the resource manager under these names.
        private static CultureInfo DsXPVbZAk69
        {
            get { return resourceCulture; }
        }

        private static ResourceManager GetResourceManager()
        {
            return ResourceManager;
        }

        private static object GetManager()
        {
            return ResourceManager;
        }

        private static object GetStringWithCulture(ResourceManager manager, string name, CultureInfo culture)
        {
            return manager.GetString(name, culture);
        }

        private static object GetResourceObject(object manager, string name, CultureInfo culture)
        {
            return ((ResourceManager)manager).GetString(name, culture);
        }
    }
}
