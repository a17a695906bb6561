/*
 * Supplies the editors, grid cell text, service calls and record conversions for an agenda whose
 * records carry a name, note, automatic flag, repeat count, last date, start days and start time.
 * CreateControl builds a DevExpress editor for each column alias and always passes the result
 * through UpdateControlSpecial, which replaces or adjusts it. The start-time editor gets a handler
 * that pins its date part. Every read, delete, restore and execute call creates a fresh
 * ImpExpDavkaClient, and list rows are turned into records one column at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using Axexd = DevExpress.XtraEditors;
using BaseInterface = BRILAVIO.Controls.DevExpr.Interface;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.ImportExport;

namespace BRILAVIO.BriroVio.Client.ImportExportWin {
  public class AgendaImpExpDavka : Agenda {

    /// <summary>
    /// Runs on whatever CreateControl built, including null for aliases it has no case for. For
    /// SpousteniDen it creates the control itself, since CreateControl has no case for that alias.
    /// The other three cases cast the existing UserControl, so they rely on CreateControl having
    /// made a TimeEdit, DateEdit or SpinEdit for that alias.
    /// </summary>
    protected override BaseInterface.IEditAble UpdateControlSpecial(BaseInterface.IEditAble resultControl, string aliasColumn) {

      switch (aliasColumn) {

        case "SpousteniDen": {
            resultControl = new DayOfWeekCheckEditsControl();
            resultControl.UserControl.Name = aliasColumn;
          }
          break;

        case "SpousteniCas": {
            (resultControl.UserControl as Axexd.TimeEdit).EditValueChanged += AgendaImpExpDavka_EditValueChanged;
          }
          break;

        // The last date is shown in the form but cannot be edited there.
        case "PosledniDatum": {
            (resultControl.UserControl as Axexd.DateEdit).Enabled = false;
          }
          break;

        // Limits the repeat count to the range 0 to 100 and sets the mask type to None, which
        // takes over from the N00 mask set in CreateControl.
        case "Opakovani": {
            (resultControl.UserControl as Axexd.SpinEdit).Properties.MinValue = 0;
            (resultControl.UserControl as Axexd.SpinEdit).Properties.MaxValue = 100;
            (resultControl.UserControl as Axexd.SpinEdit).Properties.Mask.MaskType = MaskType.None;
          }
          break;

      }

      return resultControl;
    }

    /// <summary>
    /// Pins the date to 1 January 1900, as the service stores it, and keeps hour, minute and second, so
    /// 14:30:00 on any day becomes 1900-01-01 14:30:00 and a stored time loads unchanged. Setting
    /// EditValue raises this event again, but the second pass
    /// yields the same value. An empty EditValue, which AllowNullInput permits, is left as it is.
    /// </summary>
    void AgendaImpExpDavka_EditValueChanged(object sender, EventArgs e) {
      // The as-casts rely on sender being a TimeEdit, which holds because only the SpousteniCas
      // editor subscribes to this handler.
      if (!((sender as Axexd.TimeEdit).EditValue is DateTime)) {
        return;
      }
      DateTime dt = (DateTime)((sender as Axexd.TimeEdit).EditValue);
      (sender as Axexd.TimeEdit).EditValue = new DateTime(1900, 1, 1, dt.Hour, dt.Minute, dt.Second);
    }

    /// <summary>
    /// Changes the text of two grid columns; every other column keeps its default text.
    /// </summary>
    public override void DisplayCellFormat(GridView view, RowCellCustomDrawEventArgs e) {
      if (e.Column.Name == "BASE|SpousteniDen" && e.CellValue != null) {
        // The temporary record is local and used only for its formatting: the integer cell value
        // is put on it, so SpoustetVeDny returns the same day text the record itself would give.
        ImpExpDavka impExpDavkaTmp = new ImpExpDavka(new Guid("11111111-1111-1111-1111-111111111111"));
        impExpDavkaTmp.SpousteniDen = Convert.ToInt32(e.CellValue);
        e.DisplayText = impExpDavkaTmp.SpoustetVeDny();
      }

      // Shows only the time, since the stored date part is the fixed 1900-01-01.
      if (e.Column.Name == "BASE|SpousteniCas" && e.CellValue != null) {
        DateTime dt = Convert.ToDateTime(e.CellValue);
        // ToLongTimeString formats with the current culture, so the same stored time can read
        // differently on different machines.
        e.DisplayText = dt.ToLongTimeString();
      }
    }

    public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord) {
      return new frmEditImpExpDavka(agenda, lastHistoryRecord);
    }

    /// <summary>
    /// Passes the agenda key, the numeric id taken from KodAgendaWin and the list control type to
    /// the base, then runs ConstructorExtend once the base constructor has finished.
    /// </summary>
    public AgendaImpExpDavka() :
      base(
        KodAgenda.AgImpExpDavka, // AgendaKey
        (int)KodAgendaWin.AgImpExpDavka, // AgendaID
        ListControlType.List // AgendaControlType
        ) {

      ConstructorExtend();

    }


    /// <summary>
    /// Looks up the property by name through reflection, so any public ImpExpDavka property name
    /// works as an alias. An unknown name sets hasProperty to false and returns null instead of
    /// throwing. The cast throws InvalidCastException if the record is of another type.
    /// </summary>
    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty) {
      ImpExpDavka imp_exp_davka = (ImpExpDavka)editRecord;

      PropertyInfo prop = typeof(ImpExpDavka).GetProperty(propertyName);
      hasProperty = (prop != null);
      if (!hasProperty) { // neznamy alias atributu objektu
        return null;
      }
      return prop.GetValue(imp_exp_davka, null);
    }



    /// <summary>
    /// Sets the length limits and number settings for each alias and names each control after its
    /// alias. An unknown alias leaves resultControl null, and SpousteniDen is created later in
    /// UpdateControlSpecial.
    /// </summary>
    protected override BaseInterface.IEditAble CreateControl(string aliasColumn) {
      BaseInterface.IEditAble resultControl = null;

      switch (aliasColumn) {

        case "Nazev": {
            resultControl = new Controls.DevExpr.XtraEditors.TextEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.TextEdit).Properties.MaxLength = 100;
          }
          break;

        case "Poznamka": {
            resultControl = new Controls.DevExpr.XtraEditors.MemoEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.MemoEdit).Properties.MaxLength = 4000;
          }
          break;

        case "Automat": {
            resultControl = new Controls.DevExpr.XtraEditors.CheckEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.CheckEdit).Properties.Caption = string.Empty;
            (resultControl.UserControl as Axexd.CheckEdit).Properties.GlyphAlignment = HorzAlignment.Near;
          }
          break;

        case "Opakovani": {
            resultControl = new Controls.DevExpr.XtraEditors.SpinEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.SpinEdit).Properties.IsFloatValue = false;
            (resultControl.UserControl as Axexd.SpinEdit).Properties.Mask.EditMask = "N00";
          }
          break;

        case "PosledniDatum": {
            resultControl = new Controls.DevExpr.XtraEditors.DateEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.DateEdit).Properties.AllowNullInput = DefaultBoolean.True;
          }
          break;

        case "SpousteniCas": {
            resultControl = new Controls.DevExpr.XtraEditors.TimeEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.TimeEdit).Properties.AllowNullInput = DefaultBoolean.True;
          }
          break;

      }

      return UpdateControlSpecial(resultControl, aliasColumn);
    }

    protected override string GetHistoryCaption() {
      return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ImpExpDavka");
    }

    protected override string GetPresentCaption() {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ImpExpDavka");
    }

    protected override string GetPresentCaptionRecord() {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ImpExpDavka");
    }


    protected override void DeleteById(Guid id, Guid idUzivatel) {
      new ImpExpDavkaClient().DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems) {
      new ImpExpDavkaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) {
      new ImpExpDavkaClient().ExecRecord(request, out response);
    }

    /// <summary>
    /// The fetched record passes through GetEditRecordSpecial before it is returned.
    /// </summary>
    public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history) {
      EditRecord ret = new ImpExpDavkaClient().GetEditRecord(id, idUzivatel, history);
      return GetEditRecordSpecial(ret);
    }

    protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) {
      return new ImpExpDavkaClient().GetEditRecords(idRecords);
    }

    public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord) {
      if (listRecord == null) {
        return null;
      }
      // The id, change time and author are read outside any try, so a missing CasZmeny or Zmenil
      // column throws here. The other properties are optional.
      EditRecord ret = new ImpExpDavka(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
      ret = GetEditRecordFromListRecordExtentd(listRecord, ret);
      ret.ImageIndex = listRecord.GetImageIndex();

      // Each optional column is read in its own try. A column missing from the list row raises
      // KeyNotFoundException and leaves only that property at its default. For example, a row
      // without Poznamka still fills Nazev and Automat.
      try { ((ImpExpDavka)ret).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDavka)ret).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDavka)ret).Automat = (bool)listRecord.GetColValue(PropertyAlias("Automat")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDavka)ret).Opakovani = (int?)listRecord.GetColValue(PropertyAlias("Opakovani")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDavka)ret).PosledniDatum = (DateTime?)listRecord.GetColValue(PropertyAlias("PosledniDatum")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDavka)ret).SpousteniCas = (DateTime)listRecord.GetColValue(PropertyAlias("SpousteniCas")); } catch (KeyNotFoundException) { }

      return ret;
    }


    public override string GetRecordDescriptionFromListRecord(ListRecord listRecord) {

      // Formatting with "{0}" turns a null name into an empty string, so SpecialDescription always
      // receives a string.
      string nazev = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));

      return SpecialDescription(listRecord, nazev);

    }

    /// <summary>
    /// Gives the record a new Guid, lets GetNewRecordSpecial fill it, and then clears the changed
    /// flag, so the values present at that point count as unchanged.
    /// </summary>
    public override EditRecord GetNewRecord() {
      EditRecord ret = new ImpExpDavka(System.Guid.NewGuid());
      ret = GetNewRecordSpecial(ret);
      ret.SetChangedFalse();
      return ret;
    }
  }
}
