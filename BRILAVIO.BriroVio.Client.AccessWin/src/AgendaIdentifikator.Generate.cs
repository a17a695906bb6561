/*
 * Connects the Identifikator record to the shared agenda framework and to IdentifikatorClient. The
 * constructor passes the agenda code, a numeric argument and a combined grid and tree list type to
 * the base class. Loading, deleting, restoring and executing records each create a new client for
 * the call, so the class keeps no connection state between calls. List rows become Identifikator
 * edit records by copying column values one at a time. Editor controls are built per column alias
 * and then passed to UpdateControlSpecial in the other part of the class, which adds masks and the
 * Drzitel editor.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using System.Reflection;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Registrator;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class AgendaIdentifikator
    {
        /// <summary>
        /// The base constructor runs first, then ConstructorExtend does any additional setup on the
        /// fully built base.
        /// </summary>
        public AgendaIdentifikator() : base(KodAgenda.Identifikator, 76, ListControlType.GridAndTreeList)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Finds a public property of Identifikator with the given name through reflection and
        /// reads it from the record. Passing any other EditRecord type fails at the cast with
        /// InvalidCastException.
        /// </summary>
        protected override System.Object GetPropertyValue(BRILAVIO.BriroVio.Client.BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            Identifikator appObj = (Identifikator)editRecord;
            //Interní vlastnosti získám přes reflexi
            PropertyInfo propInfo = typeof(Identifikator).GetProperty(propertyName);
            // An unknown name such as "Foo" gives hasProperty false and a null result, not an
            // exception, so the caller can tell a missing property from a null value.
            hasProperty = (propInfo != null);
            if (!hasProperty)
                return null;
            else 
                return propInfo.GetValue(appObj, null);
        }

        /// <summary>
        /// Builds the editor for one column alias. An alias not listed here leaves resultControl
        /// null, and the null is still passed to UpdateControlSpecial. For "Drzitel" that method
        /// creates a TransferEdit; for any other unlisted alias the method returns null.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble resultControl = null;
            RepositoryItem repo = null;
            switch (aliasColumn)
            {               
                // The 13-character limit matches ValidateRecord, which rejects longer values and
                // left-pads shorter ones to 13.
                case "InterniCislo":
                    resultControl = new TextEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 13;
                    break;
                // The note field accepts up to 4000 characters in a multi-line editor.
                case "Poznamka":
                    resultControl = new MemoEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((MemoEdit)resultControl.UserControl).Properties.MaxLength = 4000;
                    break;              
                case "EvidencniCislo":
                    resultControl = new TextEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 13;
                    break;              
                case "Technologie":
                    // Items and small images are copied from this alias's grid repository, whose
                    // entries CreateRepository defines, so the editor shows the same labels as the
                    // grid. The cast assumes that repository is a RepositoryItemImageComboBox.
                    // SingleClick opens the list on one click, while the grid repository itself
                    // never drops down.
                    repo = this.GetRepository(aliasColumn);
                    resultControl = new ImageComboBoxEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)repo).Items);
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)repo).SmallImages;
                    break;              
                case "Stav":
                    // Uses the same repository copy as Technologie, with the Stav items.
                    repo = this.GetRepository(aliasColumn);
                    resultControl = new ImageComboBoxEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)repo).Items);
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)repo).SmallImages;
                    break;              
                case "Typ":
                    // Uses the same repository copy as Technologie, with the Typ items.
                    repo = this.GetRepository(aliasColumn);
                    resultControl = new ImageComboBoxEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)repo).Items);
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)repo).SmallImages;
                    break;              
                // Null input is allowed, so the start of validity can stay empty; ValidateRecord
                // compares it with PlatnostDo only when both are set.
                case "PlatnostOd":
                    resultControl = new DateEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((DateEdit)resultControl.UserControl).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    break;             
                case "PlatnostDo":
                    resultControl = new DateEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((DateEdit)resultControl.UserControl).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    break;             
                // The caption is empty and the glyph sits at the near edge, so the box shows only
                // the check mark.
                case "Blokace":
                    resultControl = new CheckEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((CheckEdit)resultControl.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)resultControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
            }
            //I definice masek na čísla
            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        /// <summary>
        /// Each caption is a resource string looked up by a fixed key.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Identifikator");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Identifikator");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Identifikator");
        }

        /// <summary>
        /// Deletion happens through the client; the user id goes with the request.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        { 
            IdentifikatorClient client = new IdentifikatorClient();
           client.DeleteById(id, idUzivatel);
        }

        /// <summary>
        /// Both out values come straight from the client: the restore result and a list of strings
        /// named subItems.
        /// </summary>
        protected override void RestoreRecord(Guid idRecord, Guid idUser,out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            IdentifikatorClient client = new IdentifikatorClient();
            client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            IdentifikatorClient client = new IdentifikatorClient();
            client.ExecRecord(request, out response);
        }

        /// <summary>
        /// The record loaded from the client goes through GetEditRecordSpecial before it is
        /// returned, so that hook can adjust or replace it.
        /// </summary>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            IdentifikatorClient client = new IdentifikatorClient();
            EditRecord resultEditRecord = client.GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(resultEditRecord);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            IdentifikatorClient client = new IdentifikatorClient();
            return client.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Builds an edit record from a list row without a server call. A null row gives null.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;
            
            
            // The change time is cast with no catch, so a row without a CasZmeny column throws
            // KeyNotFoundException. The user id is set to Guid.Empty and only the changer's name
            // is taken from the row.
            EditRecord resultEditRecord = new Identifikator(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), System.Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            // The extension hook runs before the columns are copied, so the copies below overwrite
            // any of these properties the hook sets.
            resultEditRecord = GetEditRecordFromListRecordExtentd(listRecord, resultEditRecord);
            resultEditRecord.ImageIndex = listRecord.GetImageIndex();
            // Each column is copied in its own try block. A column missing from the row leaves
            // that property at its default, and the remaining columns are still copied. Exceptions
            // other than KeyNotFoundException are not caught.
            try
            {
               ((Identifikator)resultEditRecord).InterniCislo = (string)listRecord.GetColValue(PropertyAlias("InterniCislo"));
            }
            catch (KeyNotFoundException){}
            try
            {
               ((Identifikator)resultEditRecord).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException){}
            try
            {
               ((Identifikator)resultEditRecord).EvidencniCislo = (string)listRecord.GetColValue(PropertyAlias("EvidencniCislo"));
            }
            catch (KeyNotFoundException){}
            try
            {
               ((Identifikator)resultEditRecord).Technologie = (int)listRecord.GetColValue(PropertyAlias("Technologie"));
            }
            catch (KeyNotFoundException){}
            try
            {
               ((Identifikator)resultEditRecord).Stav = (int)listRecord.GetColValue(PropertyAlias("Stav"));
            }
            catch (KeyNotFoundException){}
            try
            {
               ((Identifikator)resultEditRecord).Typ = (int)listRecord.GetColValue(PropertyAlias("Typ"));
            }
            catch (KeyNotFoundException){}
            // The nullable casts keep an empty validity date as null.
            try
            {
               ((Identifikator)resultEditRecord).PlatnostOd = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostOd"));
            }
            catch (KeyNotFoundException){}
            try
            {
               ((Identifikator)resultEditRecord).PlatnostDo = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostDo"));
            }
            catch (KeyNotFoundException){}
            try
            {
               ((Identifikator)resultEditRecord).Blokace = (bool)listRecord.GetColValue(PropertyAlias("Blokace"));
            }
            catch (KeyNotFoundException){}
            return resultEditRecord;
        }

        /// <summary>
        /// The description is the InterniCislo text, for example "0000000000042", and
        /// SpecialDescription may change it. No catch is used here, so a row without that column
        /// throws KeyNotFoundException.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("InterniCislo")));
            //Pokud je zapotřebí upravit popis záznamu - provede se zde
            return SpecialDescription(listRecord, result);
        }

        /// <summary>
        /// The new record gets a fresh Guid and passes through the special hook. The changed flag
        /// is cleared last, so values set while creating the record are not counted as edits.
        /// </summary>
        public override EditRecord GetNewRecord()
        {
            EditRecord record = new Identifikator(Guid.NewGuid());
            record = GetNewRecordSpecial(record);
            record.SetChangedFalse();
            return record;
        }
    }

}
