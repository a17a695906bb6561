using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.Global;
using System.Reflection;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Definice smìn
    /// </summary>
    public class AgendaSmena : GlobalWin.Agenda
    {
        /// <summary>
        /// Omezuje typy povolené při načítání pevných přestávek
        /// </summary>
        private sealed class PevnePrestavkySerializationBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Allows only the break type, its array and list forms, and the value types they
            /// contain; any other type name throws instead of being created.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type prestavkaType = typeof(PevnaPrestavka);

                if (typeName == prestavkaType.FullName)
                    return prestavkaType;
                if (typeName == typeof(PevnaPrestavka[]).FullName)
                    return typeof(PevnaPrestavka[]);
                // The generic list is matched by prefix, because its full name also carries the
                // assembly qualification of the item type.
                if (typeName != null && typeName.StartsWith(typeof(List<>).FullName + "[[" + prestavkaType.FullName + ",", StringComparison.Ordinal))
                    return typeof(List<PevnaPrestavka>);
                if (typeName == typeof(TimeSpan).FullName)
                    return typeof(TimeSpan);
                if (typeName == typeof(DateTime).FullName)
                    return typeof(DateTime);
                if (typeName == typeof(Guid).FullName)
                    return typeof(Guid);

                throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + typeName);
            }
        }

        /// <summary>
        /// Zmìní speciálnì vzhled nìkterých polí
        /// </summary>
        /// <param name="resultControl">defaultní vrácený control</param>
        /// <param name="aliasColumn">alias sloupce v agendì</param>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            // If CreateControl produced nothing, a control is made here and returned at once; the
            // Poradi adjustment below only applies to a control that came from CreateControl.
            if (resultControl == null)
            {
                switch (aliasColumn)
                {
                    case "PevnePrestavky":
                        resultControl = new AttendanceWin.PevnePrestavkyControl();
                        resultControl.UserControl.Name = aliasColumn;
                        break;
                    case "Dny":
                        resultControl = new AttendanceWin.DayOfWeekExtCheckerControl();
                        resultControl.UserControl.Name = aliasColumn;
                        break;
                    case "Zacatek":
                    case "Konec":
                    case "CelkovaDelka":
                    case "DelkaProNepritomnost":
                    case "JadroZacatek":
                    case "JadroKonec":
                    case "LimitZacatek":
                    case "LimitKonec":
                    // Every time column gets the same hours, minutes and seconds editor, and each
                    // name must stay in step with the formatting list in GetListRecordValue.
                    case "DopocitanyKonec":
                    case "DopocitanyZacatekPreruseni":
                    case "DopocitanyKonecPreruseni":
                    case "PrescasPred":
                    case "PrescasPo":
                    case "ZtratovyCasPred":
                    case "ZtratovyCasPo":
                        resultControl = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
                        resultControl.UserControl.Name = aliasColumn;
                        (resultControl.UserControl as BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit).TimeSpanFormat = BRILAVIO.Controls.DevExpr.TimeSpanFormat.HoursMinuteSecond;
                        break;

                }

                return resultControl;
            }

            switch (aliasColumn)
            {
                case "Poradi":
                    // If Poradi is not a SpinEdit, the cast gives null and the next line throws.
                    BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinEdit = resultControl as SpinEdit;
                    spinEdit.Properties.MinValue = 0;
                    // The order number is limited to the range 0 to 1000.
                    spinEdit.Properties.MaxValue = 1000;
                    break;
            }
            return resultControl;
        }

        /// <summary>
        /// Vytvoøí místo hodnoty date time text s datem a èasem v daném formátu
        /// </summary>
        /// <param name="listRecord">list rekord</param>
        /// <param name="prvek">prvek dle kterého je možné urèit o jaký specialit se jedná</param>
        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            ///// Inicializace øádkového indikátoru
            object hodnota = base.GetListRecordValue(listRecord, prvek);

            switch (prvek.AliasColumn)
            {
                case "Zacatek":
                case "Konec":
                case "CelkovaDelka":
                case "PrestavkyCelkem":
                case "DelkaProNepritomnost":
                case "JadroZacatek":
                case "JadroKonec":
                case "LimitZacatek":
                case "LimitKonec":
                case "DopocitanyKonec":
                case "DopocitanyZacatekPreruseni":
                case "DopocitanyKonecPreruseni":
                case "PrescasPred":
                case "PrescasPo":
                case "ZtratovyCasPred":
                case "ZtratovyCasPo":
                    // A null cell stays null and DBNull becomes an empty string; any other value
                    // is either a TimeSpan or an int of minutes.
                    if (hodnota == null)
                        break;

                    if (hodnota == System.DBNull.Value)
                    {
                        hodnota = "";
                        break;
                    }

                    TimeSpan timeSpanHodnota;

                    if (hodnota is TimeSpan)
                        timeSpanHodnota = (TimeSpan)hodnota;
                    else
                        timeSpanHodnota = new TimeSpan((int)hodnota / 60, (int)hodnota % 60, 0);

                    // Shown as hh:mm with a leading "-" for negative spans; Hours drops whole
                    // days, so 26 h shows as "02:00", and seconds are not shown.
                    hodnota = string.Format("{0}{1:D2}:{2:D2}", timeSpanHodnota < TimeSpan.Zero ? "-" : "", Math.Abs(timeSpanHodnota.Hours), Math.Abs(timeSpanHodnota.Minutes));

                    break;
                case "PevnePrestavky":
                    {
                        // The binder limits deserialisation to the types allowed above.
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        formatter.Binder = new PevnePrestavkySerializationBinder();
                        // Starts as an empty list so that a missing value gives an empty string; a
                        // stream holding some other allowed type makes the "as" cast return null,
                        // and the loop then throws.
                        List<PevnaPrestavka> prestavky = new List<PevnaPrestavka>();

                        if (hodnota != null && hodnota != System.DBNull.Value)
                        {
                            System.IO.MemoryStream memStream = new System.IO.MemoryStream((byte[])hodnota);
                            prestavky = formatter.Deserialize(memStream) as List<PevnaPrestavka>;
                        }

                        StringBuilder sb = new StringBuilder();

                        foreach (PevnaPrestavka prestavka in prestavky)
                        {
                            // Each break is written as "hh:mm - hh:mm;", for example "12:00 -
                            // 12:30;", with a ";" after the last one too.
                            sb.AppendFormat("{0:D2}:{1:D2} - {2:D2}:{3:D2};", prestavka.Zacatek.Hours, prestavka.Zacatek.Minutes
                                , prestavka.Konec.Hours, prestavka.Konec.Minutes);
                        }

                        hodnota = sb.ToString();
                    }
                    break;
                case "Dny":
                    {
                        if (hodnota == null)
                            break;

                        // Dny holds a bit flag per day; IntToByte is expected to give one byte of
                        // 0 or 1 per position.
                        byte[] values = IntToBit.IntToByte((int)hodnota);

                        StringBuilder sb = new StringBuilder();

                        // At most 11 positions are shown, one mark for each: a checked day is a working day
                        // (the day control's Check tooltip), else a day off; Check and UnCheck are tooltips,
                        // so the marks are the days' short texts.
                        for (int i = 0; i < values.Length && i < 11; i++)
                            sb.Append(values[i] == 1 ? ObjectRM.GetString("Attendance_DayOfWeekControl_WorkDayShort") : ObjectRM.GetString("Attendance_DayOfWeekControl_WorkFreeDayShort"));

                        hodnota = sb.ToString();
                    }
                    break;
            }              

            return hodnota;
        }

        /// <summary>
        /// Výchozí konstruktor
        /// </summary>
        public AgendaSmena()
            : base(KodAgenda.Smeny, 216, ListControlType.Automaticky)
        {
            // Called last, after the base constructor has set up the agenda code, image index 216
            // and automatic list type.
            ConstructorExtend();
        }

        #region Metoda pro práci se zvětšenou verzí edit rekordu
        /// <summary>
        /// Metoda pro získání jednoho property hodnoty s tím, že vrátí i jestli byla požadovaná property nalezena
        /// </summary>
        /// <param name="editRecord">Záznam ze kterého chceme porerty získat</param>
        /// <param name="propertyName">Název property jakou chceme získat</param>
        /// <param name="hasProperty">Jestli je property nalezena a opravdu vrátila hodnotu</param>
        /// <returns>Hodnota nalezeného propertu (defaultně null)</returns>
        protected override object GetPropertyValue(BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // Throws InvalidCastException if a record of another agenda is passed in; an unknown
            // property name returns null with hasProperty false.
            Smena tempEditRecord = (Smena)editRecord;
            PropertyInfo propertyInfo = typeof(Smena).GetProperty(propertyName);
            hasProperty = (propertyInfo != null);
            if (hasProperty == false)
                return null;
            return propertyInfo.GetValue(tempEditRecord, new object[] { });
        }
        #endregion

        /// <summary>
        /// Abstraktní metoda pro vytvoøení prvku, který se má vykreslit jako control na editTabPage.
        /// </summary>
        /// <param name="aliasColumn">Název sloupce, pro který se má control vytvoøit.</param>
        /// <returns>Nová instance interface vyjadøující control.</returns>
        protected override BRILAVIO.Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
        {
            BRILAVIO.Controls.DevExpr.Interface.IEditAble ie = null;
            switch (aliasColumn)
            {
                case "Nazev":
                    {
                        ie = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                        ie.UserControl.Name = aliasColumn;
                        (ie.UserControl as BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit).Properties.MaxLength = 100;
                        break;
                    }
                case "DPTypSmeny":
                    ie = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit();
                    // Picks records from the shift definition agenda; the editor follows the edit
                    // form's read-only setting for its buttons and value.
                    ie.UserControl.Name = aliasColumn;
                    (ie.UserControl as BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit).ListKodAgenda = new List<KodAgenda>(new KodAgenda[] { KodAgenda.DefSmen });
                    (ie.UserControl as BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit).AcceptEditAbleSettingForButtonsEnabled = true;
                    (ie.UserControl as BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit).AcceptEditAbleSettingForReadOnly = true;
                    (ie.UserControl as BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit).ButtonAgendaVisibleAlways = false;
                    (ie.UserControl as BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit).DrawItemImage = false;
                    (ie.UserControl as BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit).EnableDeleteSystem = true;
                    break;
                case "Poznamka":
                    {
                        ie = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
                        ie.UserControl.Name = aliasColumn;
                        (ie.UserControl as BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit).Properties.MaxLength = 4000;
                        break;
                    }
            }

            /////
            /// A na závìr je zde funkce vracející mírnì upravený UserControl
            return UpdateControlSpecial(ie, aliasColumn);
        }

        /// <summary>
        /// Abstraktní metoda pro phistorie opisu agendy
        /// </summary>
        /// <returns>Text titulku pro úpravu boxu</returns>
        protected override string GetHistoryCaption()
        {
            return ObjectRM.GetString("Agenda_HistoryCaption_Smena");
        }

        /// <summary>
        /// Abstraktní metoda pro získání titulku agendy
        /// </summary>
        /// <returns>Text titulku agendy</returns>
        protected override string GetPresentCaption()
        {
            return ObjectRM.GetString("Agenda_PresentCaption_Smena");
        }

        /// <summary>
        /// Abstraktní metoda pro vytvoøení titulku zastupujícího jeden záznam
        /// </summary>
        /// <returns>Text titulku edit boxu</returns>
        protected override string GetPresentCaptionRecord()
        {
            return ObjectRM.GetString("Agenda_PresentCaptionRecord_Smena");
        }

        /// <summary>
        /// Abstraktní metoda pro smazání objektu určité agendy databázi
        /// </summary>
        /// <param name="id">Id objektu pro smazání</param>
        /// <param name="idUzivatel">Id událého uživatela</param>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            /// Provede vlastní smazání recordu
            (new Attendance.SmenaClient()).DeleteById(id, idUzivatel);
        }

        /// <summary>
        /// Obnoví smazaný záznam v databázi
        /// </summary>
        /// <param name="idRecord">Id recordu pro obnovení</param>
        /// <param name="idUser">Autor obnovení, tj. aktuálně přihlášený uživatel</param>
        /// <param name="restoreResult">Výsledek obnovení. Nejsou - li souběhy na klíčích - Restored. Obsahuje - li nalezené kolize - Colision. Je - li smazán</param>
        /// <param name="subItems">Obsahuje - li restoreResult Colision obsahuje seznam klíčů - id recordů které je nutné změnit aby bylo možné záznam obnovit.</param>
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out Global.ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            #region Provede vlastní metodu
            (new Attendance.SmenaClient()).RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
            #endregion
        }

        /// <summary>
        /// Abstraktní metoda, která provede aktualizaci v dané agendě v databázi
        /// </summary>
        /// <param name="request">Požadavek na aktualizaci záznamu</param>
        /// <param name="response">Návratová hodanota nové id entity pro inserty, aktualizační číslo záznamu, případně kolize a informace o pojmenování záznamu změny.</param>        
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            (new Attendance.SmenaClient()).ExecRecord(request, out response);
        }

        /// <summary>
        /// Provede získání jedno recordu editovací formy.
        /// </summary>
        /// <param name="id">Id Recordu</param>
        /// <param name="idUzivatel">Id uživatele</param>
        /// <param name="history">Jestli se jedná o historii</param>
        /// <returns>Edit record pro jednotlivou entitu</returns>
        public override BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            Attendance.SmenaClient client = new Attendance.SmenaClient();

            BaseObjects.EditRecord record = client.GetEditRecord(id, idUzivatel, history);

            return GetEditRecordSpecial(record);
        }

        /// <summary>
        /// Abstraktní metoda pro získání více EditRecordů jednou z aktuální agendy, dle předaných id
        /// </summary>
        /// <param name="idRecords">Seznam id požadovaných recordů</param>
        /// <returns>Hodnota editRecordu specifická dle agendy</returns>
        protected override List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            Attendance.SmenaClient client = new Attendance.SmenaClient();

            return client.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Abstraktní metoda pro získání EditRecordu z daného ListRecordu
        /// </summary>
        /// <param name="listRecord">List Record, ze kterého je možné získat konkrétní EditRecord dane entity</param>
        /// <returns>Hodnota editRecordu specifická dle agendy</returns>
        public override BaseObjects.EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // CasZmeny and Zmenil must be present in the row, because these casts are not guarded.
            BaseObjects.EditRecord editRecord = new Smena(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);

            // The extension hook runs before the fields below, so values copied from the row take
            // precedence.
            editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);

            editRecord.ImageIndex = listRecord.GetImageIndex();
            // Only name, days and note are copied from the row; the time fields of the shift stay
            // at whatever the constructor or the hook set.
            try
            {
                ((Smena)editRecord).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((Smena)editRecord).Dny= (int)listRecord.GetColValue(PropertyAlias("Dny"));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((Smena)editRecord).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException) { }

            return editRecord;
        }

        /// <summary>
        /// Abstraktní metoda pro popis textu reprezentující list record
        /// </summary>
        /// <param name="listRecord">List record pro který se jedná o popis textu</param>
        /// <returns>Popisek pro daný list record</returns>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Nazev is cast without a guard, so a row without that column throws here.
            string description = String.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
            return SpecialDescription(listRecord, description);
        }

        /// <summary>
        /// Vytvoøí novou instanci, vraci control pouze typu EditRecord.
        /// </summary>
        /// <returns>Record obsahující data editovací entity</returns>
        public override BaseObjects.EditRecord GetNewRecord()
        {
            Smena record = new Smena(Guid.NewGuid());
            record = (Smena)GetNewRecordSpecial(record);
            // Marked unchanged after the defaults are applied, so an untouched new shift does not
            // count as edited.
            record.SetChangedFalse();
            return record;
        }
    }
}
