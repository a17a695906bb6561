using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using System.Data.Common;
using System.Data;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Server datová reprezetace prvku typu MessengerDefinice
    /// </summary>
    internal class MessengerDefiniceServerDataPack : IServerEmbeddedDataPack
    {
        #region IServerEmbeddedDataPack Members
        private const string prvekAlias = "MessengerDefinice";


        /// <summary>
        /// Počet položek pro UdalostMaxCount, ObjektMaxCount, ZonaMaxCount a sprvciZarizeniMazCount
        /// </summary>
        private int DefinitionMaxCount = 5;

        /// <summary>
        /// Oddělovač složený řetězce obsahující informace pro položky UdalostMaxCount, ObjektMaxCount, ZonaMaxCount a sprvciZarizeniMazCount
        /// </summary>
        private string DefinitionDataDelimeter = "|";


        /// <summary>
        /// Přístupová třída k dat.
        /// </summary>
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Serverový datový prvek datové třídy MessengerDefiniceServerDataPack
        /// </summary>
        private MessengerDefinice data;

        /// <summary>
        /// Nastaví přístup k datové úchovně.
        /// Pokud je zabalen prvek BaseDataAccess, předávám 
        /// </summary>
        internal BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        /// <summary>
        /// Předávám záznam rodiče
        /// </summary>
        private EditRecord parentRecord;
        /// <summary>
        /// Předávám záznam rodiče
        /// </summary>
        public EditRecord ParentRecord
        {
            get { return parentRecord; }
            set { parentRecord = value; }
        }

        /// <summary>
        /// nastřešení editačních funkcí, uzavírá databázově přístup
        /// a tuni po ukončení zpracování dat
        /// </summary>
        private bool closeAfterExecute;
        /// <summary>
        /// Čte, zda lze commitnout nebo rollbacknout transakci
        /// </summary>
        private bool canComitOrRollback;
        /// <summary>
        /// Databazová transakce pro zpracování více příkazů najednou.
        /// </summary>
        private BaseTransaction tran;

        /// <summary>
        /// Konstruktor třídy MessengerDefiniceServerDataPack
        /// </summary>
        public MessengerDefiniceServerDataPack()
        {
            // výchozí přístupová třída k dat.
            dataAccess = BaseDataAccess.DataAccess;
        }

        /// <summary>
        /// Vrací string obsahující alias (slovní informaci) o serverové datové třídě MessengerDefiniceServerDataPack
        /// </summary>
        public string PrvekAlias
        {
            get { return prvekAlias; }
        }

        /// <summary>
        /// Čte a nastavuje serverový datový prvek datové třídy MessengerDefiniceServerDataPack
        /// </summary>
        public object Data
        {
            get { return data; }
            set { data = (MessengerDefinice)value; }
        }

        /// <summary>
        /// Maže z databáze daný prvek
        /// </summary>
        /// <param name="dataAccess">Datová přístupová vrstva</param>
        /// <param name="idZmenil">Identifikictor toho, kdo update provádí - jako kdo se update provádí</param>
        /// <param name="casZmeny">Čas poslední provedené změny</param>
        /// <returns>Provedeno uspěšně nebo ne</returns>
        public bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            foreach (string tabulka in new[] { "Global", "Udalost", "Lvv", "Objekt", "Zona", "Hw", "AdresovyBod", "SpravceZarizeni" })
                Smazat(dataAccess, tabulka);
            return true;
        }

        private void Smazat(BaseDataAccess dataAccess, string tabulka)
        {
            DbCommand command = dataAccess.CreateCommandText("DELETE FROM MessengerDefinice" + tabulka + " WHERE ID_Messenger = @id");
            dataAccess.CreateParameter(command, "id", parentRecord.IdRecord);
            dataAccess.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Writes the rows of one part of the definition again (only a part that the client read; the others stay as stored).
        /// </summary>
        private void Zapsat<T>(BaseDataAccess dataAccess, string cast, string tabulka, string sloupce, Func<T, object[]> hodnoty, Func<T, bool> vyplneno = null)
        {
            System.Collections.IList seznam = data.NactenaCast(cast);
            if (seznam == null)
                return;
            Smazat(dataAccess, tabulka);
            string[] jmena = sloupce.Split(',');
            foreach (T item in seznam)
            {
                if (vyplneno != null && !vyplneno(item))
                    continue;
                DbCommand command = dataAccess.CreateCommandText(string.Format("INSERT INTO MessengerDefinice{0} (ID_Messenger, {1}) VALUES (@id, @{2})",
                    tabulka, sloupce.Replace(",", ", "), string.Join(", @", jmena)));
                dataAccess.CreateParameter(command, "id", parentRecord.IdRecord);
                object[] h = hodnoty(item);
                for (int i = 0; i < jmena.Length; i++)
                    dataAccess.CreateParameter(command, jmena[i], h[i]);
                dataAccess.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Ukládá/Aktualizuje prvek v databázi
        /// </summary>
        /// <param name="dataAccess">Datová přístupová vrstva</param>
        /// <param name="idZmenil">Identifikictor toho, kdo update provádí - jako kdo se update provádí</param>
        public void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            if (data == null)
                return;
            // the global part as GetMessengerDefiniceGlobal reads it back
            MessengerDefiniceGlobal g = data.Global;
            Smazat(dataAccess, "Global");
            DbCommand command = dataAccess.CreateCommandText(@"INSERT INTO MessengerDefiniceGlobal (ID_Messenger, Akce, AkceAdbAkce, AkceAdbVystup, AkceAdbVz, AkceAplikace, AkceEmail, AkcePC, AkceTcpIp,
    CoCas, CoCasOd, CoCasDo, CoDatum, CoDatumOd, CoDatumDo, CoDenTyden, CoDenTydenValue, HwsTyp, LvvMultiCon, ObjTyp, Zzp)
VALUES (@id, @akce, @adbAkce, @adbVystup, @adbVz, @aplikace, @email, @pc, @tcpIp, @coCas, @coCasOd, @coCasDo, @coDatum, @coDatumOd, @coDatumDo, @coDenTyden, @coDenTydenValue, @hwsTyp, @lvvMultiCon, @objTyp, @zzp)");
            dataAccess.CreateParameter(command, "id", parentRecord.IdRecord);
            dataAccess.CreateParameter(command, "akce", g.Akce == null ? null : g.Akce.DbValue);
            dataAccess.CreateParameter(command, "adbAkce", ((int)g.AkceAdresovyBodAkce).ToString() + (g.AkceAdresovyBodAkceDelka.HasValue ? "|" + g.AkceAdresovyBodAkceDelka.Value.ToString(System.Globalization.CultureInfo.CurrentCulture) : ""));
            dataAccess.CreateParameter(command, "adbVystup", (int)g.AkceAdresovyBodVystup);
            dataAccess.CreateParameter(command, "adbVz", g.AkceAdresovyBodIdVystupniZarizeni);
            dataAccess.CreateParameter(command, "aplikace", g.AkceAplikace != null && g.AkceAplikace.Valid ? g.AkceAplikace.Definice : null);
            dataAccess.CreateParameter(command, "email", g.AkceEmail != null && g.AkceEmail.Valid ? g.AkceEmail.Definice : null);
            dataAccess.CreateParameter(command, "pc", g.AkceZpravaPc != null && g.AkceZpravaPc.Valid ? g.AkceZpravaPc.Definice : null);
            dataAccess.CreateParameter(command, "tcpIp", g.AkceDataTcpIp != null && g.AkceDataTcpIp.Valid ? g.AkceDataTcpIp.Definice : null);
            dataAccess.CreateParameter(command, "coCas", g.CasoveOmezeniCas);
            dataAccess.CreateParameter(command, "coCasOd", g.CasoveOmezeniCasOd);
            dataAccess.CreateParameter(command, "coCasDo", g.CasoveOmezeniCasDo);
            dataAccess.CreateParameter(command, "coDatum", g.CasoveOmezeniDatum);
            dataAccess.CreateParameter(command, "coDatumOd", g.CasoveOmezeniDatumOd);
            dataAccess.CreateParameter(command, "coDatumDo", g.CasoveOmezeniDatumDo);
            dataAccess.CreateParameter(command, "coDenTyden", g.CasoveOmezeniDenTyden);
            dataAccess.CreateParameter(command, "coDenTydenValue", g.CasoveOmezeniDenTyden && g.CasoveOmezeniDenTydenHodnota != null ? g.CasoveOmezeniDenTydenHodnota.DbValue : null);
            dataAccess.CreateParameter(command, "hwsTyp", (int)g.TypHw);
            dataAccess.CreateParameter(command, "lvvMultiCon", g.IdRidiciMulticon);
            dataAccess.CreateParameter(command, "objTyp", (int)g.TypObjekt);
            dataAccess.CreateParameter(command, "zzp", g.ZpusobZpracovaniPodminek == MessengerDefiniceZpusobZpracovaniPodminek.CORCAND);
            dataAccess.ExecuteNonQuery(command);

            // the parts in the columns that MessengerMethods reads
            Zapsat<MessengerDefiniceUdalostItem>(dataAccess, "Udalosti", "Udalost", "ID_Polozka,ID_Parent,Nazev,Typ,Kod,Oblast,NodeCode,IsList,OptionValue",
                i => new object[] { i.IdRecord, i.IdParent, i.Nazev, (int)i.Typ, i.Kod, (int)i.Oblast, i.NodeCode, i.IsList, i.Option });
            Zapsat<MessengerDefiniceLogickeVazbyVstupuItem>(dataAccess, "LogickeVazbyVstupu", "Lvv", "ID_AdresovyBod,Vstup,Negace",
                i => new object[] { i.IdAdresovyBod, i.Vstup.HasValue ? (int?)i.Vstup.Value : null, i.Negace ?? false }, i => i.IdAdresovyBod.HasValue);
            Zapsat<MessengerDefiniceObjektItem>(dataAccess, "Objekty", "Objekt", "ID_Polozka,ID_Parent,ImageIndex,Nazev,Typ,OptionValue",
                i => new object[] { i.IdRecord, i.IdParent, i.Typ == MessengerDefiniceTypObjekt.VseStruktura ? (int?)i.ImageIndex : null, i.Nazev, (int)i.Typ, i.Option });
            Zapsat<MessengerDefiniceZonaItem>(dataAccess, "Zony", "Zona", "ID_Zona,Vstup,Vystup,Operator,Pocet",
                i => new object[] { i.IdRecord, i.Vstup, i.Vystup, i.ItemOperator.HasValue ? (int?)i.ItemOperator.Value : null, i.Pocet ?? 0 });
            Zapsat<MessengerDefiniceHwItem>(dataAccess, "Hw", "Hw", "ID_Polozka,ID_Parent,ImageIndex,Nazev,Typ,OptionValue",
                i => new object[] { i.IdRecord, i.IdParent, i.Typ == MessengerDefiniceHwStrukturaTyp.HwStruktura ? (int?)i.ImageIndex : null, i.Nazev, (int)i.Typ, i.Option });
            Zapsat<MessengerDefiniceAdresovyBodItem>(dataAccess, "AdresoveBody", "AdresovyBod", "ID_Polozka,ID_Parent,Nazev,Typ,TypSnimac,OptionValue",
                i => new object[] { i.IdRecord, i.IdParent, i.Nazev, (int)i.Typ, i.TypSnimac.HasValue ? (int?)i.TypSnimac.Value : null, i.Option });
            Zapsat<MessengerDefiniceSpravceZarizeniItem>(dataAccess, "SpravciZarizeni", "SpravceZarizeni", "ID_Polozka,ID_Parent,ImageIndex,Nazev,OptionValue",
                i => new object[] { i.IdRecord, i.IdParent, i.ImageIndex, i.Nazev, i.Option });
        }

        /// <summary>
        /// Načítá z databáze daný prvek
        /// </summary>
        public void LoadData()
        {
            //proc_MessengerDefiniceGlobalSelect
            MessengerDefiniceGlobal global = GetMessengerDefiniceGlobal();

            // All six lists are loaded for the same record, with Guid.Empty as the second
            // argument. The objects, zones, address points and managers are kept only when the
            // event list marks their area as used.
            List<MessengerDefiniceObjektItem> objekty = new MessengerMethods().GetDefiniceObjekty(parentRecord.IdRecordForDataLoad, Guid.Empty);
            List<MessengerDefiniceLogickeVazbyVstupuItem> logickeVazbyVstupu = new MessengerMethods().GetDefiniceLogickeVazbyVstupu(parentRecord.IdRecordForDataLoad, Guid.Empty);
            List<MessengerDefiniceUdalostItem> udalosti = new MessengerMethods().GetDefiniceUdalosti(parentRecord.IdRecordForDataLoad, Guid.Empty);
            List<MessengerDefiniceZonaItem> zony = new MessengerMethods().GetDefiniceZony(parentRecord.IdRecordForDataLoad, Guid.Empty);
            List<MessengerDefiniceAdresovyBodItem> adresoveBody = new MessengerMethods().GetDefiniceAdresoveBody(parentRecord.IdRecordForDataLoad, Guid.Empty);
            List<MessengerDefiniceSpravceZarizeniItem> spravciZarizeni = new MessengerMethods().GetDefiniceSpravciZarizeni(parentRecord.IdRecordForDataLoad, Guid.Empty);

            // naplnim udalost
            string udalost = GetDefiniceUdalost(global.ZpusobZpracovaniPodminek, udalosti, logickeVazbyVstupu, global);

            // naplnim objekt (pokud je spuštěn v režimu COR/CAND a existuje vybraný seznam objektů v datech), jinak NULL
            string objekt = GetDefiniceObjekt(global.ZpusobZpracovaniPodminek, objekty, global, udalosti);

            // naplnim zona (pokud je spuštěn v režimu COR/CAND a existuje vybraný seznam zón v datech), jinak NULL
            string zona = GetDefiniceZona(global.ZpusobZpracovaniPodminek, zony, global, udalosti);

            // naplnim adresovy bod (pokud je spuštěn v režimu COR/CAND a existuje vybraný seznam adresových bodů v datech), jinak NULL
            string adresovyBod = GetDefiniceAdresovyBod(global.ZpusobZpracovaniPodminek, adresoveBody, global, udalosti);

            // naplnim spravce zarizeni (pokud je spuštěn v režimu COR/CAND a existuje vybraný seznam správců zařízení v datech), jinak NULL
            string spravceZarizeni = GetDefiniceSpravceZarizeni(global.ZpusobZpracovaniPodminek, spravciZarizeni, global, udalosti);

            // vytvořím definici
            data = new MessengerDefinice(parentRecord.IdRecord, global, udalost, objekt, zona, adresovyBod, spravceZarizeni);
        }

        /// <summary>
        /// Vrací listr Podpolžek daného prvku (pokud nejsou, tak prázdný list)
        /// </summary>
        /// <returns>List prvků odpovídající aliasům vrácených prvků</returns>
        public List<string> GetSubitems()
        {
            return new List<string>();
        }

        /// <summary>
        /// Nečítá gridpacket záznam
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public ListDataPackRecord GetListDataPackRecord(List<string> keys)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Vytvoří data ze ServerListDataPackRecord
        /// </summary>
        /// <param name="dataPackRecord"></param>
        /// <returns></returns>
        public bool CreateDataFromListDataPackRecord(ListDataPackRecord dataPackRecord)
        {
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Načte MessengerDefiniceGlobal z DB
        /// </summary>
        /// <returns></returns>
        private MessengerDefiniceGlobal GetMessengerDefiniceGlobal()
        {
            DbCommand dbCommand = dataAccess.CreateCommandProc("proc_MessengerDefiniceGlobalSelect");
            dataAccess.CreateParameter(dbCommand, "qIdMessenger", BaseDbType.ID, ParameterDirection.Input, false, parentRecord.IdRecordForDataLoad);

            string tmpVal;
            MessengerDefiniceGlobal obj = new MessengerDefiniceGlobal();
            dataAccess.ExecuteReader
            (
                dbCommand,
                delegate(RowDataReader dataReader)
                {
                    // Changes are locked while every property is filled from the row, then
                    // unlocked at the end. An exception between the two calls leaves the object
                    // locked.
                    obj.LockChanging();
                    obj.Akce = string.IsNullOrEmpty(dataReader.Get<string>("Akce")) ? new MessengerDefiniceAkce() : new MessengerDefiniceAkce(dataReader.Get<string>("Akce"));
                    tmpVal = dataReader.Get<string>("AkceAdbAkce");
                    // The stored value is "action|length": the first part is cast to
                    // MessengerDefiniceAkceAdresovyBodAkce, and the second part is parsed as a
                    // DateTime only when the action is Delej and a length is stored. Otherwise the
                    // length stays null.
                    obj.AkceAdresovyBodAkce = (MessengerDefiniceAkceAdresovyBodAkce)Convert.ToInt32(tmpVal.Split('|')[0]);
                    obj.AkceAdresovyBodAkceDelka = obj.AkceAdresovyBodAkce == MessengerDefiniceAkceAdresovyBodAkce.Delej && tmpVal.Contains("|") ? Convert.ToDateTime(tmpVal.Split('|')[1]) : (DateTime?)null;
                    obj.AkceAdresovyBodVystup = (MessengerDefiniceAkceAdresovyBodVystup)dataReader.Get<int>("AkceAdbVystup");
                    obj.AkceAdresovyBodIdVystupniZarizeni = dataReader.Get<Guid?>("AkceAdbVz");
                    // The action columns are read only when they are not empty, so an action that
                    // isn't configured keeps the default value from the constructor.
                    if (!string.IsNullOrEmpty(tmpVal = dataReader.Get<string>("AkceAplikace")))
                        obj.AkceAplikace = GetAkceAplikace(tmpVal);
                    if (!string.IsNullOrEmpty(tmpVal = dataReader.Get<string>("AkceEmail")))
                        obj.AkceEmail = GetAkceEmail(tmpVal);
                    if (!string.IsNullOrEmpty(tmpVal = dataReader.Get<string>("AkcePC")))
                        obj.AkceZpravaPc = GetAkcePc(tmpVal);
                    if (!string.IsNullOrEmpty(tmpVal = dataReader.Get<string>("AkceTcpIp")))
                        obj.AkceDataTcpIp = GetAkceTcpIp(tmpVal);
                    obj.CasoveOmezeniCas = dataReader.Get<bool>("CoCas");
                    obj.CasoveOmezeniCasOd = dataReader.Get<DateTime?>("CoCasOd");
                    obj.CasoveOmezeniCasDo = dataReader.Get<DateTime?>("CoCasDo");
                    obj.CasoveOmezeniDatum = dataReader.Get<bool>("CoDatum");
                    obj.CasoveOmezeniDatumOd = dataReader.Get<DateTime?>("CoDatumOd");
                    obj.CasoveOmezeniDatumDo = dataReader.Get<DateTime?>("CoDatumDo");
                    obj.CasoveOmezeniDenTyden = dataReader.Get<bool>("CoDenTyden");
                    // The day-of-week value is read only when that limit is enabled. Otherwise
                    // CasoveOmezeniDenTydenHodnota keeps its default.
                    if (obj.CasoveOmezeniDenTyden)
                        obj.CasoveOmezeniDenTydenHodnota = new MessengerDefiniceDenTyden(dataReader.Get<string>("CoDenTydenValue"));
                    obj.TypHw = (MessengerDefiniceHwStrukturaTyp)dataReader.Get<int>("HwsTyp");
                    obj.IdRidiciMulticon = dataReader.Get<Guid?>("LvvMultiCon");
                    obj.TypObjekt = (MessengerDefiniceTypObjekt)dataReader.Get<int>("ObjTyp");
                    // The Zzp column is a bit, so the enum can only take the values 0 and 1. The
                    // summary builders below check this value against CORCAND.
                    obj.ZpusobZpracovaniPodminek = (MessengerDefiniceZpusobZpracovaniPodminek)Convert.ToInt32(dataReader.Get<bool>("Zzp"));
                    obj.UnlockChanging(false);
                }
            );	

            return obj;
        }

        /// <summary>
        /// Provedení definice Akce - Aplikace
        /// </summary>
        /// <param name="source">Provedení definice</param>
        /// <returns></returns>
        private MessengerDefiniceAkceAplikace GetAkceAplikace(string source)
        {
            MessengerDefiniceAkceAplikace result = new MessengerDefiniceAkceAplikace();
            // The fields are split on "|" by position: target, run mode (an integer cast to
            // MessengerDefiniceAkceAplikaceSpustitV), program and parameters. A value with fewer
            // than four parts throws IndexOutOfRangeException, and any "|" inside a field shifts
            // the fields after it.
            string[] sourceArray = source.Split('|');
            result.Cil = sourceArray[0];
            result.SpustitV = (MessengerDefiniceAkceAplikaceSpustitV)Convert.ToInt32(sourceArray[1]);
            result.Spustit = sourceArray[2];
            result.Parametry = sourceArray[3];

            return result;
        }

        /// <summary>
        /// Provedení definice Akce - e-mail
        /// </summary>
        /// <param name="source">Provedení definice</param>
        /// <returns></returns>
        private MessengerDefiniceAkceEmail GetAkceEmail(string source)
        {
            MessengerDefiniceAkceEmail result = new MessengerDefiniceAkceEmail();
            // The order is recipient, subject, body. A "|" inside the body would split it, and
            // only its first part would be kept.
            string[] sourceArray = source.Split('|');
            result.Adresat = sourceArray[0];
            result.Predmet = sourceArray[1];
            result.Telo = sourceArray[2];

            return result;
        }

        /// <summary>
        /// Provedení definice Akce - zpráva na PC
        /// </summary>
        /// <param name="source">Provedení definice</param>
        /// <returns></returns>
        private MessengerDefiniceAkceZpravaNaPc GetAkcePc(string source)
        {
            MessengerDefiniceAkceZpravaNaPc result = new MessengerDefiniceAkceZpravaNaPc();
            // The order is recipient, then body. Fewer than two parts throws.
            string[] sourceArray = source.Split('|');
            result.Adresat = sourceArray[0];
            result.Telo = sourceArray[1];

            return result;
        }

        /// <summary>
        /// Provedení definice Akce - data TCP/IP
        /// </summary>
        /// <param name="source">Provedení definice</param>
        /// <returns></returns>
        private MessengerDefiniceAkceDataTcpIp GetAkceTcpIp(string source)
        {
            MessengerDefiniceAkceDataTcpIp result = new MessengerDefiniceAkceDataTcpIp();
            // The order is recipient, port, body. The port has to parse as an Int32, or Convert
            // throws FormatException.
            string[] sourceArray = source.Split('|');
            result.Adresat = sourceArray[0];
            result.Port = Convert.ToInt32(sourceArray[1]);
            result.Telo = sourceArray[2];

            return result;
        }


        #region Get definice - při prvotním načtení dat

        /// <summary>
        /// Definice události
        /// </summary>
        /// <param name="zpusobZpracovaniPodminek"></param>
        /// <param name="udalosti"></param>
        /// <param name="logickeVazbyVstupu"></param>
        /// <param name="global"></param>
        /// <returns></returns>
        private string GetDefiniceUdalost(MessengerDefiniceZpusobZpracovaniPodminek zpusobZpracovaniPodminek, List<MessengerDefiniceUdalostItem> udalosti, List<MessengerDefiniceLogickeVazbyVstupuItem> logickeVazbyVstupu, MessengerDefiniceGlobal global)
        {
            // The processing mode, as its integer, is the first field of the summary.
            string result = ((int)zpusobZpracovaniPodminek).ToString();

            // jen pokud je spuštěno COR/CAND
            if (zpusobZpracovaniPodminek == MessengerDefiniceZpusobZpracovaniPodminek.CORCAND)
            {
                // Only events that are both selected (Option) and listed (IsList) are summarised.
                // They are ordered by NodeCode so the first DefinitionMaxCount entries are stable
                // between loads.
                List<MessengerDefiniceUdalostItem> udalostiTmp = udalosti.Where(item => item.Option == true && item.IsList == true).OrderBy(item => item.NodeCode).ToList();
                string isList;
                string name;
                // The loop is capped at DefinitionMaxCount. With 7 matching events and a cap of 5,
                // only the first 5 are written, and the trailing flag becomes "1".
                for (int Index = 0, count = udalostiTmp.Count > DefinitionMaxCount ? DefinitionMaxCount : udalostiTmp.Count; Index < count; Index++)
                {
                    // Each event writes two fields. The first is a marker: "0" means the second
                    // field is the Nazev, "1" means it is the numeric Kod. A reader of the string
                    // has to consume the fields in pairs.
                    isList = (udalostiTmp[Index].Kod == null) ? "0" : "1";
                    name = (udalostiTmp[Index].Kod == null) ? udalostiTmp[Index].Nazev : udalostiTmp[Index].Kod.Value.ToString();
                    // A delimiter goes before every entry except the first. Because the mode is
                    // already in result, the delimiter is always added here.
                    result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
                    result += string.Format("{0}|{1}", isList, name);
                }
                // The last field tells whether the list was truncated. For example, mode 1 with
                // two events gives "1|0|Name|1|12|0".
                result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
                result += (udalostiTmp.Count > DefinitionMaxCount) ? "1" : "0";
            }
            else
            {
                // přímé řízení výstupu: řídící MultiCon, vstupy vazeb a jejich adresové body (jak je skládá klient)
                List<MessengerAbRecord> abRecords = new MessengerMethods().GetAbRecords(Guid.Empty);
                Func<Guid?, string> nazev = id => id == null ? null : abRecords.Count(ab => ab.IdAdresovyBod == id) == 1 ? abRecords.First(ab => ab.IdAdresovyBod == id).Nazev : string.Empty;
                List<MessengerDefiniceLogickeVazbyVstupuItem> lvvs = logickeVazbyVstupu.Where(item => item.Negace != null).OrderBy(item => nazev(item.IdAdresovyBod)).ToList();
                result += DefinitionDataDelimeter + nazev(global.IdRidiciMulticon);
                foreach (MessengerDefiniceLogickeVazbyVstupuItem item in lvvs.Take(DefinitionMaxCount))
                    result += DefinitionDataDelimeter + (item.Vstup == null ? "0" : ((int)item.Vstup.Value).ToString());
                foreach (MessengerDefiniceLogickeVazbyVstupuItem item in lvvs.Take(DefinitionMaxCount))
                    result += DefinitionDataDelimeter + nazev(item.IdAdresovyBod);
                result += DefinitionDataDelimeter + (lvvs.Count > DefinitionMaxCount ? "1" : "0");
            }
            return result;
        }

        /// <summary>
        /// Definice objektu
        /// </summary>
        /// <param name="zpusobZpracovaniPodminek"></param>
        /// <param name="objekty"></param>
        /// <param name="global"></param>
        /// <param name="udalosti"></param>
        /// <returns></returns>
        private string GetDefiniceObjekt(MessengerDefiniceZpusobZpracovaniPodminek zpusobZpracovaniPodminek, List<MessengerDefiniceObjektItem> objekty, MessengerDefiniceGlobal global, List<MessengerDefiniceUdalostItem> udalosti)
        {
            // pokud není spuštěno COR/CAND, tak NULL
            if (zpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.CORCAND)
                return null;

            // pokud není objekt v podmínce, tak NULL
            if (!GetUdalostOblast(MessengerDefiniceUdalostOblast.Objekt, udalosti))
                return null;

            // For VsechnoKRoleVeStrukture, every selected item of any other type is listed. For
            // any other object type, only selected items of exactly that type are listed.
            List<MessengerDefiniceObjektItem> objekt;
            // všechny objekty až na vyjímky
            if (global.TypObjekt == MessengerDefiniceTypObjekt.VsechnoKRoleVeStrukture)
                objekt = objekty.Where(item => item.Typ != MessengerDefiniceTypObjekt.VsechnoKRoleVeStrukture && item.OptionResult == true).OrderBy(item => item.Nazev).ToList();
            else
                objekt = objekty.Where(item => item.Typ == global.TypObjekt && item.OptionResult == true).OrderBy(item => item.Nazev).ToList();
            // naplním definici
            string result = string.Empty;
            int Index = 0;
            // The same cap and truncation flag as for events. With no matching objects the result
            // is just "0", not an empty string or null.
            int count = objekt.Count > DefinitionMaxCount ? DefinitionMaxCount : objekt.Count;
            while (Index < count)
            {
                // Names are joined with the same "|" character used as the delimiter. A name that
                // itself contains "|" would be read as two entries.
                result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
                result += objekt[Index++].Nazev;
            }
            result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
            result += (objekt.Count > DefinitionMaxCount) ? "1" : "0";

            return result;
        }

        /// <summary>
        /// Definice zóny
        /// </summary>
        /// <param name="zpusobZpracovaniPodminek"></param>
        /// <param name="zony"></param>
        /// <param name="global"></param>
        /// <param name="udalosti"></param>
        /// <returns></returns>
        private string GetDefiniceZona(MessengerDefiniceZpusobZpracovaniPodminek zpusobZpracovaniPodminek, List<MessengerDefiniceZonaItem> zony, MessengerDefiniceGlobal global, List<MessengerDefiniceUdalostItem> udalosti)
        {
            // pokud není spuštěno COR/CAND, tak NULL
            if (global.ZpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.CORCAND)
                return null;

            // pokud není zóna v podmínce, tak NULL
            if (!GetUdalostOblast(MessengerDefiniceUdalostOblast.Zona, udalosti))
                return null;

            // naplním definici
            List<MessengerDefiniceZonaItem> zona = zony.Where(item => (item.Vstup == true || item.Vystup == true)).OrderBy(item => item.Nazev).ToList();
            string result = string.Empty;
            // Each zone writes three fields: name, operator and count. The operator is the integer
            // of ItemOperator, and it and the count become empty when they have no value, so the
            // field positions stay fixed. For example, "ZoneA|2|5|ZoneB||0".
            for (int Index = 0, count = zona.Count > DefinitionMaxCount ? DefinitionMaxCount : zona.Count; Index < count; Index++)
            {
                string itemOperator = zona[Index].ItemOperator.HasValue ? ((int)zona[Index].ItemOperator.Value).ToString() : string.Empty;
                string pocet = (zona[Index].Pocet == null) ? string.Empty : zona[Index].Pocet.Value.ToString();
                result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
                result += string.Format("{0}|{1}|{2}", zona[Index].Nazev, itemOperator, pocet);
            }
            // After the zone triples comes a single truncation flag, so a reader should split the
            // string into groups of three plus one final field.
            result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
            result += (zona.Count > DefinitionMaxCount) ? "1" : "0";
            return result;
        }

        /// <summary>
        /// Definice adresového bodu
        /// </summary>
        /// <param name="zpusobZpracovaniPodminek"></param>
        /// <param name="adresoveBody"></param>
        /// <param name="global"></param>
        /// <param name="udalosti"></param>
        /// <returns></returns>
        private string GetDefiniceAdresovyBod(MessengerDefiniceZpusobZpracovaniPodminek zpusobZpracovaniPodminek, List<MessengerDefiniceAdresovyBodItem> adresoveBody, MessengerDefiniceGlobal global, List<MessengerDefiniceUdalostItem> udalosti)
        {
            // pokud není spuštěno COR/CAND, tak NULL
            if (global.ZpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.CORCAND)
                return null;

            // pokud není adresní bod v podmínce, tak NULL
            if (!GetUdalostOblast(MessengerDefiniceUdalostOblast.AdresovyBod, udalosti))
                return null;

            // naplním definici
            List<MessengerDefiniceAdresovyBodItem> adresovyBod = adresoveBody.Where(item => item.Typ == MessengerDefiniceAdresovyBodTyp.AdresovyBod && item.OptionResult == true).OrderBy(item => item.Nazev).ToList();
            // naplním definici
            string result = string.Empty;
            int Index = 0;
            // Only items of type AdresovyBod that are selected are listed, ordered by name, up to
            // DefinitionMaxCount. This is followed by the "1"/"0" truncation flag.
            int count = adresovyBod.Count > DefinitionMaxCount ? DefinitionMaxCount : adresovyBod.Count;
            while (Index < count)
            {
                result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
                result += adresovyBod[Index++].Nazev;
            }
            result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
            result += (adresovyBod.Count > DefinitionMaxCount) ? "1" : "0";
            return result;
        }

        /// <summary>
        /// Definice správce zařízení
        /// </summary>
        /// <param name="zpusobZpracovaniPodminek"></param>
        /// <param name="spravciZarizeni"></param>
        /// <param name="global"></param>
        /// <param name="udalosti"></param>
        /// <returns></returns>
        private string GetDefiniceSpravceZarizeni(MessengerDefiniceZpusobZpracovaniPodminek zpusobZpracovaniPodminek, List<MessengerDefiniceSpravceZarizeniItem> spravciZarizeni, MessengerDefiniceGlobal global, List<MessengerDefiniceUdalostItem> udalosti)
        {
            // pokud není spuštěno COR/CAND, tak NULL
            if (global.ZpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.CORCAND)
                return null;

            // pokud není správce zařízení v podmínce, tak NULL
            if (!GetUdalostOblast(MessengerDefiniceUdalostOblast.SpravceZarizeni, udalosti))
                return null;

            // naplním definici
            List<MessengerDefiniceSpravceZarizeniItem> spravceZarizeni = spravciZarizeni.Where(item => item.IsRoot == false && item.OptionResult == true).OrderBy(item => item.Nazev).ToList();
            string result = string.Empty;
            int Index = 0;
            // Root device managers are excluded. The rest are capped and flagged in the same way
            // as objects and address points.
            int count = spravceZarizeni.Count > DefinitionMaxCount ? DefinitionMaxCount : spravceZarizeni.Count;
            while (Index < count)
            {
                result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
                result += spravceZarizeni[Index++].Nazev;
            }
            result += result == string.Empty ? string.Empty : DefinitionDataDelimeter;
            result += (spravceZarizeni.Count > DefinitionMaxCount) ? "1" : "0";
            return result;
        }
        #endregion

        /// <summary>
        /// Vrací název AB, pro daný IdAb
        /// </summary>
        /// <param name="idAdresovyBod"></param>
        /// <param name="abRecords"></param>
        /// <returns></returns>
        private string GetAdresovyBodNazev(Guid? idAdresovyBod, List<MessengerAbRecord> abRecords)
        {
            if (idAdresovyBod == null)
                return null;

            // The name is returned only when exactly one record matches. No match, or duplicate
            // matches, give an empty string, while a null id gives null, so callers can tell these
            // two cases apart.
            List<MessengerAbRecord> list = abRecords.Where(item => item.IdAdresovyBod == idAdresovyBod.Value).ToList();
            if (list.Count != 1)
                return string.Empty;

            return list[0].Nazev;
        }

        /// <summary>
        /// Je parametr světlem spuštění akce
        /// </summary>
        /// <param name="oblast"></param>
        /// <param name="udalosti"></param>
        /// <returns></returns>
        public bool GetUdalostOblast(MessengerDefiniceUdalostOblast? oblast, List<MessengerDefiniceUdalostItem> udalosti)
        {
            bool result = false;

            // With a null area, the result is true when any event is selected. Otherwise the event
            // must also belong to the given area. The null check on Option does nothing extra once
            // Option == true holds.
            if (oblast == null)
                result = udalosti.Where(item => item.Option == true && item.Option != null).ToList().Count > 0;
            else
                result = udalosti.Where(item => item.Option == true && item.Option != null && item.Oblast == oblast).ToList().Count > 0;

            return result;
        }
    }
}
