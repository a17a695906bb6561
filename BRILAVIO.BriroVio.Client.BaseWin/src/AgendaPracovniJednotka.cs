/*
 * Connects the generic Agenda machinery to PracovniJednotka records. Each data operation (fetch,
 * bulk fetch, delete, restore, exec) creates a new PracovniJednotkaClient and forwards the call,
 * so the class keeps no per-call state. Editor controls are built per column alias and then passed
 * through the inherited UpdateControlSpecial hook. Fetched records, records built from list rows
 * and new records each pass through an inherited hook before they are returned. Captions come from
 * ObjectRM resource keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.Base;
using System.Reflection;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Třída reprezentuje agendu Pracovní jednotka
    /// </summary>
    public class AgendaPracovniJednotka : Agenda
    {
        /// <summary>
        /// Kontruktor 
        /// </summary>
        public AgendaPracovniJednotka()
            : base(KodAgenda.Pracovni_jednotka, 256, ListControlType.ListView)
        {
            // ConstructorExtend runs after the base constructor has received the agenda code, 256
            // and the ListView list type, so it sees the state the base set up from them.
            ConstructorExtend();
        }
            
        #region Doménové metody

        /// <summary>
        /// Reads a public property via reflection, by its exact, case-sensitive name. hasProperty
        /// separates "no such property" from "property exists but is null": "Nazev" returns its
        /// value with hasProperty true, while an unknown name returns null with hasProperty false.
        /// The cast throws InvalidCastException if a record of another type is passed.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            PracovniJednotka editrecordInstance = (PracovniJednotka)editRecord;
            PropertyInfo pInfo = typeof(PracovniJednotka).GetProperty(propertyName);
            
            hasProperty = pInfo != null;

            if (!hasProperty)
            {
                return null;
            }

            return pInfo.GetValue(editrecordInstance, null);
        }
        
        /// <summary>
        /// Only the aliases Nazev, Kod and Poznamka get an editor; each control is named after its
        /// alias and limited to 100, 100 or 4000 characters. Any other alias leaves resultControl
        /// null, and that null is still handed to UpdateControlSpecial.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble resultControl = null;

            switch (aliasColumn)
            {
                case "Nazev":
                    resultControl = new TextEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "Kod":
                    resultControl = new TextEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "Poznamka":
                    resultControl = new MemoEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((MemoEdit)resultControl.UserControl).Properties.MaxLength = 4000;
                    break;
            }

            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_PracovniJednotka");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_PracovniJednotka");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_PracovniJednotka");
        }
                
        /// <summary>
        /// A new client is created for every call; no client is kept between operations.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new PracovniJednotkaClient().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new PracovniJednotkaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new PracovniJednotkaClient().ExecRecord(request, out response); 
        }
        
        /// <summary>
        /// Získá prvek
        /// </summary>
        /// <param name="id">Id požadovaného prvku</param>
        /// <param name="idUzivatel">Id uživatele</param>
        /// <param name="history">Příznak, zda se má vracet historická verze</param>
        /// <returns>Objekt s parametry prvku</returns>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // The record returned by the client always goes through GetEditRecordSpecial before it
            // reaches the caller.
            EditRecord result = new PracovniJednotkaClient().GetEditRecord(id, idUzivatel, history);
            
            return GetEditRecordSpecial(result);
        }
        
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new PracovniJednotkaClient().GetEditRecords(idRecords);
        }
        
        /// <summary>
        /// Získání prvku na základě položky pro výpis sestavy
        /// </summary>
        /// <param name="listRecord">Informace o prvku pro výpis sestav</param>
        /// <returns>Objekt s parametry prvku</returns>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row yields null instead of an exception.
            if (listRecord == null)
            {
                return null;
            }

            // CasZmeny and Zmenil are read without a guard, so a row lacking either column, or a
            // CasZmeny value that cannot be unboxed to DateTime, makes this throw. The third
            // argument is Guid.Empty and the last is false.
            EditRecord result = new PracovniJednotka(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            
            // The extension hook may return a different record, so the assignments below act on
            // whatever it returns; their casts require it to still be a PracovniJednotka.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();
            
            // Nazev and Kod are optional columns: when the row lacks one, the KeyNotFoundException
            // is swallowed and that property keeps its constructor default.
            try
            {
                ((PracovniJednotka)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
            }

            try
            {
                ((PracovniJednotka)result).Kod = (string)listRecord.GetColValue(PropertyAlias("Kod"));
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
            }

            return result;
        }
        
        /// <summary>
        /// Vrací popis prvku do administrativních operací
        /// </summary>
        /// <param name="listRecord">ListRecord objekt ze kterého se získává informace o prvku</param>
        /// <returns>Popis prvku</returns>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Unlike in GetEditRecordFromListRecord, Nazev is required here: a missing column lets
            // KeyNotFoundException escape, and a null listRecord throws. A null value formats as
            // an empty string.
            string result = String.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));

            return SpecialDescription(listRecord, result);
        }

        /// <summary>
        /// Vrací nový prvek
        /// </summary>
        /// <returns>Nový objekt</returns>
        public override EditRecord GetNewRecord()
        {
            // A fresh Guid gives the record its identity before GetNewRecordSpecial applies any
            // defaults.
            PracovniJednotka result = new PracovniJednotka(Guid.NewGuid());

            result = (PracovniJednotka)GetNewRecordSpecial(result);
            
            // Called only after GetNewRecordSpecial has run, so nothing that hook assigns happens
            // after the reset.
            result.SetChangedFalse();
            
            return result;
        }

        #endregion
    }
}
