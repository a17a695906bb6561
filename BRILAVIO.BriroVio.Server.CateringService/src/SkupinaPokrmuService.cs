/*
 * Serves the catering agenda for dish groups (SkupinaPokrmu) on the server, reading, inserting,
 * updating, deleting and restoring group records through stored procedures on one BaseDataAccess.
 * ExecRecord is the entry for client edit requests and sends each to a private Insert, Update or
 * Delete, each of which runs its checks first and returns early with a response if they report a
 * problem. Get and GetRecords build SkupinaPokrmu objects from reader rows, wrapping property
 * assignment in LockChanging/UnlockChanging and copying the agenda's user-defined columns.
 * RestoreRecord reads a record from history and reinserts it under its original id together with
 * its embedded data packs. The dishes of a group are loaded and saved through a separate data pack
 * class declared first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientDataPacks;
using BRILAVIO.BriroVio.Client.Catering;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    /// <summary>
    /// Embedded data pack holding the dishes of one SkupinaPokrmu; it loads them through
    /// PokrmService and saves group-to-dish links.
    /// </summary>
    class SkupinaPokrmuPokrmyServerDataPack : CateringServerDataPack
    {
        
        public override Type ParentType { get { return typeof(SkupinaPokrmu); } }
        public override string PrvekAlias { get { return "DpSkupinaPokrmuPokrmy"; } }
        /// <summary>
        /// Saving writes the link rows of the SkupinaPokrmuPokrm table, pairing ID_SkupinaPokrmu
        /// with ID_Pokrm; idZmenil is not passed on.
        /// </summary>
        public override void Save(BaseDataAccess dataAccess, Guid idZmenil) { UlozitVazby(dataAccess, "SkupinaPokrmuPokrm", "ID_SkupinaPokrmu", "ID_Pokrm"); }

        override protected void Load()
        {
            Global.Service global = new Global.Service();
            // CommonData comes from the dish agenda (PokrmService.agendaId), not from this
            // service's own agenda.
            CommonData = global.GetAgenda(PokrmService.agendaId);

            // The PokrmService is built on the pack's dataAccess, so the dish query runs on the
            // same access as the pack.
            BRILAVIO.BriroVio.Server.CateringService.PokrmService pokrmService = new PokrmService(dataAccess);
            ((SkupinaPokrmu)ParentRecord).Polozky = pokrmService.GetBySkupinaPokrmu((SkupinaPokrmu)ParentRecord);
          

            // Data and the parent's Polozky refer to the same list, so the loaded dishes are also
            // stored on the group object itself.
            Data = ((SkupinaPokrmu)ParentRecord).Polozky;
        }

    }
    /// <summary>
    /// Dish-group service for agenda 31, exposing the agenda id and data access through
    /// IAgendaService.
    /// </summary>
    public class SkupinaPokrmuService : Client.Catering.SkupinaPokrmuClient, IAgendaService
    {

        private const int agendaId = 31;
        /// <summary>
        /// Target of every command this instance builds; set by a constructor or the DataAccess
        /// property.
        /// </summary>
        private BaseDataAccess dataAccess;
        /// <summary>
        /// Vrátí položky, které má skupina se zadaným id.
        /// </summary>
        /// <param name="skupinaPorkmu">Skupina, pro kterou hledáme položky.</param>
        /// <returns>Seznam položek.</returns>
        public override List<Pokrm> GetPokrmy(SkupinaPokrmu skupinaPorkmu)
        {
            // The empty list is replaced below by the pack's Data.
            List<Pokrm> pokrmy = new List<Pokrm>();
            // The pack uses the shared data access.
            SkupinaPokrmuPokrmyServerDataPack dataPack = new SkupinaPokrmuPokrmyServerDataPack();
            // The pack needs its parent record before LoadData, because its Load casts
            // ParentRecord to SkupinaPokrmu to query the dishes.
            dataPack.ParentRecord = skupinaPorkmu;
            dataPack.LoadData();
            // The cast assumes Data holds a List<Pokrm>, which is what the pack's Load assigns.
            pokrmy = (List<Pokrm>)dataPack.Data;

            return pokrmy;
        }

      

        #region Implementace rozhrani IAgendaService

        /// <summary>
        /// Vlastnost vracejici datovy pristup, SkupinaPokrmu.
        /// </summary>
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        #endregion

        #region Implementace rozhrani IAgendaService          
        /// <summary>
        /// Vlastnost vracejici ID agendy , SkupinaPokrmu.
        /// </summary> 
        public int ID_Agenda { get { return agendaId; } }
        #endregion

        /// <summary>
        /// Vytvoří sdílený datový přístup.
        /// </summary>
        public SkupinaPokrmuService()
        {
            // The parameterless constructor uses the shared BaseDataAccess.DataAccess instance.
            dataAccess = BaseDataAccess.DataAccess;
        }
        /// <summary>
        /// Vytvoří pojmenovaný datový přístup.
        /// </summary>
        /// <param name="dataAccess"> Pojmenovaný datový přístup.</param>
        public SkupinaPokrmuService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // An ExecType other than Insert, Update or Delete leaves the response null.
            response = null;
            switch (request.ExecType)
            {
                case ExecRecordType.Insert:
                    Insert(request, out response);
                    break;
                case ExecRecordType.Update:
                    Update(request, out response);
                    break;
                case ExecRecordType.Delete:
                    Delete(request, out response);
                    break;
            }
        }

        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The pre-delete check runs before any command is built, so an exception from it stops
            // the delete.
            CheckBeforeDelete(id, idUzivatel);
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_SkupinaPokrmuDelete");
            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_SkupinaPokrmu", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // ExecDelete gets a SkupinaPokrmu carrying only the id, since the stored procedure
            // needs nothing else from the record.
            new EditOperations(dataAccess).ExecDelete(dbCommand, new SkupinaPokrmu(id), idUzivatel);
        }

        public override Client.Catering.SkupinaPokrmu Get(Guid id, Guid idUzivatel, bool history)
        {
            SkupinaPokrmu obj;
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_SkupinaPokrmuSelect");
            dataAccess.CreateParameter(dbCommand, "ID_SkupinaPokrmu", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(dbCommand, "History", BaseDbType.Bool, ParameterDirection.Input, false, history);
            List<SkupinaPokrmu> result = new List<SkupinaPokrmu>();
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(dbCommand, delegate(DbDataReader reader)
            {
                RowDataReader row = new RowDataReader(reader);
                while (row.ReadNext && reader.Read())
                {
                    // With history set the id comes from ID_HistSkupinaPokrmu, so an id taken from
                    // the history table can be read back, as RestoreRecord does.
                    obj = new SkupinaPokrmu(row.Get<Guid>(history ? "ID_HistSkupinaPokrmu" : "ID_SkupinaPokrmu"), row.Get<DateTime>("CasZmeny"), row.Get<Guid>("ID_Zmenil"), row.Get<string>("Zmenil"), history);
                    // Properties are assigned between LockChanging and UnlockChanging(false) so
                    // that filling them from the database goes through that lock rather than plain
                    // edits.
                    obj.LockChanging();
                    obj.Nazev = row.Get<string>("Nazev");
                    obj.Popis = row.Get<string>("Popis");
                    obj.Stav = row.Get<bool>("Stav");
                    obj.Poznamka = row.Get<string>("Poznamka");
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Only columns whose names are keys of the agenda's user-column dictionary
                        // are copied; the dictionary's bool values are not read here.
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    // AfterSelect may replace the object, so the returned reference is kept.
                    obj = AfterSelect(obj, MethodType.Detail, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            }
            );
            // Only the first row is returned; with no row the result is null.
            if (result.Count > 0) { return result[0]; } else { return null; }
        }

        public override List<SkupinaPokrmu> GetRecords(List<Guid> idRecords)
        {
            SkupinaPokrmu obj;
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_SkupinaPokrmuSelectList");
            // The id list becomes one Podminka string built by CommonService and passed with
            // unlimited length.
            dataAccess.CreateParameterString(dbCommand, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<SkupinaPokrmu> result = new List<SkupinaPokrmu>();
            dataAccess.ExecuteReader(dbCommand, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once per result set, before the row loop, and
                // reused for every row.
                int iID = reader.GetOrdinal("ID_SkupinaPokrmu");
                int iCasZmeny = reader.GetOrdinal("CasZmeny");
                int iID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int iZmenil = reader.GetOrdinal("Zmenil");
                int iNazev = reader.GetOrdinal("Nazev");
                int iPopis = reader.GetOrdinal("Popis");
                int iStav = reader.GetOrdinal("Stav");
                int iPoznamka = reader.GetOrdinal("Poznamka");
                RowDataReader row = new RowDataReader(reader);
                while (row.ReadNext && reader.Read())
                {
                    // The history flag is always false here, so this reads only current records.
                    obj = new SkupinaPokrmu(row.Get<Guid>(iID), row.Get<DateTime>(iCasZmeny), row.Get<Guid>(iID_Zmenil), row.Get<string>(iZmenil), false);
                    obj.LockChanging();
                    obj.Nazev = row.Get<string>(iNazev);
                    obj.Popis = row.Get<string>(iPopis);
                    obj.Stav = row.Get<bool>(iStav);
                    obj.Poznamka = row.Get<string>(iPoznamka);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            obj.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    // AfterSelect is told SelectInList here, versus Detail in Get, so it can treat
                    // list rows differently.
                    obj = AfterSelect(obj, MethodType.SelectInList, reader);
                    obj.UnlockChanging(false);
                    result.Add(obj);
                }
            }
            );
            return result;
        }

        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idNew;
            // The validity check supplies idNew, the id of the record to restore; if it fails,
            // restoreResult already holds its verdict and nothing else is done.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idNew))
            {
                subItems = null; return;
            }
            //Z tabulky s historii si vytahneme obyejekt pro obnovu (s idNew):
            SkupinaPokrmu obj = this.Get(idNew, idUzivatel, true);
            // If the restore packs report sub items, the restore stops with SubItemsExists and the
            // caller receives their list.
            List<IServerEmbeddedDataPack> serverEmbDataPack = new EditOperations().GetRestoreRecordDataPacks(obj, out subItems);
            if (subItems.Count > 0) { restoreResult = ExecRestoreRecordResult.SubItemsExists; return; }
            //Vlastni obnova zaznamu:
            try
            {
                // CopyId(id) puts the original id on the history copy so the record comes back
                // under the id it had before deletion.
                this.Insert((SkupinaPokrmu)obj.CopyId(id), idUzivatel, serverEmbDataPack);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Ok;
            }
            catch (Exception e)
            {
                // A duplicate is recognised only by the exception message being exactly
                // "Duplicity"; any other failure is rethrown as a new Exception carrying the same
                // message.
                if (e.Message == "Duplicity") { restoreResult = ExecRestoreRecordResult.Duplicity; subItems = null; return; }
                else { throw new Exception(e.Message); }
            }
        }

        /// <summary>
        /// Insert used only by RestoreRecord; unlike the request-based overload, its check returns
        /// no response and it calls ExecInsert with the agenda id and the embedded data packs.
        /// </summary>
        private void Insert(SkupinaPokrmu obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_SkupinaPokrmuInsert");
            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_SkupinaPokrmu", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Null text fields are sent as empty strings; Nazev goes with size 100, Popis and
            // Poznamka with 4000, the same in all three builders.
            dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(dbCommand, "Popis", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Popis == null ? string.Empty : obj.Popis);
            dataAccess.CreateParameter(dbCommand, "Stav", BaseDbType.Bool, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            // ObnovaZaznamu is true only on this restore path; the request-based insert and update
            // do not add it.
            dataAccess.CreateParameter(dbCommand, "ObnovaZaznamu", BaseDbType.Bool, ParameterDirection.Input, false, true);
            // ParameterModify receives the same command and its return value replaces it, so any
            // parameters it adds are included.
            dbCommand = ParameterModify(dbCommand, obj, MethodType.Insert);
            //Perform Insert:
            new EditOperations(dataAccess).ExecInsert(agendaId, dbCommand, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Insert);
        }

        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            SkupinaPokrmu obj = (SkupinaPokrmu)request.Record;
            response = null;
            // A non-null response from the check is the answer sent to the client, and no command
            // is built.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null) { return; }
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_SkupinaPokrmuInsert");
            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_SkupinaPokrmu", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(dbCommand, "Popis", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Popis == null ? string.Empty : obj.Popis);
            dataAccess.CreateParameter(dbCommand, "Stav", BaseDbType.Bool, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            // The method type here is InsertByUpdate, not Insert, both for ParameterModify and for
            // AfterOperation.
            dbCommand = ParameterModify(dbCommand, obj, MethodType.InsertByUpdate);
            // ExecInsertUpdate gets this service and the request's CheckDuplicity flag, and its
            // result is the response.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, dbCommand, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.InsertByUpdate); 
        }

        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // This check is given a new SkupinaPokrmuService on the shared data access, whereas
            // Delete passes this instance.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new SkupinaPokrmuService(), request)) != null) { return; }
            SkupinaPokrmu obj = (SkupinaPokrmu)request.Record;
            // The update check runs only after the common modify check has passed; either can end
            // the call with its own response.
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null) { return; }
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_SkupinaPokrmuUpdate");
            dataAccess.CreateParameterReturn(dbCommand);
            dataAccess.CreateParameter(dbCommand, "ID_SkupinaPokrmu", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(dbCommand, "Nazev", BaseDbType.String, 100, ParameterDirection.Input, false, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(dbCommand, "Popis", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Popis == null ? string.Empty : obj.Popis);
            dataAccess.CreateParameter(dbCommand, "Stav", BaseDbType.Bool, ParameterDirection.Input, false, obj.Stav);
            dataAccess.CreateParameterString(dbCommand, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dbCommand = ParameterModify(dbCommand, obj, MethodType.Update);
            // Update uses the same ExecInsertUpdate path as the request-based insert; only the
            // procedure and method type differ.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this, dbCommand, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }

        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if ((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null) { return; }
            try
            {
                // DeleteById runs the pre-delete check and the procedure; an Ok response is set
                // only if it returns without an exception.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Ok);
            }
            catch (ExecTroublesException e) 
            { 
                // An ExecTroublesException turns into HasTroubles with its troubles list; any
                // other exception turns into CanNotPerform without details.
                response = new ExecRecordResponse(ExecRecordResult.HasTroubles, e.Troubles);
                return;            
            }
            catch (Exception) { response = new ExecRecordResponse(ExecRecordResult.CanNotPerform); return; }
            // AfterOperation runs only after a successful delete, since both catch blocks return
            // first.
            AfterOperation(MethodType.Delete);
        }

        #region Metody pouze rozhrani

        /// <summary>
        /// Explicit IAgendaService members that pass straight to the base client class.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid idRecord, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(idRecord, idUzivatel, history);
        }

        #endregion
      }
}
