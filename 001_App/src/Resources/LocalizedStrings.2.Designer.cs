namespace Resources {
    internal partial class LocalizedStrings {
        
        internal static string ResourceText012() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(85506), DsXPVbZAk69);
        }
        
        internal static string ResourceText02() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(85570), DsXPVbZAk69);
        }
        
        internal static string ResourceText03() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(85630), DsXPVbZAk69);
        }
        
        internal static string ResourceText04() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(85690), DsXPVbZAk69);
        }
        
        internal static string ResourceText052() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(85744), DsXPVbZAk69);
        }
        
        internal static string ResourceText06() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(85798), DsXPVbZAk69);
        }
        
        internal static string ResourceText07() {
            return (string)GetStringWithCulture(GetResourceManager(), global::Resources2.ResourceStrings.GetString2(85852), DsXPVbZAk69);
        }
        
        internal static string ResourceText08() {
            return (string)GetStringWithCulture(GetResourceManager(), global::Resources2.ResourceStrings.GetString2(85906), DsXPVbZAk69);
        }
        
        internal static string ResourceText092() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(85966), DsXPVbZAk69);
        }
        
        internal static string ResourceText102() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(85986), DsXPVbZAk69);
        }
        
        internal static string ResourceText112() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(86030), DsXPVbZAk69);
        }
        
        internal static string ResourceText122() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(86060), DsXPVbZAk69);
        }
        
        internal static string ResourceText13() {
            return (string)GetStringWithCulture(GetResourceManager(), global::Resources2.ResourceStrings.GetString2(86106), DsXPVbZAk69);
        }
        
        internal static string ResourceText142() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(86142), DsXPVbZAk69);
        }
        
        internal static string ResourceText15() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(86196), DsXPVbZAk69);
        }
        
        internal static string ResourceText162() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(86252), DsXPVbZAk69);
        }
        
        internal static string ResourceText17() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(86274), DsXPVbZAk69);
        }
        
        internal static string Remove {
            get {
                return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(86356), DsXPVbZAk69);
            }
        }
        
        internal static string ResourceText18() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(86372), DsXPVbZAk69);
        }
        
        internal static string ResourceText19() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(86406), DsXPVbZAk69);
        }
        
        internal static string ResourceText202() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(86438), DsXPVbZAk69);
        }
        
        internal static string ResourceText21() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(86462), DsXPVbZAk69);
        }
        
        internal static string ResourceText222() {
            return (string)GetStringWithCulture(GetResourceManager(), global::Resources2.ResourceStrings.GetString2(86504), DsXPVbZAk69);
        }
        
        internal static string ResourceText232() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(86526), DsXPVbZAk69);
        }
        
        internal static string ResourceText24() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(86582), DsXPVbZAk69);
        }
        
        internal static string ResourceText25() {
            return (string)GetStringWithCulture(GetResourceManager(), global::Resources2.ResourceStrings.GetString2(86620), DsXPVbZAk69);
        }
        
        internal static string ResourceText262() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(86652), DsXPVbZAk69);
        }
        
        internal static string Resume {
            get {
                return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(86686), DsXPVbZAk69);
            }
        }
        
        internal static string ResourceText272() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(86702), DsXPVbZAk69);
        }
        
        internal static string StatUpd() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(86756), DsXPVbZAk69);
        }
        
        internal static string ResourceText312() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(86888), DsXPVbZAk69);
        }
        
        internal static string ResourceText32() {
            return (string)GetStringWithCulture(GetResourceManager(), global::Resources2.ResourceStrings.GetString2(86898), DsXPVbZAk69);
        }
        
        internal static string ResourceText332() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(86940), DsXPVbZAk69);
        }
        
        internal static string ResourceText34() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(86956), DsXPVbZAk69);
        }
        
        internal static string ResourceText35() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(87104), DsXPVbZAk69);
        }
        
        internal static string ResourceText36() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(87132), DsXPVbZAk69);
        }
        
        internal static string ResourceText372() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(87192), DsXPVbZAk69);
        }
        
        internal static string ResourceText382() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(87282), DsXPVbZAk69);
        }
        
        internal static string ResourceText39() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(87304), DsXPVbZAk69);
        }
        
        internal static string ResourceText402() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(87338), DsXPVbZAk69);
        }
        
        internal static string UpgTo4() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(87432), DsXPVbZAk69);
        }
        
        internal static string ResourceText42() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(87586), DsXPVbZAk69);
        }
        
        internal static string ResourceText432() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(87602), DsXPVbZAk69);
        }
        
        internal static string ResourceText442() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(87716), DsXPVbZAk69);
        }
        
        internal static string ResourceText452() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(87740), DsXPVbZAk69);
        }
        
        internal static string Size {
            get {
                return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(66520), DsXPVbZAk69);
            }
        }
        
        internal static string ResourceText462() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(87772), DsXPVbZAk69);
        }
        
        internal static string ResourceText472() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(87846), DsXPVbZAk69);
        }
        
        internal static string ResourceText48() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(87860), DsXPVbZAk69);
        }
        
        internal static string ResourceText492() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(87884), DsXPVbZAk69);
        }
        
        internal static string Status {
            get {
                return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(88004), DsXPVbZAk69);
            }
        }
        
        internal static string ResourceText50() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(88020), DsXPVbZAk69);
        }
        
        internal static string ResourceText51() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(88034), DsXPVbZAk69);
        }
        
        internal static string ResourceText52() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(88048), DsXPVbZAk69);
        }
        
        internal static string AlertCap() {
            return (string)GetStringWithCulture(GetResourceManager(), global::Resources2.ResourceStrings.GetString2(88068), DsXPVbZAk69);
        }
        
        internal static string ResourceText54() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(88078), DsXPVbZAk69);
        }
        
        internal static string ResourceText552() {
            return ((global::System.Resources.ResourceManager)GetResourceManager()).GetString(global::Resources2.ResourceStrings.GetString2(88114), DsXPVbZAk69);
        }
        
        internal static string ResourceText56() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(88190), DsXPVbZAk69);
        }
        
        internal static string ResourceText57() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(88202), DsXPVbZAk69);
        }
        
        internal static string ResourceText58() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(88312), DsXPVbZAk69);
        }
        
        internal static string Already_Have_A_Premium_Account() {
            return ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(88420), DsXPVbZAk69);
        }
        
        internal static string ResourceText60() {
            return (string)GetStringWithCulture(GetResourceManager(), global::Resources2.ResourceStrings.GetString2(88502), DsXPVbZAk69);
        }
        
        internal static string ResourceText61() {
            return (string)GetStringWithCulture(GetResourceManager(), global::Resources2.ResourceStrings.GetString2(88620), DsXPVbZAk69);
        }
        
        internal static string ResourceText62() {
            return (string)GetStringWithCulture(ResourceManager, global::Resources2.ResourceStrings.GetString2(88662), DsXPVbZAk69);
        }
    }
}
