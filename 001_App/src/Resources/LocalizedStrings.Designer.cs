namespace Resources {
    internal partial class LocalizedStrings {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject01() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(78924), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString01() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(78968), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject02() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(79000), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceObject01() {
            return ((string)(GetResourceObject(GetManager(), global::Resources2.ResourceStrings.GetString2(79040), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString02() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(79088), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString01() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(79136), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString02() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(79186), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject03() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(79232), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceObject02() {
            return ((string)(GetResourceObject(GetManager(), global::Resources2.ResourceStrings.GetString2(79260), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString03() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(79294), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceObject03() {
            return ((string)(GetResourceObject(GetManager(), global::Resources2.ResourceStrings.GetString2(79348), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject04() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(79376), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString03() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(79422), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString04() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(79484), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject05() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(79526), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString04() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(79572), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString05() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(79618), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString05() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(79664), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceObject04() {
            return ((string)(GetResourceObject(GetManager(), global::Resources2.ResourceStrings.GetString2(79708), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString06() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(79742), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString06() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(79788), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject06() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(79810), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString07() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(79842), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString08() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(79890), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString07() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(79948), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString08() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(79994), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject07() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(80042), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject08() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(80100), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString09() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(80138), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString09() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(80170), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString10() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(80198), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject09() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(80250), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject10() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(80278), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString10() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(80304), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString11() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(80340), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString11() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(80368), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject11() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(80436), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject12() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(80472), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString12() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(80510), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceObject05() {
            return ((string)(GetResourceObject(GetManager(), global::Resources2.ResourceStrings.GetString2(80590), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString13() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(80640), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject13() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(80694), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString12() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(80736), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceObject06() {
            return ((string)(GetResourceObject(GetManager(), global::Resources2.ResourceStrings.GetString2(80782), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString14() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(80818), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString13() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(80842), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject14() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(80890), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString15() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(80944), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject15() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(80980), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString16() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(81030), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString17() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(81090), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString18() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(81146), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject16() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(81190), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject17() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(81238), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject18() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(81282), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString19() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(81336), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString14() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(81378), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject19() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(81424), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject20() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(81470), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceObject07() {
            return ((string)(GetResourceObject(GetManager(), global::Resources2.ResourceStrings.GetString2(81516), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject21() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(81562), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString20() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(81636), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ManagerResourceString15() {
            return ((string)(((global::System.Resources.ResourceManager)GetManager()).GetString(global::Resources2.ResourceStrings.GetString2(81676), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceObject22() {
            return ((string)(GetResourceObject(ResourceManager, global::Resources2.ResourceStrings.GetString2(81714), resourceCulture)));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DefaultResourceString21() {
            return ((string)(ResourceManager.GetString(global::Resources2.ResourceStrings.GetString2(81784), resourceCulture)));
        }
    }
}
