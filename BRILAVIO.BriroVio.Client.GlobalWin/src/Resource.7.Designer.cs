namespace BRILAVIO.BriroVio.Client.GlobalWin {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resource {
        
        /// <summary>
        ///   Looks up a localized string similar to - AdresaId : {0}
        ///- AdresovyBodId : {1}
        ///- Adresar : {2}
        ///- CasOd : {3}
        ///- CasDo : {4}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3060_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3060_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suchá míle.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3065 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - TypKod : {0}
        ///- Náměry Texnet : {1}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3065_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3065_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Úhrnový náměr.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3070 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3070_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3070_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Avízo závady.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3080 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Stav : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3080_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3080_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data zápisu.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3090 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum měření od : {0}
        ///- Datum měření do : {1}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3090_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3090_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sektory.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3100 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Kód : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3100_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3100_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Závady - vývoj stavu.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3110 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Od : {0}
        ///- Zavada : {1}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3110_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3110_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Souhrn poruch s efektem &quot;Celkem&quot; (nově nenávěstěné nebo povinně nesvítící návěstidla).
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3120 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Dané závady : {0}
        ///- Dané návěstidlo : {1}
        ///- Omezení : {2}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3120_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3120_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projekt včetně revizí - konstrukce.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3130 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Stav : {0}
        ///- Datum : {1}
        ///- Projekt : {2}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3130_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3130_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projekt včetně revizí - text &amp; čísla prvků.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3140 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3140", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Stav : {0}
        ///- Datum : {1}
        ///- Projekt : {2}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3140_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3140_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kritická návěst.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3145 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3145", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - KritGroupId : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3145_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3145_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Riziková návěst.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3147 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3147", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Rizikove : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3147_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3147_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nepovinná návěst.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3150 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - KritGroupId : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3150_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3150_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zastavení.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3160 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3160", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - ZbrzdZele : {0}
        ///- ZbrzdOrange : {1}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3160_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3160_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anglický text/Číslo návěsti.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3170 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3170", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - KritGroupId : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3170_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3170_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AB Texnet.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3175 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3175", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - TypKod : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3175_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3175_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doba jízdy.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3180 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Cas : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v3180_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3180_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zobrazení vozu a vlaku  v mapě.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix oblasti výluk.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Adresa : {0}
        ///- Datum od : {1}
        ///- Datum do : {2}
        ///- Zdroj : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4010_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4010_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adresní body závad.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - SKP : {0}
        ///- Závada : {1}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4020_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4020_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Náměry  Texnet.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum : {0}
        ///- Hodnota : {1}
        ///- Měřící systém : {2}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4030_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4030_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stavy zápisů.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4040 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum : {0}
        ///- Stav zápisu : {1}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4040_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4040_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soupis kusových závad.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4050 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Adresní bod : {0}
        ///- Závady : {1}
        ///- Datum od : {2}
        ///- Datum do : {3}
        ///- Zdroj : {4}
        ///- Kategorie : {5}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4050_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4050_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signály.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4060 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum : {0}
        ///- Výstup : {1}
        ///- Prvky : {2}
        ///- Závada : {3}
        ///- SKP : {4}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4060_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4060_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Otevřená místa.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4065 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum : {0}
        ///- MístoId : {1}
        ///- OMKod : {2}
        ///- Závada : {3}
        ///- SKP : {4}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4065_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4065_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poloha/rychlost.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4070 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum : {0}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4070_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4070_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stavové záznamy vlaků.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4080 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum : {0}
        ///- Stav : {1}
        ///- Závada : {2}
        ///- Vozidla : {3}
        ///- Vozidla (return) : {4}
        ///- Vozidla (execution) : {5}
        ///- SKP : {6}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4080_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4080_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Historie záznamů vlaků.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4090 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum od : {0}
        ///- Datum do : {1}
        ///- Závada : {2}
        ///- SKP : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4090_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4090_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mendosy.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4100 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum od : {0}
        ///- Datum do : {1}
        ///- Mendosa : {2}
        ///- SKP : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4100_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4100_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Správy/závady.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4110 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Od : {0}
        ///- Do : {1}
        ///- Závada : {2}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4110_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4110_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výstupy (aktivní úseky a body).
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4120 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Mendosy : {0}
        ///- IZ : {1}
        ///- KVC : {2}
        ///- OZ : {3}
        ///- RVC : {4}
        ///- SKP : {5}
        ///- SP : {6}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4120_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4120_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky - bloky.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4130 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - BlokId : {0}
        ///- Zavady : {1}
        ///- Datum od : {2}
        ///- Datum do : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4130_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4130_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky – bloky (stavy).
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4140 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4140", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - BlokId : {0}
        ///- Stav : {1}
        ///- Datum od : {2}
        ///- Datum do : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4140_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4140_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky - úseky.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4145 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4145", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Id : {0}
        ///- Zavady : {1}
        ///- Datum od : {2}
        ///- Datum do : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4145_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4145_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky – úseky (stavy).
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4147 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4147", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Id : {0}
        ///- Stav : {1}
        ///- Datum od : {2}
        ///- Datum do : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4147_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4147_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky - body.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4150 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Id : {0}
        ///- Zavady : {1}
        ///- Datum od : {2}
        ///- Datum do : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4150_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4150_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky – body (stavy).
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4160 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4160", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Id : {0}
        ///- Stav : {1}
        ///- Datum od : {2}
        ///- Datum do : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4160_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4160_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky - zbrzďovací body.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4170 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4170", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Id : {0}
        ///- Zavady : {1}
        ///- Datum od : {2}
        ///- Datum do : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4170_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4170_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky – zbrzďovací body (stavy).
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4175 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4175", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Id : {0}
        ///- Stav : {1}
        ///- Datum od : {2}
        ///- Datum do : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4175_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4175_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výhybky žel.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4180 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Datum od : {0}
        ///- Datum do : {1}
        ///- OblastId : {2}
        ///- SKP : {3}.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v4180_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4180_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analýza  a směrování  závad.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v5000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v5000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Závady – analýza.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v5010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v5010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Závady – směrování.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v5020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v5020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Závady – editační nástroje.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v5030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v5030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Česká pošta - nastavení.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Česká pošta - přijaté poštovní dokumenty.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Česká pošta - záznamy.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Česká pošta - okruhy.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lokality.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6040 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pracoviště.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6050 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Technologie – aktualizace.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6060 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Technologie – aktualizace – vyrobky.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6070 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Technologie – aktualizace - závady.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6080 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Úseky.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6090 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oblasti výluk.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6100 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oblasti výluk – oprávnění.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6110 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skupina oblastí výluk – oprávnění.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6120 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Nothing&gt;.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6130 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dopravní cesty.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6140 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6140", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zdroje výluk – oprávnění.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6150 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skupina oblastí výluk – zdroje výluk.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6160 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6160", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zdroje výluk – oprávnění.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6170 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6170", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix oblasti výluk – skupiny zdrojů.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6180 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zdroje výluk a dopravní cesty – oprávnění.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v6190 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6190", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adresární stromy.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v7000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adresní strom PTZ.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v7010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adresní strom PMS.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v7020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v7030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky adresního stromu.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v7040 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body adresního stromu.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v7050 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvky adresního stromu - Texnet.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v7060 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body adresního stromu - Texnet.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v7070 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lokace - revize.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v8000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nevýrobní lokace - revize.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v8010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stav schválení.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v8015 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revize - uzel.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v8020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapy.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v8022 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzel - Externí kódy.
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_v8024 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Změnil : .
        /// </summary>
        internal static string AgendaItemPrvek_AdresovyBod_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Čas změny.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objekt provedení.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_CinnostObjekt {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_CinnostObjekt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Číslo.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_Cislo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Cislo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum do.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_DatumDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_DatumDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum od.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_DatumOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_DatumOd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Popis.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_Popis {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Popis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stornováno.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_Storno {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Storno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Změnil.
        /// </summary>
        internal static string AgendaItemPrvek_Cinnost_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Čas změny.
        /// </summary>
        internal static string AgendaItemPrvek_CinnostTyp_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum do.
        /// </summary>
        internal static string AgendaItemPrvek_CinnostTyp_DatumDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_DatumDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum od.
        /// </summary>
        internal static string AgendaItemPrvek_CinnostTyp_DatumOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_DatumOd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string AgendaItemPrvek_CinnostTyp_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Popis.
        /// </summary>
        internal static string AgendaItemPrvek_CinnostTyp_Popis {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Popis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka.
        /// </summary>
        internal static string AgendaItemPrvek_CinnostTyp_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zkratka.
        /// </summary>
        internal static string AgendaItemPrvek_CinnostTyp_Zkratka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Zkratka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Změnil.
        /// </summary>
        internal static string AgendaItemPrvek_CinnostTyp_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Čas změny.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dnu předem.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_DnuPredem {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_DnuPredem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typy.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_DpDruhJidlaTypy {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_DpDruhJidlaTypy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednání do.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_ObjednaniDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_ObjednaniDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pořadí.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_PoradiDruhu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_PoradiDruhu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rušení do.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_RuseniDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_RuseniDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stav.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_Stav", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdej do.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_VydejDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_VydejDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdej od.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_VydejOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_VydejOd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Změna výdejny do.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_ZmenaVydejnyDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_ZmenaVydejnyDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Změnil.
        /// </summary>
        internal static string AgendaItemPrvek_DruhJidla_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Čas změny.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniHlaseni_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniHlaseni_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text (CZ).
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniHlaseni_CZText {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniHlaseni_CZText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text (DE).
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniHlaseni_DEText {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniHlaseni_DEText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text (EN).
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniHlaseni_ENText {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniHlaseni_ENText", resourceCulture);
            }
        }
    }
}
