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
using System.ComponentModel;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Šablony kalendáøe
    /// </summary>
    public class AgendaSablonaKalendare : GlobalWin.Agenda
    {
        /// <summary>
        /// Zmìní speciálnì vzhled nìkterých polí
        /// </summary>
        /// <param name="resultControl">defaultní vrácený control</param>
        /// <param name="aliasColumn">alias sloupce v agendì</param>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            // Only fills in a control when CreateControl produced none, so any editor chosen there
            // for these two columns wins and gets no handler.
            if (resultControl == null)
            {
                // Both weekday columns use the same checker control, but each gets its own handler
                // so that either one can clear clashes in the other.
                switch (aliasColumn)
                {
                    case "PreskocitDenVTydnu":
                        resultControl = new DayOfWeekCheckerControl();
                        // The control name must equal the column alias, because each handler finds
                        // its partner by that name in Parent.Controls.
                        resultControl.UserControl.Name = aliasColumn;
                        (resultControl as DayOfWeekCheckerControl).PropertyChanged += AgendaSablonaKalendare_PropertyPreskocitDenChanged;
                        break;
                    case "VynechatDenVTydnu":
                        resultControl = new DayOfWeekCheckerControl();
                        resultControl.UserControl.Name = aliasColumn;
                        (resultControl as DayOfWeekCheckerControl).PropertyChanged += AgendaSablonaKalendare_PropertyVynechatDenChanged;
                        break;
                }
            }

            return resultControl;
        }

        /// <summary>
        /// Runs when the skip-day value changes and pushes the new value into the leave-out
        /// control, so that the partner can react to days now checked here.
        /// </summary>
        void AgendaSablonaKalendare_PropertyPreskocitDenChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any exception is swallowed, so a missing parent, a null sender or a non-int
            // EditValue leaves both controls as they were, with no message.
            try
            {
                DayOfWeekCheckerControl control = sender as DayOfWeekCheckerControl;
                // EditValue is read as an int holding the checked weekdays; a null or non-int
                // value throws and is swallowed below.
                int preskocitDen = (int)control.EditValue;
                /// Pokud je nadefinován i control pro vynechání, tak se zkontrolují kolize
                if (control.Parent.Controls.IndexOfKey("VynechatDenVTydnu") >= 0)
                {
                    // The cast fails if a control with that key is not a DayOfWeekCheckerControl;
                    // that exception is swallowed too.
                    DayOfWeekCheckerControl controlVynechat = (DayOfWeekCheckerControl)control.Parent.Controls["VynechatDenVTydnu"];
                    if (controlVynechat != null)
                        controlVynechat.ValueCheckChange(preskocitDen);                    
                    // The value is written back after the partner has been updated, so it is set
                    // again after any change raised by the partner's handler; it is only written
                    // back when the partner exists.
                    control.EditValue =preskocitDen;
                }
            }
            catch 
            {        	
            }
        }

        /// <summary>
        /// Runs for the leave-out control and does the same as the skip-day handler with the roles
        /// swapped; the two must stay symmetric, or clashes get cleared in one direction only.
        /// </summary>
        void AgendaSablonaKalendare_PropertyVynechatDenChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                DayOfWeekCheckerControl control = sender as DayOfWeekCheckerControl;
                /// Pokud je nadefinován i control pro pøeskoèení, tak se zkontrolují kolize
                if (control.Parent.Controls.IndexOfKey("PreskocitDenVTydnu") >= 0)
                {
                    // Unlike the skip-day handler, the value is read only when the partner exists,
                    // so a bad EditValue on its own control is never touched in that case.
                    int vynechatDen = (int)control.EditValue;
                    DayOfWeekCheckerControl controlPreskocit = (DayOfWeekCheckerControl)control.Parent.Controls["PreskocitDenVTydnu"];
                    if (controlPreskocit != null)
                        controlPreskocit.ValueCheckChange(vynechatDen);
                    // Written back after the partner's update, so this control keeps its own
                    // selection even if the partner's handler fires in return.
                    control.EditValue =vynechatDen;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Vytvoøí místo hodnoty pø. "True" text "Pondìlí, Pátek, Nedìle"
        /// </summary>
        /// <param name="listRecord">list rekord</param>
        /// <param name="prvek">prvek dle kterého je možné urèit o jaký specialit se jedná</param>
        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            ///// Inicializace øádkového indikátoru
            object hodnota = base.GetListRecordValue(listRecord, prvek);

            // Only the two weekday columns are rewritten as text; all other columns return the
            // base value unchanged.
            if (prvek.AliasColumn == "PreskocitDenVTydnu" || prvek.AliasColumn == "VynechatDenVTydnu")
            {
                // A null cell stays null; for any other value the text is built from the edit
                // record's boolean flags, not from the cell value.
                if (hodnota != null)
                {
                    // The flags come from a record rebuilt out of the list row, so this relies on
                    // GetEditRecordFromListRecord filling PreskocitDenVTydnu and
                    // VynechatDenVTydnu.
                    SablonaKalendare editRecord = (SablonaKalendare)GetEditRecordFromListRecord(listRecord);
                    StringBuilder sb = new StringBuilder();

                    #region PreskocitDen
                    // Days are listed Monday to Sunday, then holiday, each followed by ", ", for
                    // example "Pondělí, Pátek, " before the trim below.
                    if (prvek.AliasColumn == "PreskocitDenVTydnu")
                    {
                        if (editRecord.PreskocitPondeli)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorPondeli"));
                        if (editRecord.PreskocitUtery)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorUtery"));
                        if (editRecord.PreskocitStredu)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorStreda"));
                        if (editRecord.PreskocitCtvrtek)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorCtvrtek"));
                        if (editRecord.PreskocitPatek)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorPatek"));
                        if (editRecord.PreskocitSobotu)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorSobota"));
                        if (editRecord.PreskocitNedeli)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorNedele"));
                        if (editRecord.PreskocitSvatek)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorSvatek"));

                    }
                    #endregion

                    #region VynechatDen
                    if (prvek.AliasColumn == "VynechatDenVTydnu")
                    {
                        if (editRecord.VynechatPondeli)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorPondeli"));
                        if (editRecord.VynechatUtery)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorUtery"));
                        if (editRecord.VynechatStredu)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorStreda"));
                        if (editRecord.VynechatCtvrtek)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorCtvrtek"));
                        if (editRecord.VynechatPatek)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorPatek"));
                        if (editRecord.VynechatSobotu)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorSobota"));
                        if (editRecord.VynechatNedeli)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorNedele"));
                        if (editRecord.VynechatSvatek)
                            sb.AppendFormat("{0}, ", ObjectRM.GetString("Access_ModHodnotaControl_RowIndicatorSvatek"));
                    }
                    #endregion

                    // Removes the trailing ", " after the last day; with no day checked the
                    // builder is empty and the cell shows an empty string.
                    if (sb.Length > 2)
                        sb.Remove(sb.Length - 2, 2);

                    hodnota = sb.ToString();
                }
            }

            return hodnota;
        }

        /// <summary>
        /// Výchozí konstruktor
        /// </summary>
        public AgendaSablonaKalendare()
            : base(KodAgenda.SablonaKalendare, 213, ListControlType.Automaticky)
        {
            // Called last, after the base constructor has set up the agenda code, image index 213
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
            // Throws InvalidCastException if a record of another agenda is passed in.
            SablonaKalendare tempEditRecord = (SablonaKalendare)editRecord;

            // Only public properties of SablonaKalendare are found, matched by exact name; an
            // unknown name sets hasProperty to false and returns null.
            PropertyInfo propertyInfo = typeof(SablonaKalendare).GetProperty(propertyName);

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
            // Columns not handled here stay null and are created in UpdateControlSpecial.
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
                case "DpMistniKalendar":
                    // Picks records from the workplace definition agenda; the editor follows the
                    // edit form's read-only setting for its buttons and value.
                    ie = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit();
                    ie.UserControl.Name = aliasColumn;
                    (ie.UserControl as BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit).ListKodAgenda = new List<KodAgenda>(new KodAgenda[] { KodAgenda.DefinicePracovnihoMista });
                    (ie.UserControl as BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit).AcceptEditAbleSettingForButtonsEnabled = true;
                    (ie.UserControl as BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit).AcceptEditAbleSettingForReadOnly = true;
                    (ie.UserControl as BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit).ButtonAgendaVisibleAlways = false;
                    (ie.UserControl as BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit).DrawItemImage = false;
                    (ie.UserControl as BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit).EnableDeleteSystem = true;
                    break;
                case "DelkaCyklu":
                    // The cycle length accepts only whole numbers; the "N00" mask shows it with no
                    // decimal places.
                    ie = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
                    ie.UserControl.Name = aliasColumn;
                    (ie.UserControl as BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit).Properties.IsFloatValue = false;
                    (ie.UserControl as BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit).Properties.Mask.EditMask = "N00";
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
            /// <summary>
            /// Šablony kalendáøe
            /// </summary>
            return ObjectRM.GetString("Agenda_HistoryCaption_SablonaKalendare");
        }

        /// <summary>
        /// Abstraktní metoda pro získání titulku agendy
        /// </summary>
        /// <returns>Text titulku agendy</returns>
        protected override string GetPresentCaption()
        {
            /// <summary>
            /// Šablony kalendáøe
            /// </summary>
            return ObjectRM.GetString("Agenda_PresentCaption_SablonaKalendare");
        }

        /// <summary>
        /// Abstraktní metoda pro vytvoøení titulku zastupujícího jeden záznam
        /// </summary>
        /// <returns>Text titulku edit boxu</returns>
        protected override string GetPresentCaptionRecord()
        {
            /// <summary>
            /// Šablonu kalendáøe
            /// </summary>
            return ObjectRM.GetString("Agenda_PresentCaptionRecord_SablonaKalendare");
        }

        /// <summary>
        /// Abstraktní metoda pro smazání objektu určité agendy databázi
        /// </summary>
        /// <param name="id">Id objektu pro smazání</param>
        /// <param name="idUzivatel">Id událého uživatela</param>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            /// Provede vlastní smazání recordu
            (new Attendance.SablonaKalendareClient()).DeleteById(id, idUzivatel);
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
            (new Attendance.SablonaKalendareClient()).RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
            #endregion
        }
        /// <summary>
        /// Abstraktní metoda, která provede aktualizaci v dané agendě v databázi
        /// </summary>
        /// <param name="request">Požadavek na aktualizaci záznamu</param>
        /// <param name="response">Návratová hodanota nové id entity pro inserty, aktualizační číslo záznamu, případně kolize a informace o pojmenování záznamu změny.</param>
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            (new Attendance.SablonaKalendareClient()).ExecRecord(request,  out response);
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
            // A new service client is created on each call and is not kept.
            Attendance.SablonaKalendareClient client = new Attendance.SablonaKalendareClient();

            BaseObjects.EditRecord record = client.GetEditRecord(id, idUzivatel, history);

            // GetEditRecordSpecial may replace or adjust the record fetched from the service
            // before it is returned.
            return GetEditRecordSpecial(record);
        }

        /// <summary>
        /// Abstraktní metoda pro získání více EditRecordů jednou z aktuální agendy, dle předaných id
        /// </summary>
        /// <param name="idRecords">Seznam id požadovaných recordů</param>
        /// <returns>Hodnota editRecordu specifická dle agendy</returns>
        protected override List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            Attendance.SablonaKalendareClient client = new Attendance.SablonaKalendareClient();
            return client.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Abstraktní metoda pro získání EditRecordu z daného ListRecordu
        /// </summary>
        /// <param name="listRecord">List Record, ze kterého je možné získat konkrétní EditRecord dane entity</param>
        /// <returns>Hodnota editRecordu specifická dle agendy</returns>
        public override BaseObjects.EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row gives a null record rather than an exception.
            if (listRecord == null)
                return null;

            // CasZmeny and Zmenil must be present in the row, because these casts are not guarded;
            // Guid.Empty and false are passed as fixed values.
            BaseObjects.EditRecord editRecord = new SablonaKalendare(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);

            // The extension hook runs before the fields below are set, so the values copied from
            // the row take precedence over what it sets for the same properties.
            editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);

            // The row's icon is kept on the rebuilt record.
            editRecord.ImageIndex = listRecord.GetImageIndex();

            // Each optional column is copied only if the row has it; a missing column skips just
            // that field, while a wrong type still throws InvalidCastException.
            try
            {
                ((SablonaKalendare)editRecord).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((SablonaKalendare)editRecord).DelkaCyklu = (int)listRecord.GetColValue(PropertyAlias("DelkaCyklu"));
            }
            catch (KeyNotFoundException) { }

            // The weekday columns have to be copied here, because GetListRecordValue reads the day
            // flags from this rebuilt record.
            try
            {
                ((SablonaKalendare)editRecord).PreskocitDenVTydnu = (int)listRecord.GetColValue(PropertyAlias("PreskocitDenVTydnu"));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((SablonaKalendare)editRecord).VynechatDenVTydnu = (int)listRecord.GetColValue(PropertyAlias("VynechatDenVTydnu"));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((SablonaKalendare)editRecord).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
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
            // A new record gets a fresh Guid on the client before the service ever sees it.
            SablonaKalendare record = new SablonaKalendare(Guid.NewGuid());
            record = (SablonaKalendare)GetNewRecordSpecial(record);

            // Marked unchanged after the defaults are applied, so an untouched new record does not
            // count as edited.
            record.SetChangedFalse();
            return record;
        }
    }
}
