using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using ServerModuleRegister = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using BRILAVIO.BriroVio.Server.ImportExportModulesService.Properties;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using System.Data.OleDb;

namespace BRILAVIO.BriroVio.Server.ImportExportModulesService
{
    public abstract class SemiBaseImportExport : BaseImportExport
    {
        protected ImpExpDefinice definice;
        protected BaseDataAccess dataAccess;
        protected Guid user;

        public abstract String Description { get; }

        public abstract Type ParametryType { get; }

        public abstract Type DoplnekType { get; }

        public SemiBaseImportExport()
        {
        }

        public SemiBaseImportExport(ImpExpDefinice definice, BaseDataAccess dataAccess, Guid user)
        {
            this.definice = definice;
            this.dataAccess = dataAccess;
            this.user = user;
        }

        #region ABSTRACT

        // vrácení dat pro import
        protected abstract String FillImportMap();

        // otevření pro import
        protected abstract void OpenImport(Boolean loadHeader);

        // zavření po importu
        protected abstract void CloseImport();

        // vrácení dat pro export
        protected abstract String InnerExport(ListRecord data, out ImpExpResult ieResult);

        // otevření pro export
        protected abstract void OpenExport();

        // uzavření po exportu
        protected abstract void CloseExport();

        internal abstract void RollbackExport();

        #endregion

        // import dat - hledání a ideintifikace záznamu na straně klienta (při getnerování dat pro IDENTIFIKACI v metodě FillImportMap())
        // - import dat hledá podle ID_zaznamu (GUID)
        // - IDENTIFIKACE záznamu se musí provést pomocí jedné nebo pomocí kombinace několika položek (i tato data obsahují ID_zaznamu)

        // export dat - zde se plní ID. pokud rozhraní na straně klienta vrátí ID, importer jej ignoruje a importuje nebo edituje pomocí svých identifikátorů
        // export dat pouze exportuje data

