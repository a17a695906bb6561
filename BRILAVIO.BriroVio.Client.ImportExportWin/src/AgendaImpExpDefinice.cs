/*
 * Supplies the editors, lookup lists, service calls and record conversions for an agenda whose
 * records carry a name, source, path, target agenda, flags, note and setting. CreateRepository
 * fills image combo lists: Agenda from the registered agendas and Zdroj from the modules that
 * ImpExpModuleClient reports. CreateControl copies those items into the form combos and passes
 * every control through UpdateControlSpecial, which stretches the Setting button each time the
 * editor is resized. Every read, delete, restore and execute call creates a fresh
 * ImpExpDefiniceClient, and list rows are converted one column at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Axexd = DevExpress.XtraEditors;
using DevExpress.Utils;
using BaseInterface = BRILAVIO.Controls.DevExpr.Interface;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;

namespace BRILAVIO.BriroVio.Client.ImportExportWin {
  public class AgendaImpExpDefinice : Agenda {

    /// <summary>
    /// Returns null for any alias other than Agenda and Zdroj. Both lists set ShowDropDown to
    /// Never, while the editors that CreateControl builds from them switch to SingleClick.
    /// </summary>
    protected override RepositoryItem CreateRepository(string aliasColumn) {
      RepositoryItem resultRepository = null;
      List<Agenda> listAgendy;
      ImageComboBoxItem itemAgenda;
      switch (aliasColumn) {

        case "Agenda": {
            resultRepository = new RepositoryItemImageComboBox();
            (resultRepository as RepositoryItemImageComboBox).ShowDropDown = ShowDropDown.Never;
            (resultRepository as RepositoryItemImageComboBox).SmallImages = ResourceManager.ObjectRM.SmallImages;

            listAgendy = ModuleRegister.ObjectRegister.Agendy;
            itemAgenda = null;
            // Sort uses the default ordering of the Agenda type, and the combo items keep that
            // order.
            listAgendy.Sort();
            foreach (Agenda agenda in listAgendy) {
              // Three agenda codes are skipped. Every other agenda becomes an item whose caption
              // is its PresentCaption, whose value is its numeric KodAgenda and whose image is its
              // ImageIndex. A stored Agenda integer is therefore shown by that agenda's caption.
              switch (agenda.KodAgenda) { // vynechat nektere agendy
                case KodAgenda.AgPristupovaPrava:
                case KodAgenda.AgSystemoveUlohy:
                case KodAgenda.AgSkupinaProLogickaOprava: {
                    break;
                  }
                default: {
                    itemAgenda = new ImageComboBoxItem(agenda.PresentCaption, (int)agenda.KodAgenda, agenda.ImageIndex);
                    (resultRepository as RepositoryItemImageComboBox).Items.Add(itemAgenda);
                    break;
                  }
              }
            }
          }
          break;

        case "Zdroj": {
            resultRepository = new RepositoryItemImageComboBox();
            (resultRepository as RepositoryItemImageComboBox).ShowDropDown = ShowDropDown.Never;

            ImpExpModuleClient helpClient = new ImpExpModuleClient();
            // Adds one item per module. mod.Description is used as a resource key for the caption,
            // mod.Key is the stored value, and -1 gives the item no image.
            foreach (ModuleDefItem mod in helpClient.GetModules()) {
              (resultRepository as RepositoryItemImageComboBox).Items.Add(
                new ImageComboBoxItem(ResourceManager.ObjectRM.GetString(mod.Description),
                  mod.Key,
                  -1)
                  );
            }
          }
          break;

      }
      return resultRepository;
    }

    /// <summary>
    /// The Setting case reads Buttons[0], which relies on CreateControl having cleared the buttons
    /// and added exactly one.
    /// </summary>
    protected override BaseInterface.IEditAble UpdateControlSpecial(BaseInterface.IEditAble resultControl, string aliasColumn) {

      switch (aliasColumn) {

        case "Setting": {
            (resultControl.UserControl as Axexd.ButtonEdit).Properties.Buttons[0].IsLeft = true;
            (resultControl.UserControl as Axexd.ButtonEdit).Resize += new EventHandler(AgendaImpExpDefinice_Resize);
          }
          break;

      }

      return resultControl;
    }

    void AgendaImpExpDefinice_Resize(object sender, EventArgs e) {
      Axexd.ButtonEdit ctrl = sender as Axexd.ButtonEdit;
      // Keeps the single button 10 pixels narrower than the editor, so a 200-pixel editor gets a
      // 190-pixel button. Together with IsLeft, the button covers nearly the whole editor from its
      // left edge.
      ctrl.Properties.Buttons[0].Width = ctrl.Width - 10;
    }

    public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord) {
      return new frmEditImpExpDefinice(agenda, lastHistoryRecord);
    }

    public AgendaImpExpDefinice() :
      base(
        KodAgenda.AgImpExpDefinice, // AgendaKey
        (int)KodAgendaWin.AgImpExpDefinice, // AgendaID
        ListControlType.List // AgendaControlType
        ) {

      ConstructorExtend();

    }


    /// <summary>
    /// Looks up the property by name through reflection on ImpExpDefinice. An unknown alias sets
    /// hasProperty to false and returns null. The cast throws InvalidCastException for a record of
    /// another type.
    /// </summary>
    protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty) {
      ImpExpDefinice imp_exp_def = (ImpExpDefinice)editRecord;

      PropertyInfo prop = typeof(ImpExpDefinice).GetProperty(propertyName);
      hasProperty = (prop != null);
      if (!hasProperty) { // neznamy alias atributu objektu
        return null;
      }
      return prop.GetValue(imp_exp_def, null);
    }



    /// <summary>
    /// Builds one editor per alias with its length limits and checkbox layout. An alias with no
    /// case leaves resultControl null, and UpdateControlSpecial returns that null unchanged.
    /// </summary>
    protected override BaseInterface.IEditAble CreateControl(string aliasColumn) {
      BaseInterface.IEditAble resultControl = null;
      RepositoryItem ctrlRepository = null;
      switch (aliasColumn) {

        case "Nazev": {
            resultControl = new Controls.DevExpr.XtraEditors.TextEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.TextEdit).Properties.MaxLength = 100;
          }
          break;

        case "Zdroj": {
            // Takes the repository for the same alias and copies its items and images, so this
            // editor offers the same captions and values.
            ctrlRepository = GetRepository(aliasColumn);
            resultControl = new Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.ImageComboBoxEdit).Properties.ShowDropDown = ShowDropDown.SingleClick;

            (resultControl.UserControl as Axexd.ImageComboBoxEdit).Properties.Items.AddRange((ctrlRepository as RepositoryItemImageComboBox).Items);
            (resultControl.UserControl as Axexd.ImageComboBoxEdit).Properties.SmallImages = (ctrlRepository as RepositoryItemImageComboBox).SmallImages;
          }
          break;
        // The path is limited to 255 characters.
        case "Cesta": {
            resultControl = new Controls.DevExpr.XtraEditors.TextEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.TextEdit).Properties.MaxLength = 255;
          }
          break;

        case "Agenda": {
            // Same copy as Zdroj, so the value the user picks is an agenda's numeric code.
            ctrlRepository = GetRepository(aliasColumn);
            resultControl = new Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.ImageComboBoxEdit).Properties.ShowDropDown = ShowDropDown.SingleClick;

            (resultControl.UserControl as Axexd.ImageComboBoxEdit).Properties.Items.AddRange((ctrlRepository as RepositoryItemImageComboBox).Items);
            (resultControl.UserControl as Axexd.ImageComboBoxEdit).Properties.SmallImages = (ctrlRepository as RepositoryItemImageComboBox).SmallImages;
          }
          break;

        case "Komplet": {
            resultControl = new Controls.DevExpr.XtraEditors.CheckEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.CheckEdit).Properties.Caption = string.Empty;
            (resultControl.UserControl as Axexd.CheckEdit).Properties.GlyphAlignment = HorzAlignment.Near;
          }
          break;

        case "Poznamka": {
            resultControl = new Controls.DevExpr.XtraEditors.MemoEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.MemoEdit).Properties.MaxLength = 4000;
          }
          break;

        case "Setting": {
            // Clears the default buttons and adds a single button with the Close glyph.
            // UpdateControlSpecial then moves it to the left and resizes it.
            resultControl = new Controls.DevExpr.XtraEditors.ButtonEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.ButtonEdit).Properties.Buttons.Clear();
            (resultControl.UserControl as Axexd.ButtonEdit).Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close));
          }
          break;

        case "VcetneHlavicky": {
            resultControl = new Controls.DevExpr.XtraEditors.CheckEdit();
            resultControl.UserControl.Name = aliasColumn;
            (resultControl.UserControl as Axexd.CheckEdit).Properties.Caption = string.Empty;
            (resultControl.UserControl as Axexd.CheckEdit).Properties.GlyphAlignment = HorzAlignment.Near;
          }
          break;

      }

      return UpdateControlSpecial(resultControl, aliasColumn);
    }

    protected override string GetHistoryCaption() {
      return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ImpExpDefinice");
    }

    protected override string GetPresentCaption() {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ImpExpDefinice");
    }

    protected override string GetPresentCaptionRecord() {
      return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ImpExpDefinice");
    }


    protected override void DeleteById(Guid id, Guid idUzivatel) {
      new ImpExpDefiniceClient().DeleteById(id, idUzivatel);
    }

    protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems) {
      new ImpExpDefiniceClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
    }

    protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) {
      new ImpExpDefiniceClient().ExecRecord(request, out response);
    }

    public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history) {
      EditRecord ret = new ImpExpDefiniceClient().GetEditRecord(id, idUzivatel, history);
      return GetEditRecordSpecial(ret);
    }

    protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) {
      return new ImpExpDefiniceClient().GetEditRecords(idRecords);
    }

    public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord) {
      if (listRecord == null) {
        return null;
      }
      // The id, change time and author are read outside any try, so a missing CasZmeny or Zmenil
      // column throws here.
      EditRecord ret = new ImpExpDefinice(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
      ret = GetEditRecordFromListRecordExtentd(listRecord, ret);
      ret.ImageIndex = listRecord.GetImageIndex();

      // Each optional column sits in its own try. A missing column raises KeyNotFoundException and
      // leaves only that property at its default.
      try { ((ImpExpDefinice)ret).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDefinice)ret).Zdroj = (string)listRecord.GetColValue(PropertyAlias("Zdroj")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDefinice)ret).Cesta = (string)listRecord.GetColValue(PropertyAlias("Cesta")); } catch (KeyNotFoundException) { }
      // The value is cast to int, which matches the integer values of the Agenda combo items.
      try { ((ImpExpDefinice)ret).Agenda = (int)listRecord.GetColValue(PropertyAlias("Agenda")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDefinice)ret).Komplet = (bool)listRecord.GetColValue(PropertyAlias("Komplet")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDefinice)ret).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); } catch (KeyNotFoundException) { }
      try { ((ImpExpDefinice)ret).VcetneHlavicky = (bool)listRecord.GetColValue(PropertyAlias("VcetneHlavicky")); } catch (KeyNotFoundException) { }

      return ret;
    }


    public override string GetRecordDescriptionFromListRecord(ListRecord listRecord) {

      // Formatting with "{0}" turns a null name into an empty string before SpecialDescription is
      // called.
      string nazev = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));

      return SpecialDescription(listRecord, nazev);

    }

    /// <summary>
    /// Gives the record a new Guid, lets GetNewRecordSpecial fill it, and clears the changed flag
    /// afterwards, so the filled values start out as unchanged.
    /// </summary>
    public override EditRecord GetNewRecord() {
      EditRecord ret = new ImpExpDefinice(System.Guid.NewGuid());
      ret = GetNewRecordSpecial(ret);
      ret.SetChangedFalse();
      return ret;
    }
  }
}
