/*
 * Provides the Windows client agenda for Demo records. It builds the editor for each column, turns
 * grid rows into Demo objects and passes fetch, execute, delete and restore calls to a DemoClient
 * created for each call. CreateControl builds editors for Textovy, Cislo and Pravdivost, then
 * always passes the result through UpdateControlSpecial, which replaces any SpecialControl editor
 * with a 30-character TextEdit. The Cislo editor copies its items from base.GetRepository, while
 * CreateRepository supplies a 0 to 99 list for that column. Troubles reported after executing a
 * record appear as a warning box whose resource text gets the wrong number inserted.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using System.Windows.Forms;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;
using System.Reflection;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	/// <summary>
	/// Agenda.
	/// </summary>
	public class AgendaDemo : Agenda
	{
		public override bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles)
		{
			// The cast requires the troubles to be a DemoExecRecordTroubles, and any other subtype
			// throws InvalidCastException. The error detail serves as the resource key of the
			// message text.
			DemoExecRecordTroubles et = (DemoExecRecordTroubles)execTroubles;
            // textovy troubles
            string label = ResourceManager.ObjectRM.GetString(execTroubles.GetErrorDetail());
            // doplni cislo do hlasky
            label = string.Format(label, et.WrongNumber);
            // The text shows with {0} filled in: for a resource text "Value {0} is not allowed"
            // and WrongNumber 7, the user sees "Value 7 is not allowed".
            XtraMessageBox.Show(label, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            // Returns false once the box is closed, whatever the user did.
            return false;
		}

		protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
		{
            // Only SpecialControl is replaced, and for any other alias the control passed in,
            // possibly null, comes back unchanged.
            switch (aliasColumn)
            {
                case "SpecialControl":
                    // The incoming control is dropped, so this replaces whatever CreateControl
                    // built for the column.
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 30;
                    break;
            }
			return resultControl;
		}

		public AgendaDemo() : base(KodAgenda.Demo, 0, ListControlType.GridView)
		{
            ConstructorExtend();
		}

        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The cast throws if the record is not a Demo. A property name Demo lacks gives
            // hasProperty false and null instead of an exception.
            Demo record = (Demo)editRecord;
            PropertyInfo proInfo = typeof(Demo).GetProperty(propertyName);
            hasProperty = (proInfo != null);
            if (!hasProperty)
                return null;
            else
                return proInfo.GetValue(record, null);
        }

        /// <summary>
        /// Číslo se vybírá ze seznamu čísel 0 až 99 (v editaci i ve sloupci seznamu).
        /// </summary>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            // Every column other than Cislo gets no repository item.
            if (aliasColumn != "Cislo")
                return null;
            RepositoryItemImageComboBox cisla = new RepositoryItemImageComboBox();
            for (int cislo = 0; cislo < 100; cislo++)
                cisla.Items.Add(new ImageComboBoxItem(cislo.ToString(), cislo, -1));
            return cisla;
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            RepositoryItem rImagesCombo = null;
            switch (aliasColumn)
            {
                case "Textovy":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Cislo":
                    // The item and small-image copies below cast this repository item to
                    // RepositoryItemImageComboBox, so the Cislo repository must be of that type.
                    rImagesCombo = base.GetRepository(aliasColumn);
                    result = new ImageComboBoxEdit();
                    ((ImageComboBoxEdit)result.UserControl).Name = aliasColumn;
                    ((ImageComboBoxEdit)result.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
                    ((ImageComboBoxEdit)result.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)rImagesCombo).Items);
                    ((ImageComboBoxEdit)result.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)rImagesCombo).SmallImages;
                    break;
                case "Pravdivost":
                    // Empty caption with the glyph aligned near leaves a bare check box at the
                    // start of its cell.
                    result = new CheckEdit();
                    ((CheckEdit)result.UserControl).Name = aliasColumn;
                    ((CheckEdit)result.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
                    break;
            }
            // Columns not matched above reach this call with null, so UpdateControlSpecial decides
            // their editor.
            return UpdateControlSpecial(result, aliasColumn);
        }

		protected override string GetHistoryCaption()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Demo");
		}

		protected override string GetPresentCaption()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Demo");
		}

		protected override string GetPresentCaptionRecord()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Demo");
		}

		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			// Each server call creates its own DemoClient, and no client is kept between calls.
			DemoClient client = new DemoClient();
			client.DeleteById(id, idUzivatel);
		}

		protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			DemoClient client = new DemoClient();
			client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			DemoClient client = new DemoClient();
			client.ExecRecord(request, out response);
		}

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			DemoClient client = new DemoClient();
			EditRecord er = client.GetEditRecord(id, idUzivatel, history);
            // The fetched record passes through GetEditRecordSpecial before it is returned.
            return GetEditRecordSpecial(er);
		}

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            DemoClient client = new DemoClient();
            return client.GetEditRecords(idRecords);
        }


        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;
            // CasZmeny and Zmenil are read without a guard, so a list missing either column throws
            // KeyNotFoundException.
            EditRecord result = new Demo(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            // The extension hook runs before the optional columns are copied, so values read below
            // overwrite any the hook set for those properties.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();
            // Each optional column has its own try block. A column absent from the list leaves
            // only that property at its default, and only KeyNotFoundException is caught.
            try
            {
                ((Demo)result).Textovy = (string)listRecord.GetColValue(PropertyAlias("Textovy"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((Demo)result).Cislo = (Int32)listRecord.GetColValue(PropertyAlias("Cislo"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((Demo)result).SpecialControl = (string)listRecord.GetColValue(PropertyAlias("SpecialControl"));
            }
            catch (KeyNotFoundException) { }
            return result;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Textovy is read without a guard, and string.Format turns a null value into an empty
            // string.
            string result = string.Format("{0}", ((string)listRecord.GetColValue(PropertyAlias("Textovy"))));
            return SpecialDescription(listRecord, result);
        }
        public override EditRecord GetNewRecord()
        {
            Demo result = new Demo(Guid.NewGuid());
            result = (Demo)GetNewRecordSpecial(result);
            // Runs after the hook, so the new record, including whatever the hook set, starts out
            // unchanged.
            result.SetChangedFalse();
            return result;
        }
	}
}
