/*
 * Serves PristupPravo, biometric and global configuration lookups by handing each request to a
 * server data pack built for that purpose. Each method creates a fresh pack, sets the record to
 * load for as ParentRecord (except the parameterless GetGlobalConfig), calls LoadData, and casts
 * the pack's Data to the declared return type. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class PristupPravoService : PristupPravoClient
    {
        /// <summary>
        /// The three GetPristupPravo overloads differ only in the pack type, chosen by the parent
        /// record's type. The cast assumes Data holds a List&lt;PristupPravoItem&gt;: another type
        /// throws InvalidCastException, and a null Data returns null.
        /// </summary>
        public override List<PristupPravoItem> GetPristupPravo(SkupinaSnimacu skupinaSnimacu)
        {
            PristupPravoSkupinaSnimacuServerDataPack dataPack = new PristupPravoSkupinaSnimacuServerDataPack();
            dataPack.ParentRecord = skupinaSnimacu;
            dataPack.LoadData();
            return (List<PristupPravoItem>)dataPack.Data;
        }

        public override List<PristupPravoItem> GetPristupPravo(SkupinaOpravneni skupinaOpravneni)
        {
            PristupPravoSkupinaOpravneniServerDataPack dataPack = new PristupPravoSkupinaOpravneniServerDataPack();
            dataPack.ParentRecord = skupinaOpravneni;
            dataPack.LoadData();
            return (List<PristupPravoItem>)dataPack.Data;
        }

        public override List<PristupPravoItem> GetPristupPravo(Identifikator identifikator)
        {
            PristupPravoIdentifikatorServerDataPack dataPack = new PristupPravoIdentifikatorServerDataPack();
            dataPack.ParentRecord = identifikator;
            dataPack.LoadData();
            return (List<PristupPravoItem>)dataPack.Data;
        }

        /// <summary>
        /// Same sequence for an Osoba. Data is cast to OsobaOtisky, so a null Data gives a null
        /// result.
        /// </summary>
        public override OsobaOtisky GetBiometrie(Osoba osoba)
        {
            OsobaBiometrieServerDataPack dataPack = new OsobaBiometrieServerDataPack();
            dataPack.ParentRecord = osoba;
            dataPack.LoadData();
            return (OsobaOtisky)dataPack.Data;
        }

        /// <summary>
        /// The parameter is written with its full Client.Core name, while the return type is
        /// resolved through the using directives. The parameter goes to the pack only as
        /// ParentRecord.
        /// </summary>
        public override GlobalniKonfigurace GetGlobalConfig(BRILAVIO.BriroVio.Client.Core.GlobalniKonfigurace globalniKonfigurace)
        {
            GlobalConfigAccessServerDataPack dataPack = new GlobalConfigAccessServerDataPack();
            dataPack.ParentRecord = globalniKonfigurace;
            dataPack.LoadData();
            return (GlobalniKonfigurace)dataPack.Data;
        }

        /// <summary>
        /// No ParentRecord is assigned before LoadData, so the pack keeps whatever default that
        /// property has.
        /// </summary>
        public override GlobalniKonfigurace GetGlobalConfig()
        {
            GlobalConfigAccessServerDataPack dataPack = new GlobalConfigAccessServerDataPack();
            dataPack.LoadData();
            return (GlobalniKonfigurace)dataPack.Data;
        }
    }
}
