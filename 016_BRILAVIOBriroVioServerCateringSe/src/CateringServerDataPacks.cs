using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientDataPacks;
using Global = BRILAVIO.BriroVio.Server.Global;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    /// <summary>
    /// Serverové balíky stravování: podřízené záznamy rodiče načtené procedurou proc_{vazba}Select(ID rodiče).
    /// </summary>
    abstract class CateringServerDataPack : ServerBlockDataPack
    {
        protected BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

        public override Global.ServerDataPack.Direction LoadDirection { get { return Global.ServerDataPack.Direction.Detail; } }

        /// <summary>
        /// Id podřízených záznamů (sloupec sloupec) rodiče podle vazby.
        /// </summary>
        protected List<Guid> Vazby(string vazba, string sloupec)
        {
            List<Guid> ids = new List<Guid>();
            DbCommand command = dataAccess.CreateCommandProc("proc_" + vazba + "Select");
            dataAccess.CreateParameter(command, "ID_Parent", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader) { ids.Add(reader.Get<Guid>(sloupec)); });
            return ids;
        }
    }

    class DruhJidlaTypyJidelServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(DruhJidla); } }
        protected override void Load() { Data = new TypJidlaService(dataAccess).GetRecords(Vazby("DruhJidlaTypJidla", "ID_TypJidla")); }
    }

    class TypJidlaVydejnyServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(TypJidla); } }
        protected override void Load() { Data = new VydejnaService(dataAccess).GetRecords(Vazby("TypJidlaVydejna", "ID_Vydejna")); }
    }

    class VydejnyTypyJidelServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Vydejna); } }
        protected override void Load() { Data = new TypJidlaService(dataAccess).GetRecords(Vazby("VydejnaTypJidla", "ID_TypJidla")); }
    }

    class VydejnyVydejniMistaServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Vydejna); } }
        protected override void Load() { Data = new VydejniMistoService(dataAccess).GetRecords(Vazby("VydejnaVydejniMisto", "ID_VydejniMisto")); }
    }

    class PokrmSkupinyPokrmuServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Pokrm); } }
        protected override void Load() { Data = new SkupinaPokrmuService(dataAccess).GetRecords(Vazby("PokrmSkupinaPokrmu", "ID_SkupinaPokrmu")); }
    }

    /// <summary>
    /// Strukturovaná cena typu jídla nebo pokrmu (podle jeho ID_Cena); bez ceny null.
    /// </summary>
    class CenaStrukturovanaServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(CenaStrukturovana); } }
        protected override void Load()
        {
            Guid idCena = ParentRecord is Pokrm ? ((Pokrm)ParentRecord).ID_Cena : ((TypJidla)ParentRecord).ID_Cena;
            CenaStrukturovana cena = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_CenaSelect");
            dataAccess.CreateParameter(command, "ID_Cena", BaseDbType.Guid, ParameterDirection.Input, false, idCena);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                cena = new CenaStrukturovana(reader.Get<Guid>("ID_Cena"));
                cena.PlnaCena = reader.Get<decimal>("PlnaCena");
                cena.SazbaDPH = reader.Get<decimal>("SazbaDPH");
                cena.CastkaDPH = reader.Get<decimal>("CastkaDPH");
                cena.ZakladDPH = reader.Get<decimal>("ZakladDPH");
                cena.CastkaPotraviny = reader.Get<decimal>("CastkaPotraviny");
                cena.CastkaRezie1 = reader.Get<decimal>("CastkaRezie1");
                cena.CastkaRezie2 = reader.Get<decimal>("CastkaRezie2");
                cena.IsUse = reader.Get<bool>("IsUse");
                cena.SetChangedFalse();
            });
            Data = cena;
        }
    }

    class FotografieCateringServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Pokrm); } }
        protected override void Load()
        {
            Fotografie fotografie = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_PokrmFotografieSelect");
            dataAccess.CreateParameter(command, "ID_Parent", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                fotografie = new Fotografie(reader.Get<byte[]>("Foto"), reader.Get<DateTime?>("CasAktualizace"));
            });
            Data = fotografie;
        }
    }

    /// <summary>
    /// Jídla jídelníčku: pokrm, typ jídla, porce a objednací kód.
    /// </summary>
    class JidelnicekJidloServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Jidelnicek); } }
        protected override void Load()
        {
            JidelnicekDetail detail = new JidelnicekDetail(ParentRecord.IdRecord);
            detail.Jidla = new List<Jidlo>();
            DbCommand command = dataAccess.CreateCommandProc("proc_JidelnicekJidloSelect");
            dataAccess.CreateParameter(command, "ID_Parent", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                Jidlo jidlo = new Jidlo(reader.Get<Guid>("ID_JidelnicekJidlo"));
                jidlo.Pokrm = new PokrmService(dataAccess).Get(reader.Get<Guid>("ID_Pokrm"), Guid.Empty, false);
                jidlo.TypJidla = new TypJidlaService(dataAccess).Get(reader.Get<Guid>("ID_TypJidla"), Guid.Empty, false);
                jidlo.MaxPorci = reader.Get<int>("MaxPorci");
                jidlo.RezervaPorci = reader.Get<int>("RezervaPorci");
                jidlo.ObjednavaciKod = reader.Get<string>("ObjednavaciKod");
                detail.Jidla.Add(jidlo);
            });
            Data = detail;
        }
    }

    /// <summary>
    /// Platné parametry kategorie (od data PlatnostOd).
    /// </summary>
    class SeznamParametruKategorieServerDataPack : CateringServerDataPack
    {
        public override Type ParentType { get { return typeof(Kategorie); } }
        protected override void Load()
        {
            List<SeznamParmetruKategorie> seznam = new List<SeznamParmetruKategorie>();
            DbCommand command = dataAccess.CreateCommandProc("proc_KategorieParametrSelect");
            dataAccess.CreateParameter(command, "ID_Parent", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                SeznamParmetruKategorie parametry = new SeznamParmetruKategorie(reader.Get<Guid>("ID_KategorieParametr"));
                parametry.PlatnostOd = reader.Get<DateTime>("PlatnostOd");
                parametry.KoeficientPorce = reader.Get<decimal>("KoeficientPorce");
                parametry.SazbaDPH = reader.Get<decimal>("SazbaDPH");
                parametry.MaxPorciJidla = reader.Get<int>("MaxPorciJidla");
                parametry.ZakazRuseniObj = reader.Get<bool>("ZakazRuseniObj");
                seznam.Add(parametry);
            });
            Data = seznam;
        }
    }
}