        public override Boolean Import(ImpExpLog log)
        {
            log.DpImpExpDefiniceDavky = definice;
            LogData ldata = new LogData();
            ImpExpResult ieResult;
            List<MapovaniSloupcuItem> keyList;

            Boolean callIdenti;
            List<ListRecord> listRecords;

            MapovaniSloupcuItem propertyIdItem;

            try
            {
                // sloupec s daty bez typu vlastnosti nelze převést; chyba ho jmenuje
                MapovaniSloupcuItem bezTypu = definice.Setting.Data.FirstOrDefault(item => item.Typ == (byte)TypSloupce.Data && string.IsNullOrEmpty(item.PropertyType));
                if (bezTypu != null)
                    throw new Exception(string.Format(Resources.UndefinedTyp, bezTypu.PropertyName ?? bezTypu.IEName));
                OpenImport(true);

                // pokud se bude předávat data kompletně, nebo je předávka definovaná jako kompletní pak se provede kompletní import
                // vstupní mapa se nejprve porovná s klíčem definicedávky a pak se ověří, zda existují data v databázi
                // jestli ano, pak se vrací klíč. pokus importovaná data vrací již existující klíč, pak jsou importovaná data pouze editována
                // v ostatních případech se provádí nový import
                // záznam, který není v importu obecně je označen jako SMAZAT

                RecordService recService = new RecordService(dataAccess);
                callIdenti = definice.Komplet;
                // A complete transfer loads every existing record up front. Everything loaded is
                // marked for delete, and the loop after the import deletes the records that still
                // carry the mark.
                listRecords = callIdenti ? GetData(null) : new List<ListRecord>();

                foreach (ListRecord lr in listRecords)
                    lr.ForDelete = true;

                keyList = new List<MapovaniSloupcuItem>();
                keyList.AddRange(definice.Setting.Data.Where(item => item.JeIEID));
                propertyIdItem = definice.Setting.Data.SingleOrDefault(item => item.JePropertyID);
                // A complete transfer matches rows against the database, so it needs at least one
                // key column and exactly one property-id mapping. SingleOrDefault also throws if
                // more than one column is marked JePropertyID.
                if (callIdenti && (keyList.Count == 0 || propertyIdItem == null))
                    throw new Exception(Resources.NemapovaneKlice);

                ServerModuleRegister.ServerModuleRegister.Initialize();
                EditRecord data = null;
                // The first read happens before the loop. A null result from FillImportMap ends
                // the loop, so an empty source runs no iteration.
                string s = InnerImport(out data, out ieResult);

                ExecRecordRequest request = null;
                ExecRecordResponse response = null;

                ServerModuleRegister.ServerModuleRegister.Initialize();
                IAgendaService srv = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetAgendaServiceObject(definice.Agenda); ;
                srv.DataAccess = dataAccess;

                while (s != null)
                {
                    LogDataItem ldataItem = new LogDataItem(data.IdRecord, s);
                    // A row whose reading failed is still logged and counted, but it is never sent
                    // to the agenda service.
                    if (ieResult.Chyba)
                        ldataItem.LogError |= LogError.Rozepsany;

                    if (!ieResult.Chyba)
                    {
                        response = null;
                        // pokud je callIdenti true pak je třeba zjistit zda se importuje nový záznam nebo existjící
                        if (callIdenti && keyList.Count > 0 && propertyIdItem != null)
                        {
                            // Keep only loaded records whose key columns all match the incoming
                            // record. Each key column's stored value is compared with the row's value of
                            // that column as strings. The ToList after each Where evaluates the filter
                            // immediately, so capturing i in the lambda gives the current key.
                            List<ListRecord> lrList = listRecords.Where(item => item.GetColValue(keyList[0].Alias).ToString() == Convert.ToString(keyList[0].TempValue)).ToList();
                            for (int i = 1; i < keyList.Count; i++)
                                lrList = lrList.Where(item => item.GetColValue(keyList[i].Alias).ToString() == Convert.ToString(keyList[i].TempValue)).ToList();
                            // The records the row matches are in the import, so the clean-up
                            // after the loop keeps them.
                            lrList.ForEach(item => item.ForDelete = false);

                            // More than one match means the key is ambiguous. All three flags are
                            // cleared so that none of Add, Delete or Edit below runs; the row is
                            // only logged with DuplicityKlice.
                            if (lrList.Count > 1)
                            {
                                data.IsNew = false;
                                data.Changed = false;
                                data.ForDelete = false;
                                ldataItem.LogError |= LogError.DuplicityKlice;
                            }
                            else if (lrList.Count == 1)
                            {
                                // One match: the incoming record takes over the existing IdRecord
                                // (and the property-id column holds it), so the Edit or Delete below
                                // targets the stored record rather than the fresh Guid.
                                ListRecord lr = lrList.ElementAt(0);
                                data.SetUserColValue(propertyIdItem.PropertyName, lr.IdRecord);
                                data = data.CopyId(lr.IdRecord);
                                data.IsNew = false;
                                data.Changed = false;
                                // Only plain value columns (Typ 0) that are neither keys nor the
                                // id column are compared. The first difference marks the record as
                                // changed; if every value is equal, no Edit is sent.
                                if (!data.ForDelete)
                                    foreach (MapovaniSloupcuItem item in definice.Setting.Data.Where(item => !item.JePropertyID && !item.JeIEID && (item.Typ != null && item.Typ.Value == 0)))
                                        if (Convert.ToString(item.TempValue) != lr.GetColValue(item.Alias).ToString())
                                        {
                                            data.Changed = true;
                                            break;
                                        }
                            }
                            else
                                data.IsNew = true;
                        }
                        else
                            data.IsNew = true;

                        // The order matters: a new record is added even if it also carries a
                        // delete or change flag, and delete takes precedence over edit.
                        if (data.IsNew)
                        {
                            request = new ExecRecordRequest(data, ExecRecordType.Add, user);
                            srv.ExecRecord(request, out response);
                        }
                        else if (data.ForDelete)
                        {
                            request = new ExecRecordRequest(data, ExecRecordType.Delete, user);
                            srv.ExecRecord(request, out response);
                        }
                        else if (data.Changed)
                        {
                            request = new ExecRecordRequest(data, ExecRecordType.Edit, user);
                            srv.ExecRecord(request, out response);
                        }
                        // A record the agenda service refused (e.g. a duplicate) is a write error
                        // of its row.
                        if (response != null && response.ExecResult != ExecRecordResult.OK)
                        {
                            ldataItem.LogError |= LogError.WriteError;
                            log.PocetChyby++;
                        }
                    }

                    ldata.Data.Add(ldataItem);
                    log.PocetZaznamu++;
                    if (ieResult.Chyba)
                        log.PocetChyby++;

                    s = InnerImport(out data, out ieResult);
                }

                // záznamy, které designuje předávací systém jsou zařazeny ke smazání
                // tj. zde se promazávají předtím načtené záznamy
                foreach (ListRecord lr in listRecords.Where(item => item.ForDelete))
                {
                    data = new EditRecord(definice.Agenda, lr.IdRecord);
                    request = new ExecRecordRequest(data, ExecRecordType.Delete, user);
                    srv.ExecRecord(request, out response);
                }
                // Deletes have already been executed by this point; a later failure cannot undo
                // them here.
                return true;                
            }
            catch (Exception e)
            {
                log.CelkovaChyba = TryCatch.GetFullMessage(e);
                return false;
            }
            finally
            {
                // This runs on success and on failure alike. The source is closed and the
                // per-record log is stored even when the import stopped partway, with CelkovaChyba
                // holding the cause.
                CloseImport();

                ldata.Serialize();
                log.LogData = ldata;
            }
        }

