/*
 * Answers the CommonClient calls on the server, each by building a command through BaseDataAccess,
 * running it and shaping the rows into a return value. Two static caches shared by all instances,
 * the user columns per agenda and the licensed agenda list, sit behind one lock. They are filled
 * on first use and emptied by RefreshColumnsCache and RefreshLicencedAgendy. Every licence change
 * (LicenceCheck, LicenceUpdate, LicDeaktiv) resets LicenseChecker and then drops the agenda list,
 * so it is rebuilt from the new state. CreatePassHash produces the hash form that the login and
 * password-change procedures compare against.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Serverová strana CommonClient: licence, uživatelské sloupce agend, podmínky výběru podle id,
    /// duplicity a hash hesla.
    /// </summary>
    public class CommonService : CommonClient
    {
        /// <summary>
        /// Uživatelské sloupce podle agendy (jméno sloupce -> externí); RefreshColumnsCache je zahodí.
        /// </summary>
        private static Dictionary<int, Dictionary<string, bool>> columnsCache = new Dictionary<int, Dictionary<string, bool>>();
        /// <summary>
        /// Null means not computed yet: GetLicencedAgendy fills it and RefreshLicencedAgendy sets
        /// it back to null. An empty list counts as a computed result and stays cached.
        /// </summary>
        private static List<string> licencedAgendy;
        /// <summary>
        /// Guards both static caches. It is held only while a cached value is read or replaced,
        /// never while the database is queried.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// Every command of this instance is created and run through this object.
        /// </summary>
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Uses the shared BaseDataAccess.DataAccess instance; the other constructor takes a
        /// specific one.
        /// </summary>
        public CommonService()
            : this(BaseDataAccess.DataAccess)
        {
        }

        public CommonService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Parametr Podminka procedur *SelectList: id záznamů oddělená čárkou (v proceduře FIND_IN_SET); null = všechny.
        /// </summary>
        public string GetPodminka(List<Guid> idRecords)
        {
            // Null is the only input that yields null, which the procedures read as all records.
            if (idRecords == null)
            {
                return null;
            }
            // Ids use Guid's default hyphenated lower-case form, so two ids give "id1,id2". An
            // empty list gives an empty string, not null, so it does not mean all records.
            return string.Join(",", idRecords.ConvertAll(id => id.ToString()).ToArray());
        }

        /// <summary>
        /// Uživatelské sloupce agendy: systémové jméno sloupce a zda je externí (počítaný, neukládá se).
        /// </summary>
        public Dictionary<string, bool> GetUzivatelskeSloupce(int agendaId)
        {
            // Only the cache lookup is locked; the query below runs without the lock, so other
            // threads can read the cache meanwhile. The cached dictionary itself is returned, so a
            // change made by one caller shows up for every later caller.
            lock (lockObject)
            {
                Dictionary<string, bool> columns;
                if (columnsCache.TryGetValue(agendaId, out columns))
                {
                    return columns;
                }
            }
            Dictionary<string, bool> result = new Dictionary<string, bool>();
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelskeSloupceAgendySelect");
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, agendaId);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // Maps the system column name to its external flag; a repeated name keeps the last
                // flag read.
                result[reader.Get<string>("NazevSystem")] = reader.Get<bool>("Externi");
            });
            lock (lockObject)
            {
                // An agenda without user columns caches an empty dictionary, so it is not queried
                // again until RefreshColumnsCache.
                columnsCache[agendaId] = result;
            }
            return result;
        }

        public override void RefreshColumnsCache()
        {
            lock (lockObject)
            {
                // Drops every agenda at once; each agenda is reloaded on its next
                // GetUzivatelskeSloupce call.
                columnsCache.Clear();
            }
        }

        /// <summary>
        /// Definice uživatelského sloupce z jejího uloženého textu (XML).
        /// </summary>
        public UzivatelskySloupecDefinice GetUSDef(string definice)
        {
            // Null or empty text gives a default definition. Any other text must be a serialized
            // UzivatelskySloupecDefinice, or XmlSerializer throws InvalidOperationException.
            if (string.IsNullOrEmpty(definice))
            {
                return new UzivatelskySloupecDefinice();
            }
            using (StringReader reader = new StringReader(definice))
            {
                return (UzivatelskySloupecDefinice)new XmlSerializer(typeof(UzivatelskySloupecDefinice)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Uloží hodnoty uložených (ne externích) uživatelských sloupců záznamu.
        /// </summary>
        public void SaveUDS(EditRecord obj, Guid idUzivatel)
        {
            foreach (KeyValuePair<string, bool> column in GetUzivatelskeSloupce(obj.IdAgenda))
            {
                // A true value marks an external, computed column that is never stored. A column
                // the record has no value for is also skipped, so its stored value stays
                // unchanged.
                if (column.Value || !obj.HasUserColValue(column.Key))
                {
                    continue;
                }
                object value = obj.GetUserColValue(column.Key);
                // One procedure call per column, with no transaction opened here. A failure midway
                // leaves the earlier columns written unless the caller runs inside a transaction.
                DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelskaHodnotaUlozit");
                dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, obj.IdAgenda);
                dataAccess.CreateParameter(command, "qIdRecord", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
                dataAccess.CreateParameterString(command, "sSloupec", BaseDbType.String, 128, ParameterDirection.Input, false, column.Key);
                // Values go over as text. Null and DBNull become database NULL, and anything else
                // goes through Convert.ToString with the invariant culture, so 1.5 is sent as
                // "1.5" whatever the server culture.
                dataAccess.CreateParameterString(command, "sHodnota", BaseDbType.String, 4000, ParameterDirection.Input, true, value == null || value == DBNull.Value ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                dataAccess.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Záznamy agendy, které jsou duplicitou záznamu idRecord (podle pravidel duplicity agendy).
        /// </summary>
        public bool IsDuplicity(int agendaId, Guid idRecord, out List<Guid> duplicity)
        {
            List<Guid> result = new List<Guid>();
            DbCommand command = dataAccess.CreateCommandProc("proc_DuplicitaSelect");
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, agendaId);
            dataAccess.CreateParameter(command, "qIdRecord", BaseDbType.Guid, ParameterDirection.Input, false, idRecord);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                result.Add(reader.Get<Guid>("ID"));
            });
            duplicity = result;
            // duplicity is always assigned, empty when nothing matched; the return value only says
            // whether proc_DuplicitaSelect returned any ID.
            return result.Count > 0;
        }

        /// <summary>
        /// Záznamy agendy, které mají v některém jedinečném klíči její tabulky tytéž hodnoty, jaké nesou
        /// stejnojmenné parametry příkazu command (ukládaný záznam idRecord mezi nimi není).
        /// </summary>
        public List<Guid> GetKeyDuplicity(int agendaId, Guid idRecord, DbCommand command)
        {
            string table = null;
            Dictionary<string, List<string>> keys = new Dictionary<string, List<string>>();
            // Lists every unique index except the primary key on the agenda's table, column by
            // column in index order. For example, UNIQUE (Agenda, NazevSystem) becomes the key
            // list [Agenda, NazevSystem].
            DbCommand keyCommand = dataAccess.CreateCommandText(@"SELECT a.Tabulka, s.INDEX_NAME, s.COLUMN_NAME FROM Agenda a
JOIN information_schema.STATISTICS s ON s.TABLE_SCHEMA = DATABASE() AND s.TABLE_NAME = a.Tabulka
WHERE a.ID_Agenda = @agenda AND s.NON_UNIQUE = 0 AND s.INDEX_NAME <> 'PRIMARY' ORDER BY s.INDEX_NAME, s.SEQ_IN_INDEX");
            dataAccess.CreateParameterInt(keyCommand, "agenda", ParameterDirection.Input, false, agendaId);
            dataAccess.ExecuteReader(keyCommand, delegate(RowDataReader reader)
            {
                // Every row carries the same table name. When the agenda has no such index, no row
                // arrives, keys stays empty and the loop below does nothing.
                table = reader.Get<string>("Tabulka");
                string index = reader.Get<string>("INDEX_NAME");
                if (!keys.ContainsKey(index)) keys[index] = new List<string>();
                keys[index].Add(reader.Get<string>("COLUMN_NAME"));
            });
            List<Guid> result = new List<Guid>();
            foreach (List<string> columns in keys.Values)
            {
                // Assumes the key column is ID_ plus the table name. With index Login and
                // parameter @Login, the query becomes SELECT ID_Uzivatel AS ID FROM Uzivatel WHERE
                // ID_Uzivatel <> @idRecord AND Login = @k0.
                StringBuilder sql = new StringBuilder(string.Format("SELECT ID_{0} AS ID FROM {0} WHERE ID_{0} <> @idRecord", table));
                List<object> values = new List<object>();
                foreach (string column in columns)
                {
                    foreach (DbParameter parameter in command.Parameters)
                    {
                        // Column and parameter match by name, ignoring a leading '@' and case, so
                        // @login matches Login. The value is bound as @k0, @k1 and so on, never
                        // written into the SQL text.
                        if (string.Equals(parameter.ParameterName.TrimStart('@'), column, StringComparison.OrdinalIgnoreCase))
                        {
                            sql.AppendFormat(" AND {0} = @k{1}", column, values.Count);
                            values.Add(parameter.Value);
                            break;
                        }
                    }
                }
                // Skips an index whose columns the command does not all carry, because comparing
                // only part of a composite key would report records that differ in the missing
                // column.
                if (values.Count < columns.Count)
                {
                    continue;
                }
                DbCommand select = dataAccess.CreateCommandText(sql.ToString());
                // @idRecord excludes the record being saved. A NULL key value never satisfies '='
                // in SQL, so a key holding NULL finds no duplicates.
                dataAccess.CreateParameter(select, "idRecord", BaseDbType.Guid, ParameterDirection.Input, false, idRecord);
                for (int i = 0; i < values.Count; i++)
                {
                    dataAccess.CreateParameter(select, "k" + i, values[i]);
                }
                dataAccess.ExecuteReader(select, delegate(RowDataReader reader)
                {
                    Guid id = reader.Get<Guid>("ID");
                    // A record that clashes on several indexes is listed once.
                    if (!result.Contains(id)) result.Add(id);
                });
            }
            return result;
        }

        /// <summary>
        /// Hash hesla, jak se ukládá u uživatele (SHA-256 z UTF-8, hexadecimálně).
        /// </summary>
        public string CreatePassHash(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder result = new StringBuilder();
                // Null is hashed like an empty string. Each of the 32 hash bytes becomes two
                // upper-case hex digits, byte 0x0A giving "0A", so the result is 64 characters,
                // matching UPPER(SHA2(..., 256)) in proc_UzivatelLogInOut.
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty)))
                {
                    result.Append(b.ToString("X2"));
                }
                return result.ToString();
            }
        }

        #region Licence

        /// <summary>
        /// Kontrola uložené licence; bez licence LicenceNotAvailable (demo provoz). Při platné licenci
        /// jsou v outOfLimitParams parametry modulů, jejichž limit databáze překračuje.
        /// </summary>
        public override LicenceExecResult LicenceCheck(out List<string> outOfLimitParams)
        {
            // This method always returns the list empty.
            outOfLimitParams = new List<string>();
            // LicenseChecker is reset before ObjectLCh is read. The agenda cache is then dropped
            // so the next GetLicencedAgendy is computed from this result.
            LicenseChecker.Reset();
            LicenseChecker checker = LicenseChecker.ObjectLCh;
            RefreshLicencedAgendy();
            return checker.LastResult;
        }

        public override LicenceInfo LicenceInfo()
        {
            LicenseChecker checker = LicenseChecker.ObjectLCh;
            // Without a valid licence an empty LicenceInfo is returned.
            if (!checker.LicenseOk)
            {
                return new LicenceInfo();
            }
            BRILAVIO.LicenseCommon.License license = checker.LicenseActual;
            // Five values come from the licence's "License" section; the three expiration dates
            // are passed as null.
            return new LicenceInfo(license.GetParameterValue("License", "LicenseType"), license.GetParameterValue("License", "LicenseVersion"),
                license.GetParameterValue("License", "LicenseNumber"), license.GetParameterValue("License", "Type"), license.GetParameterValue("License", "Owner"),
                null, null, null);
        }

        /// <summary>
        /// Agendy (ID_Agenda jako text), které licence povoluje; v demo provozu všechny agendy.
        /// </summary>
        public override List<string> GetLicencedAgendy()
        {
            lock (lockObject)
            {
                if (licencedAgendy != null)
                {
                    // The cached list itself is returned, shared with every other caller.
                    return licencedAgendy;
                }
            }
            LicenseChecker checker = LicenseChecker.ObjectLCh;
            List<string> moduly = new List<string>();
            if (checker.LicenseOk)
            {
                checker.LicenseActual.Modules.ForEach(m => moduly.Add(m.Name));
            }
            List<string> result = new List<string>();
            // Three cases. With a valid licence, the module names go comma-joined, so modules A
            // and B give "A,B". With no licence, sModuly is NULL. For any other result the
            // procedure is not called, and the empty list is cached until the next refresh.
            if (checker.LicenseOk || checker.LastResult == LicenceExecResult.LicenceNotAvailable)
            {
                DbCommand command = dataAccess.CreateCommandProc("proc_AgendaLicenceSelect");
                dataAccess.CreateParameterString(command, "sModuly", BaseDbType.String, 4000, ParameterDirection.Input, true, checker.LicenseOk ? string.Join(",", moduly.ToArray()) : null);
                dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
                {
                    // Ids are returned as text, so agenda 7 becomes "7".
                    result.Add(reader.Get<int>("ID_Agenda").ToString());
                });
            }
            lock (lockObject)
            {
                licencedAgendy = result;
            }
            return result;
        }

        public override void RefreshLicencedAgendy()
        {
            lock (lockObject)
            {
                licencedAgendy = null;
            }
        }

        /// <summary>
        /// Aktualizace licence. OnLine/OnlyXml: server by licenci k aktivačnímu číslu stáhl z licenční
        /// služby, ta tu dostupná není (RequestError, chyba požadavku v outOfLimitParams). Ostatní: content je text licence; uloží se jen
        /// licence, která projde kontrolou (LicenseChecker), jinak se vrátí výsledek kontroly.
        /// </summary>
        public override LicenceExecResult LicenceUpdate(Guid idUzivatel, string content, LicenceDownlodType type, out List<string> outOfLimitParams)
        {
            outOfLimitParams = new List<string>();
            if (type == LicenceDownlodType.OnLine || type == LicenceDownlodType.OnlyXml)
            {
                // Returns at once with this one message; nothing is stored.
                outOfLimitParams.Add("licenční služba není dostupná");
                return LicenceExecResult.RequestError;
            }
            BRILAVIO.LicenseCommon.License license;
            // Empty content, or text that does not parse as a licence, gives Corrupted and stores
            // nothing.
            if (string.IsNullOrEmpty(content) || new BRILAVIO.LicenseCommon.LicenseMethods().XmlStringToLicense(content, out license) != BRILAVIO.LicenseCommon.LicenseResult.OK)
            {
                return LicenceExecResult.Corrupted;
            }
            // A licence whose signature fails also gives Corrupted, so the result does not tell a
            // bad signature from unreadable XML.
            LicenceExecResult result = LicenseChecker.IsSignatureValid(license) ? LicenceExecResult.OK : LicenceExecResult.Corrupted;
            if (result != LicenceExecResult.OK)
            {
                return result;
            }
            DbCommand command = dataAccess.CreateCommandProc("proc_LicenceUlozit");
            dataAccess.CreateParameter(command, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // The parameter size is the content length, so the whole text is passed.
            dataAccess.CreateParameterString(command, "sLicence", BaseDbType.String, content.Length, ParameterDirection.Input, false, content);
            dataAccess.ExecuteNonQuery(command);
            // The outcome comes from LicenceCheck on the licence just stored, which also resets
            // the checker and the agenda cache. Its list replaces outOfLimitParams.
            return LicenceCheck(out outOfLimitParams);
        }

        /// <summary>
        /// Požadavek na licenci (XML) k aktivačnímu číslu s aktuálními hodnotami licenčních parametrů.
        /// </summary>
        public override string LicenceUpdateRequestString(string aktivacniCislo)
        {
            BRILAVIO.LicenseCommon.Request request = CreateRequest();
            // A null activation number is sent as an empty string.
            request.ActivationId = aktivacniCislo ?? string.Empty;
            return new BRILAVIO.LicenseCommon.LicenseMethods().ToXmlString(request);
        }

        /// <summary>
        /// Parametry požadavku na licenci jako text (do hlášení chyby).
        /// </summary>
        public override string GetRequestParamsString()
        {
            return CreateRequest().GetValue();
        }

        private BRILAVIO.LicenseCommon.Request CreateRequest()
        {
            BRILAVIO.LicenseCommon.Request request = new BRILAVIO.LicenseCommon.Request();
            LicenseChecker checker = LicenseChecker.ObjectLCh;
            if (checker.LicenseOk)
            {
                // LicenseId is set only while a valid licence is loaded; otherwise the request
                // carries no licence number.
                request.LicenseId = checker.LicenseActual.GetParameterValue("License", "LicenseNumber") ?? string.Empty;
            }
            foreach (IAgendaRequestStatValue statValue in ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetRequestStatValues())
            {
                foreach (string name in statValue.Parameters.Keys)
                {
                    // Parameter names join the module and parameter with a dot, so module M with
                    // parameter P gives "M.P". A missing current value is sent as an empty string.
                    request.Parameters.Add(new BRILAVIO.LicenseCommon.Parameter(statValue.ModuleName + "." + name, statValue.AktualniHodnota(name) ?? string.Empty));
                }
            }
            return request;
        }

        public override bool GetLicenseActivationId(out string aktivacniCislo)
        {
            string result = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_LicenceSelect");
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // If several rows come back, the last one wins.
                result = reader.Get<string>("AktivacniCislo");
            });
            aktivacniCislo = result;
            // Null or empty counts as having no activation number.
            return !string.IsNullOrEmpty(result);
        }

        public override void LicenceAktivacniCisloSet(Guid idUzivatel, string aktivacniCislo)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_LicenceAktivacniCisloSet");
            dataAccess.CreateParameter(command, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            // aktivacniCislo may be null.
            dataAccess.CreateParameterString(command, "sAktivacniCislo", BaseDbType.String, 100, ParameterDirection.Input, true, aktivacniCislo);
            dataAccess.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Odebere uloženou licenci (server přejde do demo provozu).
        /// </summary>
        public override void LicDeaktiv()
        {
            // The stored licence is deleted first, then the checker is reset and the agenda cache
            // dropped. This way the next check and the next GetLicencedAgendy both start from the
            // state without a licence.
            dataAccess.ExecuteNonQuery(dataAccess.CreateCommandProc("proc_LicenceDelete"));
            LicenseChecker.Reset();
            RefreshLicencedAgendy();
        }

        #endregion

        public override DateTime GetSystemTime()
        {
            // Returns the server's local clock, not UTC.
            return DateTime.Now;
        }

        #region Uživatel

        /// <summary>
        /// Uložená konfigurace uživatele; null, když uživatel žádnou nemá.
        /// </summary>
        public override UserConfig GetUserConfig(Guid idUser)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelConfigSelect");
            dataAccess.CreateParameter(command, "ID_Uzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
            // With History false the procedure uses the id as a user id, not as a HistUzivatel id.
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, false);
            Dictionary<string, string> values = new Dictionary<string, string>();
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                values[reader.Get<string>("Parameter")] = reader.Get<string>("Value");
            });
            // A user with no stored parameters gets null, not an empty UserConfig.
            return values.Count == 0 ? null : new UserConfig(values);
        }

        public override void SetUserConfig(UserConfig userConfig, Guid idUser)
        {
            // All parameters are written in one transaction, and only the keys present in
            // userConfig are sent; nothing is deleted here.
            BaseTransaction tran = dataAccess.BeginTransaction();
            try
            {
                foreach (KeyValuePair<string, string> item in userConfig.Values)
                {
                    DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelConfigUlozit");
                    dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
                    dataAccess.CreateParameterString(command, "sParameter", BaseDbType.String, 100, ParameterDirection.Input, false, item.Key);
                    dataAccess.CreateParameterString(command, "sValue", BaseDbType.String, 4000, ParameterDirection.Input, true, item.Value);
                    dataAccess.ExecuteNonQuery(command);
                }
                tran.Commit();
            }
            catch
            {
                // Any failure undoes every parameter written in this call and rethrows the
                // original exception.
                tran.Rollback();
                throw;
            }
            finally
            {
                // Dispose runs after both commit and rollback.
                tran.Dispose();
            }
        }

        /// <summary>
        /// Změní heslo uživatele, když passwordCurrent je jeho současné heslo; jinak false.
        /// </summary>
        public override bool UserPasswordChange(Guid idUser, string passwordCurrent, string passwordNew)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelHesloZmena");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
            // The current password is compared by hash, so a null current password is hashed like
            // an empty one.
            dataAccess.CreateParameterString(command, "sPassword", BaseDbType.String, 1024, ParameterDirection.Input, false, CreatePassHash(passwordCurrent));
            // An empty new password is stored as "" rather than as a hash. VlozitUzivatele uses
            // the same form, and proc_UzivatelLogInOut matches it against the hash of an empty
            // string.
            dataAccess.CreateParameterString(command, "sPasswordNew", BaseDbType.String, 1024, ParameterDirection.Input, false, string.IsNullOrEmpty(passwordNew) ? "" : CreatePassHash(passwordNew));
            bool result = false;
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // True only when the procedure reports Zmeneno above 0; if no row comes back, the
                // result stays false.
                result = reader.Get<int>("Zmeneno") > 0;
            });
            return result;
        }

        /// <summary>
        /// Uživatel vidí záznam, když mu ho služba agendy vrátí.
        /// </summary>
        public override bool CanUserViewObject(Guid idRecord, Guid idUser, int idAgenda)
        {
            IAgendaService service = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetAgendaServiceObject(idAgenda);
            // An agenda with no registered service counts as not visible. Otherwise visibility is
            // whatever GetEditRecord returns for that user.
            return service != null && service.GetEditRecord(idRecord, idUser, false) != null;
        }

        #endregion

        #region Prvky agend

        /// <summary>
        /// Záznam id agendy je aktuální (existuje, není jen v historii).
        /// </summary>
        public bool IsCurrentRecord(int agendaId, Guid id)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_ObnovaZaznamuKontrola");
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, agendaId);
            dataAccess.CreateParameter(command, "qIdRecord", BaseDbType.Guid, ParameterDirection.Input, false, id);
            // Starts at -1 so a missing row counts as not current; only Stav 1 gives true.
            int stav = -1;
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                stav = reader.Get<int>("Stav");
            });
            return stav == 1;
        }

        /// <summary>
        /// Kořen stromové agendy: záznam bez nadřízeného; Guid.Empty, když žádný není.
        /// </summary>
        public Guid GetRoot(int agendaId)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_AgendaKorenSelect");
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, agendaId);
            // Stays Guid.Empty when no row comes back; with several rows the last one read is
            // returned.
            Guid result = Guid.Empty;
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                result = reader.Get<Guid>("ID");
            });
            return result;
        }

        /// <summary>
        /// Aliasy všech prvků agendy (sloupce i datové balíky), v pořadí prvků.
        /// </summary>
        public List<string> GetAgendaSloupce(int agendaId)
        {
            // Passes Guid.Empty as the user, and GetAgendaSloupecAll does not read idUser, so the
            // list is the same for every user.
            return GetAgendaSloupecAll(agendaId, Guid.Empty).ConvertAll(item => item.Alias);
        }

        /// <summary>
        /// Aliasy prvků agendy, které jsou datovými balíky (mají serverovou část).
        /// </summary>
        public override List<string> GetAgendaDataPackSloupce(int agendaId)
        {
            // Each call reads the agenda elements again; nothing is cached here.
            return GetAgendaSloupecAll(agendaId, Guid.Empty).FindAll(item => !item.IsColumn).ConvertAll(item => item.Alias);
        }

        /// <summary>
        /// Datové balíky, které jdou s kopií záznamu: všechny balíky agendy.
        /// </summary>
        public override List<string> GetAgendaDataPackSloupceForCopy(int agendaId)
        {
            return GetAgendaDataPackSloupce(agendaId);
        }

        /// <summary>
        /// Prvky agendy ze stromu agend: alias "Join|Sloupec" (sloupec připojené tabulky), "BASE|Sloupec"
        /// (sloupec agendy) nebo alias datového balíku (join je alias balíku, není sloupcem).
        /// </summary>
        public override List<AgendaPrvekItem> GetAgendaSloupecAll(int agendaId, Guid idUser)
        {
            List<AgendaPrvekItem> result = new List<AgendaPrvekItem>();
            ServerModuleRegister.ServerModuleRegister register = ServerModuleRegister.ServerModuleRegister.ObjectRegister;
            DbCommand command = dataAccess.CreateCommandProc("proc_AgendaPrvekSelect");
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, agendaId);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                string alias = reader.Get<string>("ColumnAlias");
                int separator = alias.IndexOf('|');
                // An alias containing '|' is always a column. One without it is a column unless
                // the register knows an embedded data pack of that name.
                bool isColumn = separator >= 0 || register.GetServerEmbeddedDataPack(alias) == null;
                string aliasJoin = separator >= 0 ? alias.Substring(0, separator) : isColumn ? "BASE" : alias;
                // sloupec agendy má alias "BASE|Sloupec", jak ho čtou seznamy klientů (a hodnoty seznamu jsou pod ním)
                if (separator < 0 && isColumn)
                {
                    // For example, "Osoba|Jmeno" keeps its alias with join "Osoba", and "Jmeno"
                    // becomes "BASE|Jmeno" with join "BASE". A data pack alias stays unchanged and
                    // is its own join.
                    alias = aliasJoin + "|" + alias;
                }
                int sort = reader.Get<int>("Sort");
                int? typ = reader.Get<int?>("Typ");
                // uživatelský sloupec agendy: jeho definice (externí podle záznamu sloupce) a název
                UzivatelskySloupecDefinice definice = reader.Get<string>("UzivSloupecDefinice") == null ? null : GetUSDef(reader.Get<string>("UzivSloupecDefinice"));
                // The definition is built only when the row has definition text, and its Externi
                // flag is then taken from the row, replacing the value read from the XML.
                if (definice != null) { definice.Externi = reader.Get<bool>("UzivSloupecExterni"); }
                // prvek agendy (join BASE) je základní položkou; každý je editovatelný, v seznamu i v historii je vidět sloupec s typem
                // (datový balík ani prvek, který není sloupcem tabulky, např. kontrola hesla, ne); povinný je ze systému nebo z konfigurace sloupců
                result.Add(new AgendaPrvekItem(alias, aliasJoin, typ, agendaId, reader.Get<int?>("IdPrvek"), 100, sort, null,
                    reader.Get<string>("ParentField"), aliasJoin == "BASE", isColumn, definice, true, reader.Get<string>("UzivSloupecCaption")) { Sort = sort, ShowInPresentList = isColumn && typ.HasValue, ShowInHistoryList = isColumn && typ.HasValue, Editable = true,
                    Required = reader.Get<bool?>("RequireSystem") == true || reader.Get<bool?>("RequireCustom") == true });
            });
            return result;
        }

        #endregion
    }
}
