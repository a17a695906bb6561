/*
 * Connects HwStrukturaTyp records to the shared Agenda machinery, shown in a grid view. Load,
 * delete, restore and execute requests go to a new HwStrukturaTypClient on each call. Besides
 * Nazev and Poznamka, it handles an ImageIndex column with a fixed set of image items.
 * CreateRepository builds the grid-cell combo, CreateControl builds the form editor from that
 * repository's items and images, and UpdateControlSpecial centres the editor's glyph. New records
 * start with ImageIndex 57, which is also the first entry of the fixed list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using BRILAVIO.Controls.DevExpr.XtraEditors;


using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class AgendaHwStrukturaTyp : Agenda
    {
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            RepositoryItem result = null;

            // Only ImageIndex gets a repository item. Every other alias returns null.
            switch (aliasColumn)
            {
                case "ImageIndex":
                    // The grid combo holds twenty fixed items and images from
                    // ObjectRM.SmallImages, centred. ShowDropDown.Never is assigned both before
                    // and after the items, with the same value each time, so the drop-down never
                    // opens in the cell.
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(57),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(63),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(98),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(99),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(102),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(103),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(95),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(96),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(101),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(100),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(94), 
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(59), 
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(91), 
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(92), 
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(62), 
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(90),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(104),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(97),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(93),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(88)
             });
                    ((RepositoryItemImageComboBox)result).SmallImages = ObjectRM.SmallImages;
                    ((RepositoryItemImageComboBox)result).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

                    ((RepositoryItemImageComboBox)result).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                    break;

            }
            return result;
        }

        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            // Only ImageIndex is changed here. For it, resultControl must be non-null and wrap a
            // BRILAVIO ImageComboBoxEdit, or the cast or the dereference throws. Other aliases
            // pass through unchanged, including the null that CreateControl returns for unknown
            // ones.
            switch (aliasColumn)
            {
                case "ImageIndex":
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)resultControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

                    break;
            }
            return resultControl;
        }
        /// <summary>
        /// The cast requires an HwStrukturaTyp. The preset of 57 is assigned before GetNewRecord
        /// calls SetChangedFalse, and it matches the first item in CreateRepository's list.
        /// </summary>
        protected override EditRecord GetNewRecordSpecial(EditRecord result)
        {
            ((HwStrukturaTyp)result).ImageIndex = 57;
            return result;
        }

        /// <summary>
        /// This agenda uses GridView, whereas AgendaHwStrukturaFyzicka uses TreeList.
        /// ConstructorExtend runs only after the base constructor has stored the code, the number
        /// 74 and the control type.
        /// </summary>
        public AgendaHwStrukturaTyp()
            : base(KodAgenda.HwStrukturaTyp, 74, ListControlType.GridView)
        {
            ConstructorExtend();
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // A wrong record type makes the cast throw. An unknown or differently cased property
            // name gives null with hasProperty false.
            HwStrukturaTyp rec = (HwStrukturaTyp)editRecord;

            PropertyInfo p = typeof(HwStrukturaTyp).GetProperty(propertyName);
            hasProperty = p != null;

            if (!hasProperty)
                return null;

            return p.GetValue(rec, null);
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            RepositoryItem repositoryItem = null;

            // Nazev and Poznamka get the same editors and length limits (100 and 4000) as in
            // AgendaHwStrukturaFyzicka. Unknown aliases leave result null.
            switch (aliasColumn)
            {
                case "Nazev":
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)result.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Poznamka":
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)result.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
                case "ImageIndex":
                    // The form editor copies in the item collection and SmallImages of the
                    // repository item for the same alias, so grid and form offer the same choices.
                    // This assumes GetRepository returns a RepositoryItemImageComboBox; otherwise
                    // the cast throws. Unlike the grid repository, whose drop-down never opens,
                    // this editor opens its drop-down on a single click.
                    repositoryItem = GetRepository(aliasColumn);

                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)repositoryItem).Items);
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)result.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)repositoryItem).SmallImages;

                    break;
            }

            // For ImageIndex the override above adds centred glyph alignment. Any other alias
            // comes back unchanged, null included.
            return UpdateControlSpecial(result, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return ObjectRM.GetString("Agenda_HistoryCaption_HwStrukturaTyp");
        }

        protected override string GetPresentCaption()
        {
            return ObjectRM.GetString("Agenda_PresentCaption_HwStrukturaTyp");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ObjectRM.GetString("Agenda_PresentCaptionRecord_HwStrukturaTyp");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new HwStrukturaTypClient().DeleteById(id, idUzivatel);
        }
        
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new HwStrukturaTypClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new HwStrukturaTypClient().ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // GetEditRecordSpecial receives the client result before it is returned.
            EditRecord res = new HwStrukturaTypClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(res);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new HwStrukturaTypClient().GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // CasZmeny and Zmenil are required. A failing lookup or a non-DateTime CasZmeny value
            // throws here, and nothing in this method catches it.
            EditRecord res = new HwStrukturaTyp(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), default(Boolean));

            // The list row's ImageIndex, Nazev and Poznamka are set after this hook, so they
            // replace any value the hook gave those fields.
            res = GetEditRecordFromListRecordExtentd(listRecord, res);

            res.ImageIndex = listRecord.GetImageIndex();

            // A missing Nazev or Poznamka column raises KeyNotFoundException, which is ignored.
            // The field then keeps its value from the hook.
            try
            {
                ((HwStrukturaTyp)res).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException)
            { }
            try
            {
                res.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException)
            { }
            return res;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {

            // No guard here: a missing Nazev column throws, while a null value produces an empty
            // description before SpecialDescription adjusts it.
            string res = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
            return SpecialDescription(listRecord, res);
        }

        public override EditRecord GetNewRecord()
        {
            HwStrukturaTyp h = new HwStrukturaTyp(Guid.NewGuid());
            h = (HwStrukturaTyp)GetNewRecordSpecial(h);
            // Clearing the changed state last also covers the ImageIndex preset by
            // GetNewRecordSpecial.
            h.SetChangedFalse();
            return h;
        }
    }
}
