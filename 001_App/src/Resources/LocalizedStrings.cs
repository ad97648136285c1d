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

        // Texts the main window and its dialogs ask for that no piece of this class declares. The resource set
        // holds no texts (they are hidden), so each lookup finds nothing and returns null.
        internal static string AboutMessage() { return ResourceManager.GetString("AboutMessage", resourceCulture); }
        internal static string ConfirmCaption() { return ResourceManager.GetString("ConfirmCaption", resourceCulture); }
        internal static string DLFreeSpaceLacked { get { return ResourceManager.GetString("DLFreeSpaceLacked", resourceCulture); } }
        internal static string DefaultSearchUrl() { return ResourceManager.GetString("DefaultSearchUrl", resourceCulture); }
        internal static string DefaultText { get { return ResourceManager.GetString("DefaultText", resourceCulture); } }
        internal static string FailedText() { return ResourceManager.GetString("FailedText", resourceCulture); }
        internal static string GetAddressRequiredText() { return ResourceManager.GetString("GetAddressRequiredText", resourceCulture); }
        internal static string GetAlertText() { return ResourceManager.GetString("GetAlertText", resourceCulture); }
        internal static string GetAppTitle() { return ResourceManager.GetString("GetAppTitle", resourceCulture); }
        internal static string GetAutoCheckText() { return ResourceManager.GetString("GetAutoCheckText", resourceCulture); }
        internal static string GetBrowserTitle() { return ResourceManager.GetString("GetBrowserTitle", resourceCulture); }
        internal static string GetContentText() { return ResourceManager.GetString("GetContentText", resourceCulture); }
        internal static string GetContextMenuText() { return ResourceManager.GetString("GetContextMenuText", resourceCulture); }
        internal static string GetCredentialsWarningText() { return ResourceManager.GetString("GetCredentialsWarningText", resourceCulture); }
        internal static string GetDamagedText() { return ResourceManager.GetString("GetDamagedText", resourceCulture); }
        internal static string GetDisplayUnitText() { return ResourceManager.GetString("GetDisplayUnitText", resourceCulture); }
        internal static string GetDownloadText() { return ResourceManager.GetString("GetDownloadText", resourceCulture); }
        internal static string GetExitText() { return ResourceManager.GetString("GetExitText", resourceCulture); }
        internal static string GetFilesText() { return ResourceManager.GetString("GetFilesText", resourceCulture); }
        internal static string GetFolderHeading() { return ResourceManager.GetString("GetFolderHeading", resourceCulture); }
        internal static string GetFoldersText() { return ResourceManager.GetString("GetFoldersText", resourceCulture); }
        internal static string GetHostNameErrorText() { return ResourceManager.GetString("GetHostNameErrorText", resourceCulture); }
        internal static string GetImageViewerTitle() { return ResourceManager.GetString("GetImageViewerTitle", resourceCulture); }
        internal static string GetInfoCaption() { return ResourceManager.GetString("GetInfoCaption", resourceCulture); }
        internal static string GetMissingCredentialsText() { return ResourceManager.GetString("GetMissingCredentialsText", resourceCulture); }
        internal static string GetModeMenuText() { return ResourceManager.GetString("GetModeMenuText", resourceCulture); }
        internal static string GetModeText() { return ResourceManager.GetString("GetModeText", resourceCulture); }
        internal static string GetNameRequiredText() { return ResourceManager.GetString("GetNameRequiredText", resourceCulture); }
        internal static string GetNewPageTitle() { return ResourceManager.GetString("GetNewPageTitle", resourceCulture); }
        internal static string GetNotConnectedText() { return ResourceManager.GetString("GetNotConnectedText", resourceCulture); }
        internal static string GetNzbAssociationText() { return ResourceManager.GetString("GetNzbAssociationText", resourceCulture); }
        internal static string GetPasswordCaption() { return ResourceManager.GetString("GetPasswordCaption", resourceCulture); }
        internal static string GetPasswordRequiredText() { return ResourceManager.GetString("GetPasswordRequiredText", resourceCulture); }
        internal static string GetPausedOnCorruptionFormat() { return ResourceManager.GetString("GetPausedOnCorruptionFormat", resourceCulture); }
        internal static string GetPlaylistText() { return ResourceManager.GetString("GetPlaylistText", resourceCulture); }
        internal static string GetPlaylistToolTip() { return ResourceManager.GetString("GetPlaylistToolTip", resourceCulture); }
        internal static string GetPortRangeErrorText() { return ResourceManager.GetString("GetPortRangeErrorText", resourceCulture); }
        internal static string GetPortRequiredText() { return ResourceManager.GetString("GetPortRequiredText", resourceCulture); }
        internal static string GetScanCancelledText() { return ResourceManager.GetString("GetScanCancelledText", resourceCulture); }
        internal static string GetScrollLeftToolTip() { return ResourceManager.GetString("GetScrollLeftToolTip", resourceCulture); }
        internal static string GetSettingsText() { return ResourceManager.GetString("GetSettingsText", resourceCulture); }
        internal static string GetShutdownText() { return ResourceManager.GetString("GetShutdownText", resourceCulture); }
        internal static string GetSslPortErrorText() { return ResourceManager.GetString("GetSslPortErrorText", resourceCulture); }
        internal static string GetText01() { return ResourceManager.GetString("GetText01", resourceCulture); }
        internal static string GetText02() { return ResourceManager.GetString("GetText02", resourceCulture); }
        internal static string GetText04() { return ResourceManager.GetString("GetText04", resourceCulture); }
        internal static string GetText06() { return ResourceManager.GetString("GetText06", resourceCulture); }
        internal static string GetText16() { return ResourceManager.GetString("GetText16", resourceCulture); }
        internal static string GetText24() { return ResourceManager.GetString("GetText24", resourceCulture); }
        internal static string GetText29() { return ResourceManager.GetString("GetText29", resourceCulture); }
        internal static string GetText31() { return ResourceManager.GetString("GetText31", resourceCulture); }
        internal static string GetText32() { return ResourceManager.GetString("GetText32", resourceCulture); }
        internal static string GetText33() { return ResourceManager.GetString("GetText33", resourceCulture); }
        internal static string GetText34() { return ResourceManager.GetString("GetText34", resourceCulture); }
        internal static string GetText35() { return ResourceManager.GetString("GetText35", resourceCulture); }
        internal static string GetText36() { return ResourceManager.GetString("GetText36", resourceCulture); }
        internal static string GetText37() { return ResourceManager.GetString("GetText37", resourceCulture); }
        internal static string GetText39() { return ResourceManager.GetString("GetText39", resourceCulture); }
        internal static string GetText40() { return ResourceManager.GetString("GetText40", resourceCulture); }
        internal static string GetText41() { return ResourceManager.GetString("GetText41", resourceCulture); }
        internal static string GetText42() { return ResourceManager.GetString("GetText42", resourceCulture); }
        internal static string GetText46() { return ResourceManager.GetString("GetText46", resourceCulture); }
        internal static string GetText53() { return ResourceManager.GetString("GetText53", resourceCulture); }
        internal static string GetText57() { return ResourceManager.GetString("GetText57", resourceCulture); }
        internal static string GetText58() { return ResourceManager.GetString("GetText58", resourceCulture); }
        internal static string GetText62() { return ResourceManager.GetString("GetText62", resourceCulture); }
        internal static string GetToolbarText() { return ResourceManager.GetString("GetToolbarText", resourceCulture); }
        internal static string GetToolsCommand2Text() { return ResourceManager.GetString("GetToolsCommand2Text", resourceCulture); }
        internal static string GetToolsCommandText() { return ResourceManager.GetString("GetToolsCommandText", resourceCulture); }
        internal static string GetUnitText() { return ResourceManager.GetString("GetUnitText", resourceCulture); }
        internal static string GetUserNameRequiredText() { return ResourceManager.GetString("GetUserNameRequiredText", resourceCulture); }
        internal static string GetVersionText() { return ResourceManager.GetString("GetVersionText", resourceCulture); }
        internal static string GetViewText() { return ResourceManager.GetString("GetViewText", resourceCulture); }
        internal static string GetWatchFolderActiveText() { return ResourceManager.GetString("GetWatchFolderActiveText", resourceCulture); }
        internal static string GetWatchFolderEmptyText() { return ResourceManager.GetString("GetWatchFolderEmptyText", resourceCulture); }
        internal static string NoDriveText { get { return ResourceManager.GetString("NoDriveText", resourceCulture); } }
        internal static string NotInstalledText() { return ResourceManager.GetString("NotInstalledText", resourceCulture); }
        internal static string OverallSpeedLabelText() { return ResourceManager.GetString("OverallSpeedLabelText", resourceCulture); }
        internal static string PresetLimitText() { return ResourceManager.GetString("PresetLimitText", resourceCulture); }
        internal static string ScheduledLimitText() { return ResourceManager.GetString("ScheduledLimitText", resourceCulture); }
        internal static string UnsupportedText() { return ResourceManager.GetString("UnsupportedText", resourceCulture); }
        internal static string UpdateRequiredText() { return ResourceManager.GetString("UpdateRequiredText", resourceCulture); }
        internal static string kqvPwOmB7fZ() { return ResourceManager.GetString("kqvPwOmB7fZ", resourceCulture); }
        internal static string nSvPn7bE7t7() { return ResourceManager.GetString("nSvPn7bE7t7", resourceCulture); }
        internal static string x4cPwAGunyd() { return ResourceManager.GetString("x4cPwAGunyd", resourceCulture); }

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
        internal static string DuplicateNzb() { return ResourceManager.GetString("DuplicateNzb", resourceCulture); }
        internal static string EepPn249MWC() { return ResourceManager.GetString("EepPn249MWC", resourceCulture); }
        internal static string FailureText() { return ResourceManager.GetString("FailureText", resourceCulture); }
        internal static string GetText25() { return ResourceManager.GetString("GetText25", resourceCulture); }
        internal static string r2lPnY53yDx() { return ResourceManager.GetString("r2lPnY53yDx", resourceCulture); }
        internal static string FallbackText { get { return ResourceManager.GetString("FallbackText", resourceCulture); } }
        internal static string GetText15() { return ResourceManager.GetString("GetText15", resourceCulture); }
    }
}
