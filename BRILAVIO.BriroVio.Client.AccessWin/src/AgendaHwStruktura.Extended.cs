/*
 * Connects the HwStruktura agenda, shown as a tree list, to the HwStrukturaClient web service and
 * to its edit controls. The other half of this partial class supplies the hooks that these methods
 * call. Through those hooks, new records get the root node as their parent and fetched records
 * have their Typ name translated. Records built from list rows lose Snimac1 and AdresovyBod, and
 * the two lookup controls built here are reconfigured. Each service call opens its own client.
 */
namespace BRILAVIO.BriroVio.Client.AccessWin
{
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.GlobalWin;
using ResMan = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

    /// <summary>
    /// Ag.enda webové sluľby:L_HwStruktura
    /// </summary>
    public partial class AgendaHwStruktura : BRILAVIO.BriroVio.Client.GlobalWin.Agenda
    {
        /// <summary>
        /// Hands the agenda code AgHwStruktura, the value 79 and the tree list type to the base
        /// Agenda before ConstructorExtend runs.
        /// </summary>
        public AgendaHwStruktura() : base(BRILAVIO.BriroVio.Client.Global.KodAgenda.AgHwStruktura, 79, BRILAVIO.BriroVio.Client.Global.ListControlType.ListTreeControl)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Reflection lookup on the HwStruktura type. An unknown name gives hasProperty false and
        /// null, and a record that is not a HwStruktura throws on the cast.
        /// </summary>
        protected override object GetPropertyValue(BRILAVIO.BriroVio.Client.BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            BRILAVIO.BriroVio.Client.Access.HwStruktura editRecord_ = (BRILAVIO.BriroVio.Client.Access.HwStruktura)editRecord;
            System.Reflection.PropertyInfo pi = typeof(BRILAVIO.BriroVio.Client.Access.HwStruktura).GetProperty(propertyName);
            hasProperty = (pi == null) ? false : true;
            if (!hasProperty) return null;
            return pi.GetValue(editRecord_, null);
        }

        /// <summary>
        /// Nazev and Poznamka get text controls capped at 100 and 4000 characters. HwNadStruktura
        /// and Typ get TransferEdit lookups into the agenda set in ListKodAgenda. Every control
        /// then passes through UpdateControlSpecial, whose override in the other part of this class
        /// resets several of these settings.
        /// </summary>
        protected override BRILAVIO.Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
        {
            BRILAVIO.Controls.DevExpr.Interface.IEditAble result = null;
            switch (aliasColumn)
            {
                case "Nazev":
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)result.UserControl).Name = aliasColumn;
                    ((DevExpress.XtraEditors.TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Poznamka":
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)result.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
                // UpdateControlSpecial later turns DrawItemImage on, sets EnableDeleteSystem to
                // false and adds a ListCondition. This control therefore ends with DrawItemImage
                // true and EnableDeleteSystem false, whatever is set here.
                case "HwNadStruktura":
                    result = new GlobalWin.Controls.TransferEdit();
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).Name = aliasColumn;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).ListKodAgenda = new List<Global.KodAgenda> { Global.KodAgenda.AgHwStruktura };
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).ButtonAgendaVisibleAlways = false;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).DrawItemImage = false;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).EnableDeleteSystem = true;
                    break;
                // For Typ, UpdateControlSpecial keeps EnableDeleteSystem true but turns
                // DrawItemImage on.
                case "Typ":
                    result = new GlobalWin.Controls.TransferEdit();
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).Name = aliasColumn;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).ListKodAgenda = new List<Global.KodAgenda> { Global.KodAgenda.AgHwStrukturaTypy };
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).ButtonAgendaVisibleAlways = false;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).DrawItemImage = false;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).EnableDeleteSystem = true;
                    break;
            }
            return UpdateControlSpecial(result, aliasColumn);
        }

        /// <summary>
        /// All three captions are resource strings whose keys end in HwStruktura.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return ResMan.ObjectRM.GetString("Agenda_HistoryCaption_HwStruktura");
        }

        protected override string GetPresentCaption()
        {
            return ResMan.ObjectRM.GetString("Agenda_PresentCaption_HwStruktura");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResMan.ObjectRM.GetString("Agenda_PresentCaptionRecord_HwStruktura");
        }

        /// <summary>
        /// Each service operation opens a new HwStrukturaClient for this one call and passes the
        /// arguments through unchanged.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            Access.HwStrukturaClient webSluzba = new Access.HwStrukturaClient();
            webSluzba.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out BRILAVIO.BriroVio.Client.Global.ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            Access.HwStrukturaClient webSluzba = new Access.HwStrukturaClient();
            webSluzba.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(BRILAVIO.BriroVio.Client.Global.ExecRecordRequest request, out BRILAVIO.BriroVio.Client.Global.ExecRecordResponse response)
        {
            Access.HwStrukturaClient webSluzba = new Access.HwStrukturaClient();
            webSluzba.ExecRecord(request, out response);
        }

        /// <summary>
        /// GetEditRecordSpecial replaces Typ.Nazev on the fetched record with its resource text
        /// whenever such text exists.
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            Access.HwStrukturaClient webSluzba = new Access.HwStrukturaClient();
            BRILAVIO.BriroVio.Client.BaseObjects.EditRecord result = webSluzba.GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        /// <summary>
        /// Batch fetches skip GetEditRecordSpecial, so Typ names here stay exactly as the service
        /// sent them.
        /// </summary>
        protected override List<BRILAVIO.BriroVio.Client.BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            Access.HwStrukturaClient webSluzba = new Access.HwStrukturaClient();
            return webSluzba.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Metoda získá zobrazovací hodnoty z vybraného řádku gridu
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord GetEditRecordFromListRecord(BRILAVIO.BriroVio.Client.Global.ListRecord listRecord)
        {
            if (listRecord == null) return null;
            // CasZmeny and Zmenil are read outside any try, so a missing, null or differently
            // typed value fails the whole call.
            BRILAVIO.BriroVio.Client.BaseObjects.EditRecord result = new BRILAVIO.BriroVio.Client.Access.HwStruktura(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            // The hook clears Snimac1 and AdresovyBod. Nazev and Poznamka are the only columns
            // read afterwards.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();

            // Each column has its own try. A missing column is skipped through
            // KeyNotFoundException and leaves its property as constructed.
            try
            {
                ((BRILAVIO.BriroVio.Client.Access.HwStruktura)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException ex)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Access.HwStruktura)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException ex)
            {
            }

            return result;
        }

        /// <summary>
        /// Metoda vypočte popis pro řádek
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(BRILAVIO.BriroVio.Client.Global.ListRecord listRecord)
        {
            // Uses Nazev alone, formatting a null name to an empty string. The row is not checked
            // for null here.
            string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));

            return SpecialDescription(listRecord, result);
        }

        /// <summary>
        /// Metoda vrací nový záznam rozhraní Access.HwStruktura
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord GetNewRecord()
        {
            // GetNewRecordSpecial sets HwNadStruktura to the root node that the service returns,
            // so creating a record costs one web service call.
            BRILAVIO.BriroVio.Client.BaseObjects.EditRecord result = new BRILAVIO.BriroVio.Client.Access.HwStruktura(Guid.NewGuid());
            result = (BRILAVIO.BriroVio.Client.Access.HwStruktura)GetNewRecordSpecial(result);
            result.SetChangedFalse();
            return result;
        }
    }
}
