/*
 * Server-side service for menu records (Jidelnicek) of one agenda: it reads them through stored
 * procedures, checks and writes inserts, updates and deletes, restores records from history, and
 * computes helper data such as unused meal types and the first free date. ExecRecord is the entry
 * point for changes and dispatches by ExecType to private Insert, Update or Delete. Each of these
 * runs its checks first, then fills a stored-procedure command and hands it to EditOperations. All
 * database work goes through the dataAccess field chosen by the constructor. The checks run on
 * fresh JidelnicekService instances, which take the default BaseDataAccess.DataAccess rather than
 * this instance's field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.CateringService
{
    /// <summary>
    /// Overrides the client-side JidelnicekClient members with database-backed versions and
    /// implements IAgendaService, whose edit-record members simply forward to the base class.
    /// </summary>
    public class JidelnicekService : Client.Catering.JidelnicekClient, IAgendaService
    {      
        /// <summary>
        /// Agenda identifier used for the user-column lookup, restore validation and ExecInsert,
        /// and exposed through ID_Agenda.
        /// </summary>
        private const int agendaId = 37;
        /// <summary>
        /// Connection helper used to build and run every command in this class; replacing it
        /// through DataAccess affects all later calls on this instance.
        /// </summary>
        private BaseDataAccess dataAccess;
        
        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public int ID_Agenda
        {
            get { return agendaId; }
        }

        /// <summary>
        /// Uses the shared default BaseDataAccess.DataAccess; the helper instances created inside
        /// the checks go through this constructor.
        /// </summary>
        public JidelnicekService()
        {
            this.dataAccess = BaseDataAccess.DataAccess;
        }

        public JidelnicekService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Vrací detail jídelníčku.
        /// </summary>
        public override JidelnicekDetail GetJidelnicekDetail(Jidelnicek jidelnicek)
        {
            // The new detail object is discarded: the result always comes from the data pack
            // below.
            Client.Catering.JidelnicekDetail result = new Client.Catering.JidelnicekDetail();

            JidelnicekJidloServerDataPack serverDataPack = new JidelnicekJidloServerDataPack();
            // The menu is set as the pack's parent before LoadData is called, and the pack's Data
            // is then cast to JidelnicekDetail, so any other type there throws
            // InvalidCastException.
            serverDataPack.ParentRecord = jidelnicek;
            serverDataPack.LoadData();

            result = (Client.Catering.JidelnicekDetail)serverDataPack.Data;
            return result;
        }

        /// <summary>
        /// Returns "Kod - Popis" strings for meal types that belong to both the dispensary and the
        /// meal kind (matched by IdRecord), are active (Stav) and are not yet used by a non-deleted
        /// meal of the detail (matched by Kod). Example: dispensary types A, B, C and kind types B,
        /// C, with a live meal of type C, give only B, if B is active. A null kind, dispensary,
        /// detail or meal list gives an empty list.
        /// </summary>
        public override List<string> GetNepouziteTypyJidel(JidelnicekDetail jidelnicekDetail, DruhJidla druh, Vydejna vydejna)
        {
            List<TypJidla> typyJidlaVydejny = new List<TypJidla>();
            List<TypJidla> typyJidlaDruhu = new List<TypJidla>();
            List<TypJidla> bezDuplicit = new List<TypJidla>();
            List<string> result = new List<string>();

            if (druh != null && vydejna != null)
            {
                typyJidlaVydejny = new VydejnaService().GetTypyJidel(vydejna);
                typyJidlaDruhu = new DruhJidlaService().GetTypyJidel(druh);

                foreach (TypJidla typJidlaVydejny in typyJidlaVydejny)
                {
                    // Despite its name, testDruh turns false when the dispensary type also occurs
                    // in the kind's list, and only those types are kept, so bezDuplicit is the
                    // intersection of the two lists.
                    bool testDruh = true;
                    foreach (TypJidla typJidlaDruh in typyJidlaDruhu)
                        if (typJidlaDruh.IdRecord == typJidlaVydejny.IdRecord)
                            testDruh = false;
                    if(testDruh == false)
                        bezDuplicit.Add(typJidlaVydejny);

                }

                // With no detail or no meal list nothing is added, so the result stays empty
                // rather than listing every shared type.
                if (jidelnicekDetail != null && jidelnicekDetail.Jidla != null)
                {
                    foreach (TypJidla typJidla in bezDuplicit)
                    {
                        bool z = false;
                        foreach (Jidlo jidlo in jidelnicekDetail.Jidla)
                        {
                            // Deleted meals and meals without a type do not count as using a type;
                            // the match here is by Kod, not by IdRecord.
                            if (!jidlo.IsDelete && jidlo.TypJidla != null && jidlo.TypJidla.Kod == typJidla.Kod)
                            {
                                z = true;
                            }
                        }
                        if (!z && typJidla.Stav)
                        {
                            result.Add(typJidla.Kod+" - "+typJidla.Popis);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an Error response when a meal kind is set and two live meals share a type;
        /// otherwise it returns the incoming response unchanged, which the request-based Insert
        /// passes as null to mean "continue".
        /// </summary>
        protected override ExecRecordResponse CheckBeforeInsert(Jidelnicek obj, Guid idUzivatel, ExecRecordResponse response)
        {
            if (obj != null && obj.DpDruhJidla != null && new JidelnicekService().IsTypJidlaDuplicated(obj))
                response = new ExecRecordResponse(ExecRecordResult.Error);
            return response;
        }

        protected override ExecRecordResponse CheckBeforeUpdate(Jidelnicek obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Both checks need DpDruhJidla, because IsObjednano reads its Changed flag without a
            // null check.
            if (obj != null && obj.DpDruhJidla != null)
            {
                if (new JidelnicekService().IsTypJidlaDuplicated(obj))
                    response = new ExecRecordResponse(ExecRecordResult.Error);
                // This check throws instead of returning a response, so the exception leaves
                // Update and ExecRecord uncaught with the message key as its text.
                if (new JidelnicekService().IsObjednano(obj))
                    throw new Exception("Echo_Error_Jidelnicek_Jidlo_Objednano");
            }
            return response;
        }

        /// <summary>
        /// The record is expected to carry an embedded pack aliased "DpCateringJidelnicekJidlo";
        /// its Data holds the edited meal list.
        /// </summary>
        private bool IsTypJidlaDuplicated(Jidelnicek obj)
        {
            bool result = false;
            EmbeddedDataPack dataPack = obj.EmbeddedDataPacks.Find(delegate(EmbeddedDataPack edp)
            {
                return edp.PrvekAlias.Equals("DpCateringJidelnicekJidlo");
            });
            JidelnicekDetail detail = (JidelnicekDetail)(object)dataPack.Data;
            if (detail != null)
            {
                // Compares every pair of distinct meal objects, skipping the self-pair by
                // reference. Two live meals with the same type IdRecord give true; if either one
                // is deleted or untyped the pair is ignored.
                foreach (Jidlo jidlo in detail.Jidla)
                    foreach (Jidlo jineJidlo in detail.Jidla)
                        if (!object.ReferenceEquals(jidlo, jineJidlo) && jidlo.TypJidla != null && jineJidlo.TypJidla != null && jidlo.TypJidla.IdRecord == jineJidlo.TypJidla.IdRecord && !jineJidlo.IsDelete && !jidlo.IsDelete)
                            result = true;
            }
            return result;
        }

        /// <summary>
        /// The dispensary and meal kind are sent as DBNull when missing, so the procedure receives
        /// both parameters in every case.
        /// </summary>
        public override DateTime GetFirstPossibleDate(Jidelnicek jidelnicek)
        {
            DateTime date = DateTime.MinValue;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_JidelnicekGetFirstPossibleDate");
            if (jidelnicek.DPVydejna == null)
                dataAccess.CreateParameter(cmd, "@ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, false, DBNull.Value);
            else
                dataAccess.CreateParameter(cmd, "@ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, false, jidelnicek.DPVydejna.IdRecord);
            if (jidelnicek.DpDruhJidla == null)
                dataAccess.CreateParameter(cmd, "@ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, false, DBNull.Value);
            else
                dataAccess.CreateParameter(cmd, "@ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, false, jidelnicek.DpDruhJidla.IdRecord);
            // The callback overwrites date for each row it receives, so the value of the last row
            // read is kept.
            dataAccess.ExecuteReader(cmd, delegate(RowDataReader dataReader)
            {
                date = dataReader.Get<DateTime>("Datum");
            });
            // No row leaves MinValue, and the current time (with its time of day) is returned;
            // otherwise the answer is the day after the returned Datum, e.g. day D gives D plus
            // one day.
            if (date == DateTime.MinValue)
                date = DateTime.Now;
            else
                date = date.AddDays(1);
            return date;
        }

        /// <summary>
        /// Reports whether orders exist for this menu, but only queries when the meal kind or the
        /// dispensary was changed; with neither changed it returns false without touching the
        /// database.
        /// </summary>
        private bool IsObjednano(Jidelnicek jidelnicek)
        {
            bool result = false;
            if (jidelnicek.DpDruhJidla.Changed || (jidelnicek.DPVydejna != null && jidelnicek.DPVydejna.Changed))
            {
                int objednano = 0;
                DbCommand cmd = dataAccess.CreateCommandProc("proc_JidelnicekObjedanoCount");
                dataAccess.CreateParameter(cmd, "@ID_Jidelnicek", BaseDbType.Guid, ParameterDirection.Input, false, jidelnicek.IdRecord);
                dataAccess.ExecuteReader(cmd, delegate(RowDataReader dataReader)
                {
                    objednano = dataReader.Get<int>("Objednano");
                });
                // Any positive order count, however small, makes the change count as ordered.
                if (objednano > 0)
                    result = true;
            }
            return result;
        }

        public override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // An ExecType other than Insert, Update or Delete leaves the response null.
            response = null;
            switch (request.ExecType)
            {
                case Client.Global.ExecRecordType.Insert:
                    Insert(request, out response);
                    break;

                case Client.Global.ExecRecordType.Update:
                    Update(request, out response);
                    break;

                case Client.Global.ExecRecordType.Delete:
                    Delete(request, out response);
                    break;
            }
        }

        public override void DeleteById(Guid id, Guid idUzivatel)
        {
            // The delete check runs before the command is built; ExecDelete receives a stub
            // Jidelnicek holding only the id.
            CheckBeforeDelete(id, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_JidelnicekDelete");
            dataAccess.CreateParameterReturn(cmd);			
            dataAccess.CreateParameter(cmd, "ID_Jidelnicek", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            new EditOperations(dataAccess).ExecDelete(cmd, new Client.Catering.Jidelnicek(id), idUzivatel);
        }

        /// <summary>
        /// Loads one record, or its history version when history is true, and returns the first row
        /// read or null when none arrives.
        /// </summary>
        public override Jidelnicek Get(Guid id, Guid idUzivatel, bool history)
        {
            Jidelnicek jidelnicek;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_JidelnicekSelect");
            dataAccess.CreateParameter(cmd, "ID_Jidelnicek", BaseDbType.Guid, ParameterDirection.Input, false, id);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(cmd, "History", BaseDbType.Boolean, ParameterDirection.Input, false, history);

            List<Jidelnicek> result = new List<Jidelnicek>();
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                RowDataReader dataReader = new RowDataReader(reader);
                // Rows are read only while RowDataReader.ReadNext is true and the underlying
                // reader still has data.
                while (dataReader.ReadNext && reader.Read())
                {
                    // In history mode the record id comes from ID_HistJidelnicek, so the returned
                    // object carries the history row's id.
                    jidelnicek = new Jidelnicek(dataReader.Get<Guid>(history ? "ID_HistJidelnicek" : "ID_Jidelnicek"), dataReader.Get<DateTime>("CasZmeny"), dataReader.Get<Guid>("ID_Zmenil"), dataReader.Get<string>("Zmenil"), history);
                    // All property assignments and user-column values are made between
                    // LockChanging and UnlockChanging(false).
                    jidelnicek.LockChanging();
                    jidelnicek.Den = dataReader.Get<DateTime>("Den");
                    // A null foreign key leaves the reference null; otherwise the related meal
                    // kind and dispensary are loaded by their services with an empty user id and
                    // no history, one extra lookup per row.
                    jidelnicek.DpDruhJidla = dataReader.Get<Nullable<Guid>>("ID_DruhJidla") == null ? null : new DruhJidlaService().Get(dataReader.Get<Guid>("ID_DruhJidla"), Guid.Empty, false);
                    jidelnicek.DPVydejna = dataReader.Get<Nullable<Guid>>("ID_Vydejna") == null ? null : new VydejnaService().Get(dataReader.Get<Guid>("ID_Vydejna"), Guid.Empty, false);
                    jidelnicek.JidelnicekJeZverejnen = dataReader.Get<bool>("JidelnicekJeZverejnen");
                    jidelnicek.Poznamka = dataReader.Get<string>("Poznamka");
                    // Any result column whose name is a key of the agenda's user-column dictionary
                    // is copied into the record.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            jidelnicek.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    // AfterSelect may return a different object, which replaces the one built
                    // here.
                    jidelnicek = AfterSelect(jidelnicek, MethodType.Get, reader);
                    jidelnicek.UnlockChanging(false);
                    result.Add(jidelnicek);
                }
            });

            return result.Count > 0 ? result[0] : null;
        }

        /// <summary>
        /// Same row mapping as Get but for many ids, always without history; the ids are turned
        /// into one condition string by GetPodminka.
        /// </summary>
        public override List<Jidelnicek> GetRecords(List<Guid> idRecords)
        {
            Jidelnicek jidelnicek;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_JidelnicekSelectList");
            dataAccess.CreateParameterString(cmd, "Podminka", BaseDbType.String, int.MaxValue, ParameterDirection.Input, false, new CommonService().GetPodminka(idRecords));
            Dictionary<string, bool> uzivatelskeSloupce = new CommonService().GetUzivatelskeSloupce(agendaId);
            List<Jidelnicek> result = new List<Jidelnicek>();
            dataAccess.ExecuteReader(cmd, delegate(DbDataReader reader)
            {
                // Column ordinals are looked up once before the loop so each row is read by index
                // instead of by name.
                int nId = reader.GetOrdinal("ID_Jidelnicek");
                int nCas = reader.GetOrdinal("CasZmeny");
                int nIdZmenil = reader.GetOrdinal("ID_Zmenil");
                int nZmenil = reader.GetOrdinal("Zmenil");
                int nDen = reader.GetOrdinal("Den");
                int nIdDruh = reader.GetOrdinal("ID_DruhJidla");
                int nIdVyd = reader.GetOrdinal("ID_Vydejna");
                int nZv = reader.GetOrdinal("JidelnicekJeZverejnen");
                int nPozn = reader.GetOrdinal("Poznamka");

                RowDataReader dataReader = new RowDataReader(reader);
                while (dataReader.ReadNext && reader.Read())
                {
                    jidelnicek = new Jidelnicek(dataReader.Get<Guid>(nId), dataReader.Get<DateTime>(nCas), dataReader.Get<Guid>(nIdZmenil), dataReader.Get<string>(nZmenil), false);
                    jidelnicek.LockChanging();
                    jidelnicek.Den = dataReader.Get<DateTime>(nDen);
                    jidelnicek.DpDruhJidla = dataReader.Get<Nullable<Guid>>(nIdDruh) == null ? null : new DruhJidlaService().Get(dataReader.Get<Guid>(nIdDruh), Guid.Empty, false);
                    jidelnicek.DPVydejna = dataReader.Get<Nullable<Guid>>(nIdVyd) == null ? null : new VydejnaService().Get(dataReader.Get<Guid>(nIdVyd), Guid.Empty, false);
                    jidelnicek.JidelnicekJeZverejnen = dataReader.Get<bool>(nZv);
                    jidelnicek.Poznamka = dataReader.Get<string>(nPozn);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (uzivatelskeSloupce.ContainsKey(reader.GetName(i)))
                        {
                            jidelnicek.AddUserColValue(reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    jidelnicek = AfterSelect(jidelnicek, MethodType.GetList, reader);
                    jidelnicek.UnlockChanging(false);
                    result.Add(jidelnicek);
                }
            });

            // An empty list is returned when no rows match.
            return result;
        }

        public override void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out System.Collections.Generic.List<string> subItems)
        {
            Guid idRecord;
            // An invalid restore returns early with the result set by IsValidRestoreRecord;
            // idRecord is the history record id to load.
            if (!new EditOperations().IsValidRestoreRecord(agendaId, id, idUzivatel, out restoreResult, out idRecord))
            {
                subItems = null;
                return;
            }

            // The history version is loaded; its embedded data packs decide whether the restore
            // can proceed.
            Client.Catering.Jidelnicek jidelnicek = Get(idRecord, idUzivatel, true);
            List<IServerEmbeddedDataPack> list = new EditOperations().GetRestoreRecordDataPacks(jidelnicek, out subItems);
            // Any sub-item reported by GetRestoreRecordDataPacks stops the restore with Havarie
            // and hands those sub-items back to the caller.
            if (subItems.Count > 0)
            {
                restoreResult = ExecRestoreRecordResult.Havarie;
                return;
            }

            try
            {
                // CopyId(id) gives the restored record the requested id before it is inserted
                // together with the collected data packs.
                this.Insert((Client.Catering.Jidelnicek)jidelnicek.CopyId(id), idUzivatel, list);
                subItems = null;
                restoreResult = ExecRestoreRecordResult.Success;
            }
            catch (Exception e)
            {
                // Only an exception whose message is exactly "Duplicity" becomes a Duplicity
                // result; any other is rethrown as a plain Exception carrying just the message.
                if (e.Message == "Duplicity")
                {
                    restoreResult = ExecRestoreRecordResult.Duplicity;
                    subItems = null;
                }
                else
                    throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Insert path used by RestoreRecord: it marks the call with ObnovaZaznamu true and uses
        /// MethodType.InsertRestore for parameter changes and the after-operation hook.
        /// </summary>
        private void Insert(Client.Catering.Jidelnicek obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            CheckBeforeInsert(obj, idUzivatel);
            DbCommand cmd = dataAccess.CreateCommandProc("proc_JidelnicekInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Jidelnicek", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
			dataAccess.CreateParameter(cmd, "Den", BaseDbType.DateTime, ParameterDirection.Input, false, obj.Den);
			// The nullable meal kind and dispensary parameters are added only when set, so a
			// missing one is left out of the command instead of being sent as a value.
			if(obj.DpDruhJidla != null)
				dataAccess.CreateParameter(cmd, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, true, obj.DpDruhJidla.IdRecord);
			if(obj.DPVydejna != null)
				dataAccess.CreateParameter(cmd, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, true, obj.DPVydejna.IdRecord);
			dataAccess.CreateParameter(cmd, "JidelnicekJeZverejnen", BaseDbType.Boolean, ParameterDirection.Input, false, obj.JidelnicekJeZverejnen);
			// A null note is sent as an empty string, limited to 4000 characters.
			dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, obj.Poznamka == null ? string.Empty : obj.Poznamka);
            dataAccess.CreateParameter(cmd, "ObnovaZaznamu", BaseDbType.Boolean, ParameterDirection.Input, false, true);
            cmd = ParameterModify(cmd, obj, MethodType.InsertRestore);                                  // parametry ostatni agendy
            // ExecInsert gets the agenda id and the restored data packs, unlike the request path,
            // which uses ExecInsertUpdate.
            new EditOperations(dataAccess).ExecInsert(agendaId, cmd, obj, idUzivatel, serverEmbDataPack);
            AfterOperation(MethodType.InsertRestore);
        }

        private void Insert(ExecRecordRequest request, out ExecRecordResponse response)
        {
            Client.Catering.Jidelnicek jidelnicek = (Client.Catering.Jidelnicek)request.Record;
            response = null;
            // Since response starts null, only an error returned by CheckBeforeInsert stops the
            // insert here.
            if ((response = CheckBeforeInsert(jidelnicek, request.IdUzivatel, response)) != null)
                return;
            DbCommand cmd = dataAccess.CreateCommandProc("proc_JidelnicekInsert");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Jidelnicek", BaseDbType.Guid, ParameterDirection.Input, false, jidelnicek.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
			dataAccess.CreateParameter(cmd, "Den", BaseDbType.DateTime, ParameterDirection.Input, false, jidelnicek.Den);
			if(jidelnicek.DpDruhJidla != null)
				dataAccess.CreateParameter(cmd, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, true, jidelnicek.DpDruhJidla.IdRecord);
			if(jidelnicek.DPVydejna != null)
				dataAccess.CreateParameter(cmd, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, true, jidelnicek.DPVydejna.IdRecord);
			dataAccess.CreateParameter(cmd, "JidelnicekJeZverejnen", BaseDbType.Boolean, ParameterDirection.Input, false, jidelnicek.JidelnicekJeZverejnen);
			dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, jidelnicek.Poznamka == null ? string.Empty : jidelnicek.Poznamka);
            cmd = ParameterModify(cmd, jidelnicek, MethodType.Insert);                             // parametry ostatni agendy
            // The request's CheckDuplicity flag is passed through, and the response from
            // ExecInsertUpdate is what the caller receives.
            response = (new EditOperations(dataAccess)).ExecInsertUpdate(this, cmd, jidelnicek, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Insert);
        }

        private void Update(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The generic modify checks run on a fresh service instance; any non-null response
            // ends the update before the record-specific checks.
            if ((response = new EditOperations().CheckBeforeModifyOperations(new JidelnicekService(), request)) != null)
                return;
			Client.Catering.Jidelnicek jidelnicek = (Client.Catering.Jidelnicek)request.Record;
            // CheckBeforeUpdate may return an error response or throw when the menu already has
            // orders; a throw is not caught here.
            if ((response = CheckBeforeUpdate(jidelnicek, request.IdUzivatel, response)) != null)
                return;
			DbCommand cmd = dataAccess.CreateCommandProc("proc_JidelnicekUpdate");
            dataAccess.CreateParameterReturn(cmd);
            dataAccess.CreateParameter(cmd, "ID_Jidelnicek", BaseDbType.Guid, ParameterDirection.Input, false, jidelnicek.IdRecord);
            dataAccess.CreateParameter(cmd, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, request.IdUzivatel);
			dataAccess.CreateParameter(cmd, "Den", BaseDbType.DateTime, ParameterDirection.Input, false, jidelnicek.Den);
			if(jidelnicek.DpDruhJidla != null)
				dataAccess.CreateParameter(cmd, "ID_DruhJidla", BaseDbType.Guid, ParameterDirection.Input, true, jidelnicek.DpDruhJidla.IdRecord);
			if(jidelnicek.DPVydejna != null)
				dataAccess.CreateParameter(cmd, "ID_Vydejna", BaseDbType.Guid, ParameterDirection.Input, true, jidelnicek.DPVydejna.IdRecord);
			dataAccess.CreateParameter(cmd, "JidelnicekJeZverejnen", BaseDbType.Boolean, ParameterDirection.Input, false, jidelnicek.JidelnicekJeZverejnen);
			dataAccess.CreateParameterString(cmd, "Poznamka", BaseDbType.String, 4000, ParameterDirection.Input, false, jidelnicek.Poznamka == null ? string.Empty : jidelnicek.Poznamka);
            cmd = ParameterModify(cmd, jidelnicek, MethodType.Update);                             // parametry ostatni agendy
            response = (new EditOperations(dataAccess)).ExecInsertUpdate(this, cmd, jidelnicek, request.IdUzivatel, request.CheckDuplicity);
            AfterOperation(MethodType.Update);
        }

        /// <summary>
        /// The shared modify checks run first; then DeleteById does the work and its exceptions
        /// become the response.
        /// </summary>
        private void Delete(ExecRecordRequest request, out ExecRecordResponse response)
        {
            if((response = new EditOperations().CheckBeforeModifyOperations(this, request)) != null)
                return;
            try
            {
                DeleteById(request.IdRecordForExec, request.IdUzivatel);
                response = new ExecRecordResponse(ExecRecordResult.Success);
            }
            catch (ExecTroublesException troubles)
            {
                response = new ExecRecordResponse(ExecRecordResult.Troubles, troubles.Troubles);
                return;
            }
            catch (Exception)
            {
                response = new ExecRecordResponse(ExecRecordResult.Error);
                return;
            }
            AfterOperation(MethodType.Delete);
        }

        /// <summary>
        /// The explicit interface members forward to the base class implementations without change.
        /// </summary>
        List<EditRecord> IAgendaService.GetEditRecords(List<Guid> idRecords)
        {
            return base.GetEditRecords(idRecords);
        }

        EditRecord IAgendaService.GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return base.GetEditRecord(id, idUzivatel, history);
        }
     }
}
