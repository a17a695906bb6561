/*
 * Reads and writes category records (code, name, note and a state flag) through stored procedures,
 * using the shared dataAccess field for every command. ExecRecord sends Insert, Update and Delete
 * requests to private handlers; each handler runs the inherited CheckBefore* call, builds a
 * procedure command, lets ParameterModify adjust it, hands it to EditOperations and then calls
 * AfterOperation. Get and GetRecords build Kategorie objects row by row, copy any configured user
 * columns and pass each record through AfterSelect. RestoreRecord loads a record from the
 * historical table and reinserts it through the private restore Insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    /// <summary>
    /// Serves one agenda: agendaId is given to the user-column lookup, to restore validation and to
    /// ExecInsert, and ID_Agenda exposes it to IAgendaService callers.
    /// </summary>
    public class KategorieService : KategorieClient, IAgendaService
    {
        #region Properties, Constructors

        private const int agendaId = 38;
        /// <summary>
        /// Every command in this class is created and run through this instance. The parameterless
        /// constructor takes BaseDataAccess.DataAccess; the other constructor lets the caller
        /// supply one.
        /// </summary>
        private BaseDataAccess dataAccess;
        public BaseDataAccess DataAccess { get { return dataAccess; } set { dataAccess = value; } }
        public int ID_Agenda { get { return agendaId; } }
        public KategorieService() { dataAccess = BaseDataAccess.DataAccess; }
        public KategorieService(BaseDataAccess dataAccess) { this.dataAccess = dataAccess; }

        #endregion

        #region Operations

        /// <summary>
        /// Execution of a record operation according to the request. It returns the properly created response.
        /// </summary>
        /// <param name="request">Request with all requestable informations.</param>
        /// <param name="response">Response with all requestable informations.</param>
        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Starts as null, so an ExecType other than Insert, Update or Delete leaves the caller
            // with a null response.
            response = null;
            switch (request.ExecType)
            {
                case ExecRecordType.Insert:
                    this.Insert(request, out response);
                    break;
                case ExecRecordType.Update:
                    this.Update(request, out response);
                    break;
                case ExecRecordType.Delete:
                    this.Delete(request, out response);
                    break;
            }
        }

        /// <summary>
        /// Vrati konkretni zaznam.
        /// </summary>
        /// <param name="id">Identifikator pozadovaneho zaznamu.</param>
        /// <param name="idUzivatel">Identifikator uzivatele menici tento zaznam.</param>
        /// <param name="history">Priznak, zda se jedna o data aktualni nebo historicka.
        /// Pokud je true, jde o zaznam z historicke tabulky, jinak aktualni.</param>
        /// <returns>Konkretni zaznam order by Razeni.</returns>
        public override Kategorie Get(Guid id, Guid idUzivatel, bool history)
        {
            // The History parameter lets the procedure read from the historical table, and the key
            // column read below changes with it.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_KategorieSelect");
            dataAccess.CreateParameter(cmd, "ID_Kategorie", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            // Every returned row is built, but only the first is returned; when the procedure
            // returns no row, the result is null.
            List<Kategorie> list = new List<Kategorie>(); Kategorie record;
            // Only the keys of this dictionary are used, as the set of column names that count as
            // user columns for this agenda.
            Dictionary<string, bool> userColumnModifications = new CommonService().GetUzivatelskeSloupce(agendaId);
            this.dataAccess.ExecuteReader(cmd,
                delegate(DbDataReader reader)
                {
                    RowDataReader dataReader = new RowDataReader(reader);
                    // ReadNext is tested before reader.Read(), so once ReadNext is false no
                    // further row is pulled from the reader.
                    while (dataReader.ReadNext && reader.Read())
                    {
                        // Historical rows are identified by ID_HistKategorie rather than
                        // ID_Kategorie, and the last argument marks the record as historical.
                        record = new Kategorie(
                            dataReader.Get<Guid>(history ? "ID_HistKategorie" : "ID_Kategorie"),
                            dataReader.Get<DateTime>("CasZmeny"), dataReader.Get<Guid>("ID_Zmenil"), dataReader.Get<string>("Zmenil"), history);
                        // All property assignments from the row happen between LockChanging and
                        // UnlockChanging(false); new assignments must stay inside this bracket.
                        record.LockChanging();
                        record.Kod = dataReader.Get<string>("Kod");
                        record.Nazev = dataReader.Get<string>("Nazev");
                        record.Poznamka = dataReader.Get<string>("Poznamka");
                        record.Stav = dataReader.Get<bool>("Stav");
                        // Any result column whose name is a user-column key is copied as its raw
                        // value, so a database null arrives as DBNull.Value.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (userColumnModifications.ContainsKey(reader.GetName(i)))
                            {
                                record.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                            }
                        }
                        // AfterSelect may return a different object than it receives, so its
                        // result replaces record before the record is unlocked and stored.
                        record = AfterSelect(record, MethodType.Select, reader);
                        record.UnlockChanging(false);

                        list.Add(record);
                    }
                });
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Vraci ze zadaneho seznamu ID seznam konkretnich aktualnich zaznamu.
        /// </summary>
        /// <param name="idRecords">Seznam klicu pozadovanych zaznamu.</param>
        /// <returns>Seznam zaznamu order by Razeni.</returns>
        public override List<Kategorie> GetRecords(List<Guid> idRecords)
        {
            // GetPodminka turns the id list into one condition string, passed with size
            // int.MaxValue so a long list is not limited by parameter length.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_KategorieSelectList");
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> userColumnModifications = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<Kategorie> list = new List<Kategorie>(); Kategorie record;
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once per result set and reused for every row.
                // GetOrdinal throws if the procedure does not return one of these columns.
                int ID_Kategorie = reader.GetOrdinal("ID_Kategorie");
                int CasZmeny = reader.GetOrdinal("CasZmeny");
                int ID_Zmenil = reader.GetOrdinal("ID_Zmenil");
                int Zmenil = reader.GetOrdinal("Zmenil");
                int Kod = reader.GetOrdinal("Kod");
                int Nazev = reader.GetOrdinal("Nazev");
                int Poznamka = reader.GetOrdinal("Poznamka");
                int Stav = reader.GetOrdinal("Stav");
                RowDataReader dataReader = new RowDataReader(reader);
                while (dataReader.ReadNext && reader.Read())
                {
                    // The history flag is always false here, because this procedure reads only
                    // current records keyed by ID_Kategorie.
                    record = new Kategorie(
                        dataReader.Get<Guid>(ID_Kategorie),
                        dataReader.Get<DateTime>(CasZmeny), dataReader.Get<Guid>(ID_Zmenil), dataReader.Get<string>(Zmenil), false);
                    record.LockChanging();
                    record.Kod = dataReader.Get<string>(Kod);
                    record.Nazev = dataReader.Get<string>(Nazev);
                    record.Poznamka = dataReader.Get<string>(Poznamka);
                    record.Stav = dataReader.Get<bool>(Stav);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (userColumnModifications.ContainsKey(reader.GetName(i)))
                        {
                            record.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    // MethodType.SelectList tells AfterSelect that the record comes from a list
                    // read and not from Get.
                    record = AfterSelect(record, MethodType.SelectList, reader);
                    record.UnlockChanging(false);

                    list.Add(record);
                }
            });
            // Returns an empty list when nothing matches, with rows in the order the procedure
            // returns them.
            return list;
        }

        /// <summary>
        /// Vrati seznamy parametru kategorie.
        /// </summary>
        /// <param name="kategorie"></param>
        /// <returns></returns>
        public override List<SeznamParmetruKategorie> GetSeznamParametru(Kategorie kategorie)
        {
            // The empty list created here is replaced by whatever the data pack's Data holds after
            // loading. The cast throws if Data is a different type and yields null if Data is
            // null.
            List<SeznamParmetruKategorie> seznamParametruKategorie = new List<SeznamParmetruKategorie>();
            SeznamParametruKategorieServerDataPack seznamParametrDataPack = new SeznamParametruKategorieServerDataPack();
            // ParentRecord must be set before LoadData, because the parameter lists are loaded for
            // this category.
            seznamParametrDataPack.ParentRecord = kategorie;
            seznamParametrDataPack.LoadData();
            seznamParametruKategorie = (List<SeznamParmetruKategorie>)seznamParametrDataPack.Data;
            return seznamParametruKategorie;
        }

        /// <summary>
        /// Jedinecnost kodu kategorie.
        /// </summary>
        /// <param name="kategorie"></param>
        /// <returns></returns>
        public override bool IsKodUnique(Kategorie kategorie)
        {
            // Defaults to unique, so the answer stays true if the procedure returns no row and
            // kodCount keeps 0.
            bool isKodUnique = true;
            int kodCount = 0;
            // The record's own IdRecord is sent along with Kod. Any count above zero means not
            // unique, e.g. Pocet = 1 gives false. If several rows came back, the last one read
            // decides.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_KategorieIsUnique");
            dataAccess.CreateParameter(cmd, "@Kod", BaseDbType.String, ParameterDirection.Input, false, kategorie.Kod);
            dataAccess.CreateParameter(cmd, "@ID_Kategorie", BaseDbType.Guid, ParameterDirection.Input, false, kategorie.IdRecord);
            dataAccess.ExecuteReader(cmd,
                delegate(RowDataReader dataReader)
                {
                    kodCount = dataReader.Get<int>("Pocet");
                });
            if (kodCount > 0)
            {
                isKodUnique = false;
            }
            return isKodUnique;
        }

        /// <summary>
        /// Jedinecnost nazvu kategorie.
        /// </summary>
        /// <param name="kategorie">Kategorie objekt.</param>
        /// <returns></returns>
        public override bool IsNazevUnique(Kategorie kategorie)
        {
            bool isNazevUnique = true;
            int nazevCount = 0;
            // Works like IsKodUnique but counts on Nazev through its own procedure, with the same
            // rule that a count above zero means not unique.
            DbCommand cmd = dataAccess.CreateCommandProc("proc_KategorieIsUniqueNazev");
            dataAccess.CreateParameter(cmd, "@Nazev", BaseDbType.String, ParameterDirection.Input, false, kategorie.Nazev);
            dataAccess.CreateParameter(cmd, "@ID_Kategorie", BaseDbType.Guid, ParameterDirection.Input, false, kategorie.IdRecord);
            dataAccess.ExecuteReader(cmd,
                delegate(RowDataReader dataReader)
                {
                    nazevCount = dataReader.Get<int>("Pocet");
                });
            if (nazevCount > 0)
            {
                isNazevUnique = false;
            }
            return isNazevUnique;
        }

        /// <summary>
        /// Vrati aktualni seznam parametru kategorie a datum jeho platnosti.
        /// </summary>
        /// <returns></returns>
        public override string[] AktualniParametr(Kategorie kategorie)
        {
            // Slot 0 gets the parameter list id and slot 1 the start of its validity, both as
            // strings; both stay null if the procedure returns no row.
            string[] result = new string[2];
            DbCommand cmd = dataAccess.CreateCommandProc("proc_KategorieAktualniParametr");
            dataAccess.CreateParameter(cmd, "ID_Kategorie", BaseDbType.Guid, ParameterDirection.Input, false, kategorie.IdRecord);
            dataAccess.ExecuteReader(cmd,
                delegate(RowDataReader dataReader)
                {
                    result[0] = dataReader.Get<Guid>("ID_SeznamParametruKategorie").ToString();
                    // DateTime.ToString() uses the current culture, so the date text depends on
                    // the server's culture settings.
                    result[1] = dataReader.Get<DateTime>("PlatnostOd").ToString();
                });
            return result;
        }

        /// <summary>
        /// Smazani zaznamu.
        /// </summary>
        /// <param name="id">Identifikator mazaneho zaznamu.</param>
        /// <param name="idUzivatel">Identifikator uzivatele menici tento zaznam.</param>
        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // CheckBeforeDelete runs before the command is built. ExecDelete is given a Kategorie
            // carrying only the id, together with the command and the user.
            CheckBeforeDelete(id, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_KategorieDelete");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Kategorie", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            new EditOperations(dataAccess).ExecDelete(cmd, new Kategorie(id), idUzivatel);
        }

        /// <summary>
        /// Restore record into database.
        /// </summary>
        /// <param name="id">Record ID.</param>
        /// <param name="idUzivatel">Identifkator uzivatele menici tento zaznam.</param>
        /// <param name="restoreResult">Result of restore operation.</param>
        /// <param name="subItems">Subitems those are not restored.</param>
        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Guid idRecord;
            EditOperations modifier = new EditOperations();
            // Validation fills restoreResult and idRecord. idRecord is the key used to load the
            // historical copy, while id is the key the restored record gets.
            if (!modifier.IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord))
            {
                // When validation fails, restoreResult keeps the value set by IsValidRestoreRecord
                // and no sub-items are reported.
                subItems = null;
            }
            else
            {
                // Loading a record for restore operation. The record is loaded from historical table of database.
                Kategorie record = Get(idRecord, idUzivatel, true);
                // Loading server embedded data packages.
                List<IServerEmbeddedDataPack> serverEmbDataPack = modifier.GetRestoreRecordDataPacks(record, out subItems);
                // Restoring a record to actual state.
                // Restrictive integrity sets restore result to DBRelationExists.
                if (subItems.Count > 0)
                {
                    // Any dependent sub-item that cannot be restored blocks the whole restore;
                    // subItems stays filled so the caller can show what blocked it.
                    restoreResult = ExecRestoreRecordResult.DBRelationExists;
                }
                else
                {
                    try
                    {
                        // CopyId(id) puts the restore key on the historical record before it is
                        // inserted through the restore overload, together with the embedded data
                        // packs.
                        this.Insert((Kategorie)record.CopyId(id), idUzivatel, serverEmbDataPack);
                        subItems = null;
                        restoreResult = ExecRestoreRecordResult.OK;
                    }
                    catch (Exception e)
                    {
                        // A duplicate is recognised only by the exact exception message
                        // "Duplicity". Any other error is thrown again as a plain Exception with
                        // just the message.
                        if (e.Message == "Duplicity")
                        {
                            // Duplicity is set as a restore result too.
                            restoreResult = ExecRestoreRecordResult.Duplicity;
                            subItems = null;
                        }
                        else
                        {
                            throw new Exception(e.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a restored record together with its embedded data packs.
        /// </summary>
        /// <param name="obj">Record to insert.</param>
        /// <param name="idUzivatel">Identifikator uzivatele menici tento zaznam.</param>
        /// <param name="serverEmbDataPack">Embedded data packs of the record.</param>
        private void Insert(Kategorie obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            // Restore-path insert. It uses the CheckBeforeInsert overload that returns no
            // response, so nothing here stops the insert based on a check result.
            CheckBeforeInsert(obj, idUzivatel);

            DbCommand cmd = dataAccess.CreateCommandProc("proc_KategorieInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Kategorie", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // Sizes are 5 for Kod, 1000 for Nazev and 4000 for Poznamka, and null text is sent as
            // an empty string. The same mapping appears in the request Insert and in Update, so a
            // change must be made in all three places.
            dataAccess.CreateParameterString(cmd, "Kod", BaseDbType.String, 5, ParameterDirection.Input, false, obj.Kod == null ? string.Empty : obj.Kod);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 1000, ParameterDirection.Input, true, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, true, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            // ObnovaZaznamu is set to true only on this restore path, so the procedure can treat
            // the row as a restored record.
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            cmd = ParameterModify(cmd, obj, MethodType.Restore);

            // Unlike the request path, this goes through ExecInsert with agendaId and the embedded
            // data packs, and it builds no response.
            new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.Restore);
        }

        /// <summary>
        /// Execution of an insert operation according to the request. It returns the properly created response.
        /// </summary>
        /// <param name="request">Request with all requestable informations.</param>
        /// <param name="response">Response with all requestable informations.</param>
        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The request record is cast without a check, so a record of another type throws
            // InvalidCastException here.
            Kategorie obj = (Kategorie)request.Record;
            response = null;

            // A non-null response from the check ends the insert, and that response goes back to
            // the caller unchanged.
            if ((response = CheckBeforeInsert(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand cmd = dataAccess.CreateCommandProc("proc_KategorieInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Kategorie", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Kod", BaseDbType.String, 5, ParameterDirection.Input, false, obj.Kod == null ? string.Empty : obj.Kod);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 1000, ParameterDirection.Input, true, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, true, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            cmd = ParameterModify(cmd, obj, MethodType.Insert);

            // ExecInsertUpdate builds the response and receives request.CheckDuplicity.
            // AfterOperation runs whenever this call returns normally, whatever result the
            // response holds.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this as IAgendaService, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Insert);
        }

        /// <summary>
        /// Execution of a edit operation according to the request. It returns the properly created response.
        /// </summary>
        /// <param name="request">Request with all requestable informations.</param>
        /// <param name="response">Response with all requestable informations.</param>
        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Two checks run in order: the generic modify check, then CheckBeforeUpdate. The first
            // non-null response stops the update.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new KategorieService() as IAgendaService, request)) != null)
            {
                return;
            }

            Kategorie obj = (Kategorie)request.Record;
            if ((response = CheckBeforeUpdate(obj, request.IdUzivatel, response)) != null)
            {
                return;
            }

            DbCommand cmd = dataAccess.CreateCommandProc("proc_KategorieUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Kategorie", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
            dataAccess.CreateParameterString(cmd, "Kod", BaseDbType.String, 5, ParameterDirection.Input, false, obj.Kod == null ? string.Empty : obj.Kod);
            dataAccess.CreateParameterString(cmd, "Nazev", BaseDbType.String, 1000, ParameterDirection.Input, true, obj.Nazev == null ? string.Empty : obj.Nazev);
            dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, true, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "Stav", BaseDbType.Boolean, ParameterDirection.Input, false, obj.Stav);
            cmd = ParameterModify(cmd, obj, MethodType.Update);

            // Insert and Update share this call and differ only in the procedure name and the
            // MethodType given to ParameterModify and AfterOperation.
            response = new EditOperations(dataAccess).ExecInsertUpdate(this as IAgendaService, cmd, obj, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// Execution of a delete operation according to the request. It returns the properly created response.
        /// </summary>
        /// <param name="request">Request with all requestable informations.</param>
        /// <param name="response">Response with all requestable informations.</param>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The generic modify check runs first; a non-null response returns before any delete
            // is attempted.
            if ((response = new EditOperations().CheckBeforeModifyOperations(this as IAgendaService, request)) != null)
            {
                return;
            }

            try
            {
                // DeleteById runs CheckBeforeDelete itself, so a failing check ends up in one of
                // the catch blocks below.
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (ExecTroublesException e)
            {
                // ExecTroublesException means related records exist; its Troubles are passed on in
                // the response.
                response = new ExecRecordResponse(ExecRecordResult.DBRelationExists, e.Troubles);
                return;
            }
            catch (Exception)
            {
                // Any other failure is reported only as ExecRecordResult.Exception, and the
                // exception details are not passed on.
                response = new ExecRecordResponse(ExecRecordResult.Exception);
                return;
            }

            // Reached only after a successful delete, because both catch blocks return first.
            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// Explicit IAgendaService members that forward to the base implementations, so callers
        /// that use the interface get the inherited edit-record lookup.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords) { return base.GetEditRecords(idRecords); }
        EditRecord IAgendaService.GetEditRecord(Guid idRecord, Guid idUzivatel, bool history) { return base.GetEditRecord(idRecord, idUzivatel, history); }

        #endregion
    }
}