        // pro import potomstvo sekce HLAVI mapování pomocí generátoru dat
        protected string InnerImport(out EditRecord data, out ImpExpResult ieResult)
        {
            ieResult = new ImpExpResult();
            data = null;

            // zde se provádí vlastní načtení z ipmort místa
            String result = FillImportMap();

            // naplnění dat pro import
            Guid id = Guid.NewGuid();
            
            // Without a property-id mapping, the record gets a new random Guid. With one, its
            // value must already be a Guid; any other type marks the row as an error, and the
            // random id is kept.
            MapovaniSloupcuItem mapItem = definice.Setting.Data.FirstOrDefault(item => item.JePropertyID);
            if (mapItem != null)
            {
                if (mapItem.TempValue is Guid)
                    id = (Guid)mapItem.TempValue;
                else ieResult.Chyba = true;
            }

        
            Dictionary<string, List<Dictionary<string, object>>> dpRows = null;
            // Multi-valued columns are grouped by their embedded pack alias (AliasJoin). Each
            // group becomes one list of rows.
            List<MapovaniSloupcuItem> itemList = definice.Setting.Data.Where(item => item.TempValue != null && item.Vicenasobny == true).OrderBy(x => x.AliasJoin).ToList();
            IEnumerable<string> dpList = itemList.Select(msi => msi.AliasJoin).Distinct();
            if (itemList.Count > 0)
            {
                dpRows = new Dictionary<string, List<Dictionary<string, object>>>();
                foreach (var dpAlias in dpList)
                {
                    dpRows.Add(dpAlias, new List<Dictionary<string, object>>());

                    List<MapovaniSloupcuItem> tmpMsiList = itemList.Where(item => item.AliasJoin == dpAlias).ToList();

                    // velikost z hodnot 1. sloupce
                    for (int i = 0; i < ((IList)tmpMsiList[0].TempValue).Count; i++)
                        dpRows[dpAlias].Add(new Dictionary<string, object>());

                    for (int row = 0; row < dpRows[dpAlias].Count; row++)
                        for (int col = 0; col < tmpMsiList.Count; col++)
                        {
                            MapovaniSloupcuItem msItem = tmpMsiList[col];
                            dpRows[dpAlias][row].Add(msItem.PropertyName, ((IList)msItem.TempValue)[row]);
                        }
                }
            }

            data = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetEditRecord(definice.Agenda, id);

            // This Where is evaluated item by item while the loop runs. AddColValue clears
            // TempValue on items of a related-record group, so those items are skipped here
            // instead of being assigned twice.
            foreach (MapovaniSloupcuItem item in definice.Setting.Data.Where(item => item.TempValue != null && item.Vicenasobny == false && item.JePropertyID == false))
                AssignData(data, item);

            // dpList is empty when there are no multi-valued columns, so dpRows (null in that
            // case) is never read.
            foreach (string alias in dpList)
            {
                ListDataPackRecord ldpRecord = new ListDataPackRecord(alias);
                ldpRecord.Data = dpRows[alias];
                AssignDataPackData(data, ldpRecord);
            }

            // A record with no action flag set by a Typ 1 column is treated as new.
            if (!data.Changed && !data.ForDelete)
                data.IsNew = true;

            return result;
        }

