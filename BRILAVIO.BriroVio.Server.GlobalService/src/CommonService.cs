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
        private static List<string> licencedAgendy;
        private static object lockObject = new object();

        private BaseDataAccess dataAccess;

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
            if (idRecords == null)
            {
                return null;
            }
            return string.Join(",", idRecords.ConvertAll(id => id.ToString()).ToArray());
        }

        /// <summary>
        /// Uživatelské sloupce agendy: systémové jméno sloupce a zda je externí (počítaný, neukládá se).
        /// </summary>
        public Dictionary<string, bool> GetUzivatelskeSloupce(int agendaId)
        {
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
                result[reader.Get<string>("NazevSystem")] = reader.Get<bool>("Externi");
            });
            lock (lockObject)
            {
                columnsCache[agendaId] = result;
            }
            return result;
        }

        public override void RefreshColumnsCache()
        {
            lock (lockObject)
            {
                columnsCache.Clear();
            }
        }

        /// <summary>
        /// Definice uživatelského sloupce z jejího uloženého textu (XML).
        /// </summary>
        public UzivatelskySloupecDefinice GetUSDef(string definice)
        {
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
                if (column.Value || !obj.HasUserColValue(column.Key))
                {
                    continue;
                }
                object value = obj.GetUserColValue(column.Key);
                DbCommand command = dataAccess.CreateCommandProc("proc_UzivatelskaHodnotaUlozit");
                dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, obj.IdAgenda);
                dataAccess.CreateParameter(command, "qIdRecord", BaseDbType.Guid, ParameterDirection.Input, false, obj.IdRecord);
                dataAccess.CreateParameterString(command, "sSloupec", BaseDbType.String, 128, ParameterDirection.Input, false, column.Key);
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
            return result.Count > 0;
        }

        /// <summary>
        /// Hash hesla, jak se ukládá u uživatele (SHA-256 z UTF-8, hexadecimálně).
        /// </summary>
        public string CreatePassHash(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder result = new StringBuilder();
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
            outOfLimitParams = new List<string>();
            LicenseChecker.Reset();
            LicenseChecker checker = LicenseChecker.ObjectLCh;
            RefreshLicencedAgendy();
            return checker.LastResult;
        }

        public override LicenceInfo LicenceInfo()
        {
            LicenseChecker checker = LicenseChecker.ObjectLCh;
            if (!checker.LicenseOk)
            {
                return new LicenceInfo();
            }
            BRILAVIO.LicenseCommon.License license = checker.LicenseActual;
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
            if (checker.LicenseOk || checker.LastResult == LicenceExecResult.LicenceNotAvailable)
            {
                DbCommand command = dataAccess.CreateCommandProc("proc_AgendaLicenceSelect");
                dataAccess.CreateParameterString(command, "sModuly", BaseDbType.String, 4000, ParameterDirection.Input, true, checker.LicenseOk ? string.Join(",", moduly.ToArray()) : null);
                dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
                {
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

        public override bool GetLicenseActivationId(out string aktivacniCislo)
        {
            string result = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_LicenceSelect");
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                result = reader.Get<string>("AktivacniCislo");
            });
            aktivacniCislo = result;
            return !string.IsNullOrEmpty(result);
        }

        public override void LicenceAktivacniCisloSet(Guid idUzivatel, string aktivacniCislo)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_LicenceAktivacniCisloSet");
            dataAccess.CreateParameter(command, "qIdZmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameterString(command, "sAktivacniCislo", BaseDbType.String, 100, ParameterDirection.Input, true, aktivacniCislo);
            dataAccess.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Odebere uloženou licenci (server přejde do demo provozu).
        /// </summary>
        public override void LicDeaktiv()
        {
            dataAccess.ExecuteNonQuery(dataAccess.CreateCommandProc("proc_LicenceDelete"));
            LicenseChecker.Reset();
            RefreshLicencedAgendy();
        }

        #endregion

        public override DateTime GetSystemTime()
        {
            return DateTime.Now;
        }
    }
}
