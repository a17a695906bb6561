/*
 * Supplies PruchodPravo data in two ways. The OrgStruktura, HwStruktura, SkupinaSnimacu and link
 * lists are read directly through stored procedures on the held BaseDataAccess. Each maps result
 * rows to item objects by column ordinals resolved once per result set. The GetPodminenePruchody
 * and GetSoucasnePruchody lists instead come from server data packs loaded for a parent record.
 * GetEditData combines the three private list readers into one object for an editor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    public class PruchodPravoService : PruchodPravoClient
    {
        /// <summary>
        /// Used by every stored-procedure read in this class. It is set only in the constructors
        /// and has no setter, so it stays fixed for the service's lifetime.
        /// </summary>
        private BaseDataAccess dataAccess;

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
        }

        /// <summary>
        /// The default constructor takes the shared BaseDataAccess.DataAccess instance; the other
        /// overload accepts one from the caller.
        /// </summary>
        public PruchodPravoService()
            : base()
        {
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        public PruchodPravoService(BaseDataAccess dataAccess)
            : base()
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Runs three separate queries one after another. OrgStruktura is filtered by idObjekt; the
        /// HwStruktura and SkupinaSnimacu lists are read in full.
        /// </summary>
        public override PruchodPravoEditData GetEditData(PruchodPravoTyp typ, Guid? idObjekt, Guid idUzivatel)
        {
            PruchodPravoEditData data = new PruchodPravoEditData(GetOrgStruktura(idObjekt), GetHwStruktura(), GetSkupinaSnimacu());
            return data;
        }

        public override List<PruchodPravoSkupinaSnimacuHwStrukturaItem> GetSkupinaSnimacuHwStruktura()
        {
            List<PruchodPravoSkupinaSnimacuHwStrukturaItem> retVal = new List<PruchodPravoSkupinaSnimacuHwStrukturaItem>();
            // Yields one item per row, pairing a SkupinaSnimacu id with a HwStruktura id. An empty
            // result gives an empty list, never null.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PravoPruchodSkSnimHwStrSelectList");
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Ordinals are looked up once, before the loop, so rows are read by index. A
                // missing column throws here, before any row is read.
                int colID_SkupinaSnimacu = reader.GetOrdinal("ID_SkupinaSnimacu");
                int colID_HwStruktura = reader.GetOrdinal("ID_HwStruktura");
                RowDataReader row = new RowDataReader(reader);
                PruchodPravoSkupinaSnimacuHwStrukturaItem item;
                // row.ReadNext is tested before reader.Read(). When it turns false, the &&
                // short-circuits and the loop stops without advancing the reader.
                while (row.ReadNext && reader.Read())
                {
                    item = new PruchodPravoSkupinaSnimacuHwStrukturaItem(row.Get<Guid>(colID_SkupinaSnimacu), row.Get<Guid>(colID_HwStruktura));
                    retVal.Add(item);
                }
            });
            return retVal;
        }

        /// <summary>
        /// The three GetPodminenePruchody overloads share PodminenePruchodyServerDataPack. They
        /// differ only in the ParentRecord they hand it: an Osoba, a Vozidlo or an
        /// OrganizacniStruktura.
        /// </summary>
        public override List<PruchodPravoItem> GetPodminenePruchody(Osoba osoba, Guid idUzivatel)
        {
            PodminenePruchodyServerDataPack dataPack = new PodminenePruchodyServerDataPack();
            dataPack.ParentRecord = osoba;
            dataPack.LoadData();
            return (List<PruchodPravoItem>)dataPack.Data;
        }

        public override List<PruchodPravoItem> GetPodminenePruchody(Vozidlo vozidlo, Guid idUzivatel)
        {
            PodminenePruchodyServerDataPack dataPack = new PodminenePruchodyServerDataPack();
            dataPack.ParentRecord = vozidlo;
            dataPack.LoadData();
            return (List<PruchodPravoItem>)dataPack.Data;
        }

        public override List<PruchodPravoItem> GetPodminenePruchody(OrganizacniStruktura organizacniStruktura, Guid idUzivatel)
        {
            PodminenePruchodyServerDataPack dataPack = new PodminenePruchodyServerDataPack();
            dataPack.ParentRecord = organizacniStruktura;
            dataPack.LoadData();
            return (List<PruchodPravoItem>)dataPack.Data;
        }

        /// <summary>
        /// GetSoucasnePruchody follows the same pattern with SoucasnePruchodyServerDataPack for an
        /// Osoba or a Vozidlo. The cast throws if Data holds anything other than a
        /// List&lt;PruchodPravoItem&gt;.
        /// </summary>
        public override List<PruchodPravoItem> GetSoucasnePruchody(Osoba osoba, Guid idUzivatel)
        {
            SoucasnePruchodyServerDataPack dataPack = new SoucasnePruchodyServerDataPack();
            dataPack.ParentRecord = osoba;
            dataPack.LoadData();
            return (List<PruchodPravoItem>)dataPack.Data;
        }

        public override List<PruchodPravoItem> GetSoucasnePruchody(Vozidlo vozidlo, Guid idUzivatel)
        {
            SoucasnePruchodyServerDataPack dataPack = new SoucasnePruchodyServerDataPack();
            dataPack.ParentRecord = vozidlo;
            dataPack.LoadData();
            return (List<PruchodPravoItem>)dataPack.Data;
        }

        /// <summary>
        /// qIdOwner is added only when idObjekt has a value. With a null idObjekt, the procedure is
        /// called with no parameters at all.
        /// </summary>
        private List<PruchodPravoOrganizacniStrukturaItem> GetOrgStruktura(Guid? idObjekt)
        {
            List<PruchodPravoOrganizacniStrukturaItem> retVal = new List<PruchodPravoOrganizacniStrukturaItem>();
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PravoPruchodOrgStrSelectList");
            if (idObjekt != null)
            {
                dataAccess.CreateParameter(cmd, "qIdOwner", BaseDbType.Guid, ParameterDirection.Input, false, idObjekt);
            }
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                int colID_Objekt = reader.GetOrdinal("ID_Objekt");
                // ParentID is read as Guid? because a row may have no parent, for example at the
                // top of the structure.
                int colParentId = reader.GetOrdinal("ParentID");
                int colNazev = reader.GetOrdinal("Nazev");
                int colImageIndex = reader.GetOrdinal("ImageIndex");
                int colStructNodeCode = reader.GetOrdinal("StructNodeCode");
                int colStav = reader.GetOrdinal("Stav");
                int colTypObjekt = reader.GetOrdinal("TypObjekt");
                RowDataReader row = new RowDataReader(reader);
                PruchodPravoOrganizacniStrukturaItem item;
                while (row.ReadNext && reader.Read())
                {
                    // TypObjekt is read as an int and cast straight to PruchodPravoTypObjekt. An
                    // int with no matching enum member still casts without error. The constructor
                    // takes image index before name, which differs from the ordinal lookup order
                    // above.
                    item = new PruchodPravoOrganizacniStrukturaItem(row.Get<Guid>(colID_Objekt), row.Get<Guid?>(colParentId), row.Get<Int32>(colImageIndex), row.Get<String>(colNazev), row.Get<String>(colStructNodeCode), (PruchodPravoTypObjekt)row.Get<Int32>(colTypObjekt));
                    retVal.Add(item);
                }
            });
            return retVal;
        }

        private List<PruchodPravoHwStrukturaItem> GetHwStruktura()
        {
            List<PruchodPravoHwStrukturaItem> retVal = new List<PruchodPravoHwStrukturaItem>();
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PravoPruchodHwStrSelectList");
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                int colID_HwStruktura = reader.GetOrdinal("ID_HwStruktura");
                // ID_HwNadStruktura is nullable, like ParentID in GetOrgStruktura, and becomes
                // each HwStruktura item's parent link.
                int colID_HwNadStruktura = reader.GetOrdinal("ID_HwNadStruktura");
                int colNazev = reader.GetOrdinal("Nazev");
                int colImageIndex = reader.GetOrdinal("ImageIndex");
                int colHwStructNodeCode = reader.GetOrdinal("HwStructNodeCode");
                int colHwStructNodeCodeLength = reader.GetOrdinal("HwStructNodeCodeLength");
                int colStav = reader.GetOrdinal("Stav");
                RowDataReader row = new RowDataReader(reader);
                PruchodPravoHwStrukturaItem item;
                while (row.ReadNext && reader.Read())
                {
                    item = new PruchodPravoHwStrukturaItem(row.Get<Guid>(colID_HwStruktura), row.Get<Guid?>(colID_HwNadStruktura), row.Get<Int32>(colImageIndex), row.Get<String>(colNazev), row.Get<String>(colHwStructNodeCode));
                    retVal.Add(item);
                }
            });
            return retVal;
        }

        private List<PruchodPravoSkupinaSnimacuItem> GetSkupinaSnimacu()
        {
            List<PruchodPravoSkupinaSnimacuItem> retVal = new List<PruchodPravoSkupinaSnimacuItem>();
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PravoPruchodSkSnimSelectList");
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                int colID_SkupinaSnimacu = reader.GetOrdinal("ID_SkupinaSnimacu");
                int colNazev = reader.GetOrdinal("Nazev");
                int colImageIndex = reader.GetOrdinal("ImageIndex");
                int colStav = reader.GetOrdinal("Stav");
                RowDataReader row = new RowDataReader(reader);
                PruchodPravoSkupinaSnimacuItem item;
                while (row.ReadNext && reader.Read())
                {
                    // Each SkupinaSnimacu item is built from the id and Nazev only.
                    item = new PruchodPravoSkupinaSnimacuItem(row.Get<Guid>(colID_SkupinaSnimacu), row.Get<String>(colNazev));
                    retVal.Add(item);
                }
            });
            return retVal;
        }
    }
}