        private void AssignDataPackData(EditRecord data, ListDataPackRecord ldpRecord)
        {
            IServerEmbeddedDataPack efDataPack = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(ldpRecord.Alias);
            efDataPack.CreateDataFromListDataPackRecord(ldpRecord);

            EmbeddedDataPack tmpEdp = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetEmbeddedDataPack(efDataPack.PrvekAlias);
            tmpEdp.Data = efDataPack.Data;
            data.AddEmbeddedDataPack(tmpEdp);
        }

        /// <summary>
        /// metoda provede naplnění musloupců vstupních dat
        /// </summary>
        /// <param name="data">vstupní data</param>
        /// <param name="msItem">položka mapování</param>
        private void AssignData(EditRecord data, MapovaniSloupcuItem msItem)
        {
            if (msItem.Vicenasobny == true)
                return;

            int index;
            // Casting a null Typ to byte throws. Types other than 0 and 1 are ignored.
            switch ((byte)msItem.Typ)
            {
                case 0:
                    {
                        AddColValue(data, msItem);
                        break;
                    }
                case 1:
                    {
                        // The position of the value in TypValues selects the action: 1 new, 2
                        // changed, 3 delete. Position 0, or a value not in the list (-1), leaves
                        // the flags unchanged.
                        index = msItem.TypValues.IndexOf(msItem.TempValue.ToString());
                        switch (index)
                        {
                            case 1:
                                {
                                    data.IsNew = true;
                                    break;
                                }
                            case 2:
                                {
                                    data.Changed = true;
                                    break;
                                }
                            case 3:
                                {
                                    data.ForDelete = true;
                                    break;
                                }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// metoda provede konverzi řetězce na požadovaný datový typ
        /// </summary>
        /// <param name="value"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public static object ConvertValue(string value, string typeName)
        {
            // An unknown type name gives null here, and the conversion below then throws.
            Type tyDest = Type.GetType(typeName);
            if (tyDest == typeof(Guid))
                return new Guid(value);
            if (tyDest == typeof(DateTime))
            {
                DateTime dt = new DateTime();
                // A date that cannot be parsed yields DateTime.MinValue instead of an error. An
                // invalid Guid string throws instead.
                DateTime.TryParse(value, out dt);
                return dt;
            }
            return Convert.ChangeType(value, Type.GetType(typeName));
        }

        public void AddColValue(EditRecord record, MapovaniSloupcuItem item)
        {
            // pokud je hodnota = null pak se sloupec nebude prdávat nebo je plněn na NULLL
            if (item.TempValue == null)
                return;

            // pokud je propertyID=true není třeba sloupec načítat (jedná se identifikátor)
            if (item.JePropertyID)
                return;

            // pokud je základní agnea pak se nastaví pouze daný sloupec nic se nevybírá
            if (item.AliasJoin == "BASE")
            {
                PropertyInfo propertyInfo = record.GetType().GetProperty(item.PropertyName);
                try
                {
                    propertyInfo.SetValue(record, item.TempValue, null);
                }
                catch
                {
                    throw new Exception(String.Format(Resources.NelzeVlozitHodnotu, item.PropertyName));
                }
            }
            else
            {
                // zde se hledá zda je vložen identifikátor pro vyvolání konkrétniho záznamu
                if (item.JeIEID && item.SouvisejiciAgenda != null)
                {
                    // v item.TempValue se může nacházet GUID a musí se načíst ID_Record na tomto GUID
                    Guid idRecord = GetIdRecord((int)item.SouvisejiciAgenda, item.PropertyName, item.TempValue.ToString()) ?? new Guid();

                    // nelze použít funkci GetEditRecord, protože je vrácena implicitní instance třídy EditRecord
                    EditRecord souvisRecord = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetAgendaServiceObject((int)item.SouvisejiciAgenda).GetEditRecord(idRecord, SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel), false);
                    // najde property v dané instanci
                    List<PropertyInfo> props = record.GetType().GetProperties().Where(item1 => item1.PropertyType == souvisRecord.GetType()).ToList();
                    // The related record is placed by matching property type. Two properties of
                    // that type leave the target ambiguous, so the value is refused.
                    if (props.Count > 1)
                        throw new Exception(String.Format(Resources.NelzeVybratPropertu, item.PropertyName));
                    else if (props.Count == 1)
                    {
                        // nastavi ji v dané instnaci
                        props[0].SetValue(record, souvisRecord, null);

                        // nastavení prázdných hodnot na prvek skupiny
                        item.TempValue = null;
                        foreach (MapovaniSloupcuItem item1 in definice.Setting.Data.Where(item1 => item1.TempValue != null && item1.SouvisejiciAgenda == item.SouvisejiciAgenda))
                        {
                            AssignData(souvisRecord, item1);
                            item1.TempValue = null;
                        }
                    }
                    else
                        record.AddUserColValue(item.PropertyName, item.TempValue); // pokud ne pak plnení sloupců jako vždy
                }
                else
                    record.AddUserColValue(item.PropertyName, item.TempValue); // pokud ne pak plnení sloupců jako vždy
            }
        }

        protected Guid? GetIdRecord(Int32 idAgenda, String sloupec, String hodnota)
        {
            // najde id_rec v podřízeném jmenném prostoru dapaku a pokud ne pak v tomto jmenném prostoru
            DbCommand cmd = dataAccess.CreateCommandProc("proc_ImpExpGetIdRecord");
            dataAccess.CreateParameter(cmd, "ID_Agenda", BaseDbType.Int32, ParameterDirection.Input, false, idAgenda);
            dataAccess.CreateParameterString(cmd, "Sloupec", BaseDbType.String, 100, ParameterDirection.Input, false, sloupec);
            dataAccess.CreateParameterString(cmd, "Hodnota", BaseDbType.String, 100, ParameterDirection.Input, false, hodnota);

            Guid? id = default(Guid?);
            dataAccess.ExecuteReader(cmd,
                reader =>
                {
                    RowDataReader rowData = new RowDataReader(reader);
                    // Only the first row of the result is read. If no row comes back, the method
                    // returns null.
                    if (rowData.ReadNext)
                        if (reader.Read())
                            id = rowData.Get<Guid?>("ID");
                }
            );

            return id;
        }

        public override Boolean Export(ImpExpLog log, DateTime runDate, DateTime? lastDate)
        {
            log.DpImpExpDefiniceDavky = definice;
            LogData ldata = new LogData();

            try
            {
                OpenExport();

                List<ListRecord> listRecords = GetData(lastDate);
                // A record changed after runDate aborts the whole export before anything is sent,
                // and no record is processed.
                if (listRecords.FirstOrDefault(item => (DateTime?)item.GetColValue("BASE|CasZmeny") > runDate) != null)
                {
                    log.CelkovaChyba = Resources.PrilisNovaData;
                    return false;
                }

                foreach (ListRecord lr in listRecords)
                {
                    // Any exception while loading embedded data ends up here as false. The throw
                    // below aborts the whole export, and the catch records the message.
                    if (!FillEmbeddedData(definice, lr))
                        throw new Exception("DataPack data");

                    ImpExpResult ieResult;
                    string s = InnerExport(lr, out ieResult);
                    LogDataItem ldataItem = new LogDataItem(lr.IdRecord, s);
                    // Assignment replaces the error flags rather than combining them, unlike the
                    // import.
                    if (ieResult.Chyba)
                        ldataItem.LogError = LogError.ExporVysledekChyba;
                    ldata.Data.Add(ldataItem);

                    log.PocetZaznamu++;
                    if (ieResult.Chyba)
                        log.PocetChyby++;
                }
                return true;
            }
            catch (Exception e)
            {
                log.CelkovaChyba = TryCatch.GetFullMessage(e);
                return false;
            }
            finally
            {
                CloseExport();
                ldata.Serialize();
                log.LogData = ldata;
            }
        }

        private bool FillEmbeddedData(ImpExpDefinice definice, ListRecord record)
        {
            Guid idRec = record.IdRecord;
            EditRecord data;
            CommonService commSrv = new CommonService(dataAccess);
            List<AgendaPrvekItem> items = commSrv.GetAgendaSloupecAll((int)definice.Agenda, user);

            // získá zázn. z dapak jeden po druhém
            try
            {
                data = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetAgendaServiceObject(definice.Agenda).GetEditRecord((Guid)idRec, user, false);

                foreach (var alias in items)
                {
                    if (!alias.IsColumn)
                    {
                        // An embedded pack is loaded only if at least one mapped column belongs to
                        // it. Packs without mapped columns are skipped.
                        List<String> listProps = new List<string>();
                        foreach (MapovaniSloupcuItem item in definice.Setting.Data)
                        {
                            if (item.AliasJoin == alias.AliasJoin)
                                listProps.Add(item.PropertyName);
                        }

                        if (listProps.Count != 0)
                        {
                            ServerModuleRegister.ServerModuleRegister.Initialize();
                            IServerEmbeddedDataPack serverDataPack = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(alias.AliasJoin);
                            if (serverDataPack != null)
                            {
                                serverDataPack.ParentRecord = data;
                                serverDataPack.LoadData();
                                ListDataPackRecord ldpr = serverDataPack.GetListDataPackRecord(listProps);
                                foreach (string a in listProps)
                                    record.AddColValue(definice.Setting.Data.Where(linqItem => linqItem.PropertyName == a).Select(linqItem => linqItem.Alias).First(), ldpr.GetValues(a));
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        private List<ListRecord> GetData(DateTime? lastDate)
        {
            // slouží pro získání vůbec posledního timestampu, který je zapsán dp a dalších položců dat v XML struktuře
            CommonService commSrv = new CommonService(dataAccess);
            List<AgendaPrvekItem> items = commSrv.GetAgendaSloupecAll((int)definice.Agenda, user);

            List<Column> columns = new List<Column>();
            foreach (MapovaniSloupcuItem msi in definice.Setting.Data)
            {
                // These items are also skipped when building columns, and they never reach the
                // query.
                if (msi.SouvisejiciAgenda != null && (int)msi.SouvisejiciAgenda == -1)
                    continue;//jde o jen zobrazovaný prvek skupiny - a při joinu by to dělalo PROBLEM

                // The column is looked up in the related agenda when one is set, otherwise in the
                // definition's own agenda. A missing column throws; a duplicate makes
                // SingleOrDefault throw.
                var findedCol = items.SingleOrDefault(item => item.Agenda == (msi.SouvisejiciAgenda ?? definice.Agenda) && item.AliasColumn == msi.PropertyName && item.AliasJoin == msi.AliasJoin);
                if (findedCol == null)
                    throw new Exception(String.Format(Resources.ColumnNotFound, msi.PropertyName, msi.SouvisejiciAgenda ?? definice.Agenda));

                columns.Add(new Column(findedCol.Agenda, msi.AliasJoin, findedCol.AliasColumn, -1, ConstSoucetE.Nic, findedCol.UserColumnDefinition));
            }

            // pokud tam není pak se přidá pro načtení
            if (columns.Find(item => item.Agenda == definice.Agenda && item.AliasColumn == "CasZmeny") == null)
                columns.Add(new Column(definice.Agenda, "BASE", "CasZmeny"));
            

            string whereConstraint = "";
            // A complete transfer and a first run (lastDate null) load all records. Otherwise only
            // records with CasZmeny at or after lastDate are loaded.
            if (!definice.Komplet)
            {
                // pokud není definován komlet tak se tahají data limitována posledním importem
                if (lastDate != null)
                {
                    // převede se na základní 23 znakový typ de facto DATETIME nebo DATETIME2
                    whereConstraint = String.Format("CasZmeny>='{0:o}'", lastDate.Value);
                    whereConstraint = whereConstraint.Remove(whereConstraint.Length - 5, 4);
                }
            }

            // načte data
            List<ListRecord> listRecords = new List<ListRecord>();
            RecordService recSrv = new RecordService(dataAccess);
            listRecords = recSrv.LoadData(definice.Agenda, columns, whereConstraint, null, user);

            return listRecords;
        }
    }
}
