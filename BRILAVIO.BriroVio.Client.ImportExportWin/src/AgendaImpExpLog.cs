using System;
using System.Collections.Generic;
using System.Reflection;

using Axexd = DevExpress.XtraEditors;
using BaseInterface = BRILAVIO.Controls.DevExpr.Interface;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.ImportExport;

namespace BRILAVIO.BriroVio.Client.ImportExportWin {
  /// <summary>
  /// Agenda screen for the import/export run log (ImpExpLog): one row per batch definition run,
  /// written by the server. Records open in the base edit form; data calls go through
  /// ImpExpLogClient.
  /// </summary>
  public class AgendaImpExpLog : Agenda {

    public AgendaImpExpLog() :
      base(
        KodAgenda.ImpExpLog, // AgendaKey
        (int)KodAgendaWin.AgImpExpLog, // AgendaID
        ListControlType.List // AgendaControlType
        ) {

      ConstructorExtend();

    }

    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty) {
      PropertyInfo prop = typeof(ImpExpLog).GetProperty(propertyName);
      hasProperty = (prop != null);
      if (!hasProperty) { // neznamy alias atributu objektu
        return null;
      }
      return prop.GetValue(editRecord, null);
    }

    protected override BaseInterface.IEditAble CreateControl(string aliasColumn) {
      BaseInterface.IEditAble resultControl = null;

      switch (aliasColumn) {

        case "CelkovaChyba": {
            resultControl = new Controls.DevExpr.XtraEditors.MemoEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.MemoEdit).Properties.MaxLength = 4000;
          }
          break;

        case "Log": {
            resultControl = new Controls.DevExpr.XtraEditors.MemoEdit();
            resultControl.UserControl.Name = aliasColumn;
          }
          break;

        case "PocetZaznamu":
        case "PocetChyby": {
            resultControl = new Controls.DevExpr.XtraEditors.SpinEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.SpinEdit).Properties.IsFloatValue = false;
          }
          break;

      }

      return UpdateControlSpecial(resultControl, aliasColumn);
    }

    /// <summary>
    /// Names of the batches and definitions that the list holds by their keys, read once per key.
    /// </summary>
    private readonly Dictionary<Guid, string> nazvy = new Dictionary<Guid, string>();

    /// <summary>
    /// The batch and definition cells hold keys; they show the name of the batch or definition.
    /// </summary>
    public override void DisplayCellFormat(GridView view, RowCellCustomDrawEventArgs e) {
      bool davka = e.Column.Name == "BASE|ID_ImpExpDavka";
      if (!(e.CellValue is Guid) || !davka && e.Column.Name != "BASE|ID_ImpExpDefinice") {
        return;
      }
      Guid id = (Guid)e.CellValue;
      string nazev;
      if (!nazvy.TryGetValue(id, out nazev)) {
        EditRecord record = davka ? new ImpExpDavkaClient().GetEditRecord(id, AppManager.ObjectAM.IdUser, false)
          : new ImpExpDefiniceClient().GetEditRecord(id, AppManager.ObjectAM.IdUser, false);
        nazvy[id] = nazev = record == null ? id.ToString() : record.GetDescription();
      }
      e.DisplayText = nazev;
    }

    protected override string GetHistoryCaption() {
      return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ImpExpLog");
    }

    protected override string GetPresentCaption() {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ImpExpLog");
    }

    protected override string GetPresentCaptionRecord() {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ImpExpLog");
    }


    protected override void DeleteById(Guid id, Guid idUzivatel) {
      new ImpExpLogClient().DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems) {
      new ImpExpLogClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) {
      new ImpExpLogClient().ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history) {
      EditRecord ret = new ImpExpLogClient().GetEditRecord(id, idUzivatel, history);
      return GetEditRecordSpecial(ret);
    }

    protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) {
      return new ImpExpLogClient().GetEditRecords(idRecords);
    }

    /// <summary>
    /// The list holds only the keys of the batch and definition, so the record is read from the
    /// server.
    /// </summary>
    public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord) {
      if (listRecord == null) {
        return null;
      }
      EditRecord ret = GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false);
      ret = GetEditRecordFromListRecordExtentd(listRecord, ret);
      ret.ImageIndex = listRecord.GetImageIndex();
      return ret;
    }

    /// <summary>
    /// Like ImpExpLog.GetDescription, the description comes only from SpecialDescription.
    /// </summary>
    public override string GetRecordDescriptionFromListRecord(ListRecord listRecord) {
      return SpecialDescription(listRecord, string.Empty);
    }

    public override EditRecord GetNewRecord() {
      EditRecord ret = new ImpExpLog(System.Guid.NewGuid());
      ret = GetNewRecordSpecial(ret);
      ret.SetChangedFalse();
      return ret;
    }
  }
}
