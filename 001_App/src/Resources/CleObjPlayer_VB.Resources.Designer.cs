using System.Runtime.CompilerServices;

namespace Resources
{
    internal partial class LocalizedStrings
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string n4IPrVsmucj()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(81828), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string xRoPrk56eCn()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(81874), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string zRQPrKR3LMw()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(81922), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string RVnPrWsiHKf()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(81944), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string qKEPrBqbNxO()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(81986), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string cgbPrJabqxn()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82026), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string q3uPrxs3xsC()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82068), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ioJPrGPlquA()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82090), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string wI6PrpVp8On()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82136), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string AZTPrlCtPaZ()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82182), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string C1kPruZpUEL()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82236), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DSyPrebFy8u()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82296), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string yRsPrSy6NNH()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82356), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FwxPrjJ8jfN()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82408), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string AJ7Pr9T6GQD()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82458), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string vq3PrdWy0VA()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82482), resourceCulture);
        }

        internal static string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82502), resourceCulture);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MabPr5B4PHH()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82514), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string OwLPrfmSPOb()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82600), resourceCulture);
        }

        internal static string NewSearchEngine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82628), resourceCulture);
            }
        }

        internal static string No
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(65874), resourceCulture);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string jRoPrOcQ41k()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82662), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string QqFPrEaUWel()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82778), resourceCulture);
        }

        internal static string OK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(65512), resourceCulture);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string KZZPrUnLHdD()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82838), resourceCulture);
        }

        internal static string Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82894), resourceCulture);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string npxPrALRwcf()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82908), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string HdxPrzAw8iE()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82928), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PeSPIPVHndN()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82958), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string nk3PIsWLPPa()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82978), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NF0PI7ZBAs8()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(82990), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string OhtPIIW9gdJ()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83016), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string zIvPIFgiheW()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83124), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MNQPIn5bsV6()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83238), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string RrqPIb29bAT()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83346), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string APGPIywE5fl()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83464), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string vuBPICyU8f3()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83572), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DtOPIXgcdj0()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83680), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PapPINwJt1d()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83788), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string pFLPIaqHCB8()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83892), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string h8dPIDnH9Ds()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(83996), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DllPIMUUmcM()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84052), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string WJUPIh0Do1W()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84108), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string h7bPI2Oqtw0()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84168), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Pr2PIYWxhRr()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84236), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string wyJPIiaWtES()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84284), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string zntPI8ev9lZ()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84346), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string v5dPIve233n()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84408), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FWJPI6IQ8vw()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84476), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LL7PImWBICD()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84556), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string zQKPI5xsVvV()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84602), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string kD0PIf0q8x1()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84658), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BDFPIcH07OK()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84714), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UXpPIOAoiae()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84770), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string s7cPIEPn83x()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84826), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SBgPItJdEj6()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84882), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Hk8PI3OOo2c()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84938), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TUfPIAkbvhn()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(84994), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string xafPIzyu7IQ()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(85058), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string gqEPqPe1uXS()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(85122), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string lvtPqsM7AWB()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(85186), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UAVPq7nkrt1()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(85250), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string cf2PqIkld8C()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(85314), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LRaPqFwNIQb()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(85378), resourceCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string nEPPqnxfcNT()
        {
            return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(85442), resourceCulture);
        }
    }
}
