using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using DevExpress.XtraEditors;
using System.Reflection;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using System.Xml.Serialization;
using System.IO;
using ImageComboBoxEdit = BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit;
using TextEdit = BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit;
using MemoEdit = BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
	/// <summary>
	/// Tato tøída zapouzdøuje veškeré informace o agendì.
	/// </summary>
	public class AgendaUzivatelskySloupec : Agenda
	{
		/// <summary>
        /// Metoda vola kontrolu na požadovane polozky v editRecordu UzivatelskySloupec. (Override)
		/// </summary>
        /// <param name="record">EditRecord se kterym NEodpovida nazev konkretni agendy.</param>
		/// <param name="propertyName">Jméno atributu</param>
		/// <returns>bool</returns>
        protected override bool CheckRequiredProperty(EditRecord record, string propertyName)
       {
            bool result = base.CheckRequiredProperty(record, propertyName);

            if (propertyName == "Agenda")
            {
                Agenda agenda = null;

                try
                {
                    // Any failure while resolving the agenda, such as a code with no matching enum
                    // member or a lookup that throws, is swallowed and leaves agenda null, so the
                    // check below reports the property as missing instead of raising.
                    agenda = ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)((UzivatelskySloupec)record).Agenda);
                }
                catch (Exception)
                {
                }

                // For "Agenda" the result from the base check is overwritten: the property counts
                // as filled only when the stored code maps to a registered agenda, whatever the
                // base check returned.
                result = agenda != null;
            }

            return result;

        }

		/// <summary>
        /// Metoda vytvori vhodny repository pro vlastnost UzivatelskySloupec. (Override)
		/// </summary>
        /// <param name="aliasColumn">Alias vlastnosti</param>
		/// <returns>RepositoryItem</returns>
		protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            RepositoryItem result = null;

            switch (aliasColumn)
            {
                case "Agenda":
                  // ShowDropDown.Never applies to grid display; CreateControl switches the edit
                  // control to SingleClick.
                  result = new RepositoryItemImageComboBox();
                  ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                  ((RepositoryItemImageComboBox)result).SmallImages = ResourceManager.ObjectRM.SmallImages;

                  List<Agenda> agendy = ModuleRegister.ObjectRegister.Agendy;
                  ImageComboBoxItem item = null;

                  // Sort changes the list returned by the register in place, so any other user of
                  // ObjectRegister.Agendy sees the sorted order as well.
                  agendy.Sort();

                  foreach (Agenda agenda in agendy)
                  {
                      // Aktivita, Zacatek and PodrizenyDadajiciObjekt are never offered as the
                      // owning agenda of a user column.
                      if (agenda.KodAgenda != KodAgenda.Aktivita
                          && agenda.KodAgenda != KodAgenda.Zacatek
                          && agenda.KodAgenda != KodAgenda.PodrizenyDadajiciObjekt)
                      {
                          // The item value is the integer agenda code, matching the int Agenda
                          // property of UzivatelskySloupec, so the binding in
                          // BindControlsToEditRecord stores the code directly.
                          item = new ImageComboBoxItem(agenda.PresentCaption, (int)agenda.KodAgenda, agenda.ImageIndex);
                          ((RepositoryItemImageComboBox)result).Items.Add(item);
                      }
                  }

                  break;

                case "Externi":
                  result = new RepositoryItemImageComboBox();
                  ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                  ((RepositoryItemImageComboBox)result).Items.AddRange(new ImageComboBoxItem[] { new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("AgendaUzivatelskySloupec_Externi_True"), true)
                                                                                               , new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("AgendaUzivatelskySloupec_Externi_False"), false) });
                  ((RepositoryItemImageComboBox)result).SmallImages = null;
                  break;
            }

            // Aliases not listed here get null, which leaves them to the caller's default
            // handling.
            return result;
        }

		/// <summary>
		/// Metoda vytřiduje polozky vhodnym ovladacem na zaklade datoveho typu vlastnosti editRecordu UzivatelskySloupec. (Override)
		/// </summary>
		/// <param name="resultControl">Prepravny ovladac (Zde se nemuze vytridit)</param>
		/// <param name="aliasColumn">Alias pozadovane vlastnosti (Pro vytridovani v metode neni potreba. Pouzivame ale kvuli jednotnosti rozhrani).</param>
		/// <returns>IEditAble</returns>
		protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
		{
            switch (aliasColumn)
            {
                case "Definice":
                  // "Definice" always gets the dedicated definition control, replacing whatever
                  // CreateControl built, which for this alias is null.
                  resultControl = new UzivatelskySloupecDefiniceControl();
                  break;
            }

            return resultControl;
        }

		/// <summary>
		/// Tato funkce vraci form s editacnim rozhranim konkretni agendy (ObjectreEdit, StatusEdit, atd.)(Override)
		/// </summary>
		/// <returns>form s editacnim rozhranim konkretni agendy</returns>
		public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
		{
            return new frmEditUzivatelskySloupec(agenda, lastHistoryRecord);
        }

		/// <summary>
		/// Metoda nesouci globalni zaciatok prebindovania jednotlivych zaznamov kde hlada specialne ovladace pre prebindovanie
		/// Specialni ovladace pro prebindovani jsou jako property UserControlu
		/// </summary>
		/// <param name="layoutControl">Layout control se kterým bude probíhat prebindovani</param>
		/// <param name="editRecord">EditRecord se kterým je prikazano layoutControl bindovat</param>
		public override void BindControlsToEditRecord(LayoutControl layoutControl, EditRecord editRecord)
		{
            LayoutControlEditItem result = null;

            // Editory navaze zaklad agendy: jejich stara vazba uz nic nezapise do predchoziho zaznamu a prazdny
            // editor (Nový po ulozenem zaznamu) da vlastnosti null, ne DBNull.
            base.BindControlsToEditRecord(layoutControl, editRecord);

            foreach (BaseLayoutItem presneLayoutItem in layoutControl.Items)
            {
                if (presneLayoutItem is LayoutControlEditItem)
                {
                    result = (LayoutControlEditItem)presneLayoutItem;

                    #region UpdateLayoutControlDefinice

                    // The definition control also binds Externi, because it depends on whether the
                    // column is external as well as on the definition text.
                    if (result.Control.UserControl is UzivatelskySloupecDefiniceControl)
                    {

                        result.Control.UserControl.DataBindings.Clear();

                        ((UzivatelskySloupecDefiniceControl)result.Control.UserControl).DataBindings.Add(new Binding("EditValue", editRecord, result.Prvek.AliasColumn, true, DataSourceUpdateMode.OnPropertyChanged));
                        ((UzivatelskySloupecDefiniceControl)result.Control.UserControl).DataBindings.Add(new Binding("Externi", editRecord, "Externi", true, DataSourceUpdateMode.OnPropertyChanged));
                    }

                    #endregion
                }
            }
        }

		/// <summary>
		/// Tato funkce nastavi defaultni hodnoty do noveho objektu
		/// </summary>
		/// <param name="result">Novy objekt</param>
		/// <returns>Objekt s defaultnimi hodnotami</returns>
		protected override EditRecord GetNewRecordSpecial(EditRecord result)
		{
            // Assumes the record passed in is a UzivatelskySloupec; any other EditRecord throws
            // InvalidCastException here.
            UzivatelskySloupec record = (UzivatelskySloupec)result;

            XmlSerializer ser = new XmlSerializer(typeof(UzivatelskySloupecDefinice));
            MemoryStream mems = new MemoryStream();
            // A default UzivatelskySloupecDefinice is serialized so a new column starts with a
            // well-formed, empty XML definition instead of a null or blank string that the
            // definition control would have to parse.
            ser.Serialize(mems, new UzivatelskySloupecDefinice());
            byte[] dataCollSer = mems.ToArray();
            // The stream holds UTF-8 bytes from XmlSerializer, so decoding as UTF-8 gives the XML
            // text; the byte order mark the serializer writes stays at the start of the string.
            record.Definice = System.Text.Encoding.UTF8.GetString(dataCollSer);
            return record;
        }

		/// <summary>
		/// Konstruktor
		/// </summary>
		public AgendaUzivatelskySloupec() : base(KodAgenda.UzivatelskySloupec, 122, ListControlType.List)
        {
            ConstructorExtend();
        }

		/// <summary>
        /// Metoda vraci hodnotu vlastnosti UzivatelskySloupec. (Override)
		/// </summary>
        /// <param name="editRecord">UzivatelskySloupec</param>
		/// <param name="propertyName">Název vlastnosti</param>
		/// <param name="hasProperty">True, pokud vlastnost existuje</param>
		/// <returns>Hodnota</returns>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            UzivatelskySloupec record = (UzivatelskySloupec)editRecord;

            PropertyInfo propertyInfo = typeof(UzivatelskySloupec).GetProperty(propertyName);
            // The lookup is by exact public property name on UzivatelskySloupec; an unknown name
            // sets hasProperty to false and returns null rather than throwing.
            hasProperty = propertyInfo != null;

            if (!hasProperty)
            {
                return null;
            }

            return propertyInfo.GetValue(record, null);
        }

		/// <summary>
		/// Metoda vytvori Jednoduchý Control
		/// </summary>
        /// <param name="aliasColumn">Alias vlastnosti</param>
        /// <returns>IEditAble</returns>
        protected override IEditAble CreateControl(string aliasColumn)
		{
            IEditAble result = null;
            RepositoryItem repository = null;
            switch (aliasColumn)
            {
                case "Agenda":
                  repository = GetRepository(aliasColumn);

                  result = new ImageComboBoxEdit();
                  ((ImageComboBoxEdit)result.UserControl).Name = aliasColumn;
                  ((ImageComboBoxEdit)result.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
                  ((ImageComboBoxEdit)result.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)repository).Items);
                  ((ImageComboBoxEdit)result.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)repository).SmallImages;

                  break;

                case "Externi":
                  repository = GetRepository(aliasColumn);

                  result = new ImageComboBoxEdit();
                  ((ImageComboBoxEdit)result.UserControl).Name = aliasColumn;
                  ((ImageComboBoxEdit)result.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
                  ((ImageComboBoxEdit)result.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)repository).Items);
                  ((ImageComboBoxEdit)result.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)repository).SmallImages;

                  break;

                case "NazevUzivatel":
                  result = new TextEdit();
                  ((TextEdit)result.UserControl).Name = aliasColumn;
                  ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                  break;

                case "Poznamka":
                  result = new MemoEdit();
                  ((MemoEdit)result.UserControl).Name = aliasColumn;
                  ((MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                  break;
            }

            // Every control passes through UpdateControlSpecial, which may replace it, as it does
            // for "Definice".
            return UpdateControlSpecial(result, aliasColumn);
        }

        #region Volani Danych

		/// <summary>
		/// Tato funkce vraci nazev tabulkz, viz historie zaznamu
		/// </summary>
		/// <returns>Nazev</returns>
        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_UzivatelskySloupec");
        }

		/// <summary>
		/// Tato funkce vrací nazev agendy, ActivityCenter
		/// </summary>
		/// <returns>Nazev</returns>
		protected override string GetPresentCaption()
		{
          return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_UzivatelskySloupec");
        }

		/// <summary>
		/// Tato funkce vraci popis konkretniho objektu
		/// </summary>
		/// <returns>Popis</returns>
		protected override string GetPresentCaptionRecord()
		{
          return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_UzivatelskySloupec");
        }


		/// <summary>
		/// Metoda smaze vybrany objekt v konkretni databazove tabulce identifikovany v parametru Id
		/// </summary>
		/// <param name="id">Globalni identifikator objektu, ktery se ma smazat z databaze</param>
		/// <param name="idUzivatel">Prihlaseny uzivatel, pro ktereho provadim smazani</param>
		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			// A new service client is created for each call and is not closed or reused here.
			UzivatelskySloupecClient objService = new UzivatelskySloupecClient();
			objService.DeleteById(id, idUzivatel);
		}

		/// <summary>
		/// Z logickeho koose smaze polozku a provede jeji vydeli z Deletable comboboxu naopak pokud restoruje
		/// </summary>
		/// <param name="idRecord">Id polozky</param>
		/// <param name="idUser">Id uzivatele</param>
		/// <param name="restoreResult">vraci se zda provedena operace obnoveni polozky uspesne probehla</param>
		/// <param name="subItems">Předává se více vybraných položek</param>
		protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			UzivatelskySloupecClient objServ = new UzivatelskySloupecClient();
			objServ.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		/// <summary>
		/// Metoda nese virtualni wrapovani sluzeb pro praci s objekty. Funkcionalita daneho spojeni je podrobne popsana ve virtualnich metodach.
		/// </summary>
		/// <param name="request">ExecRecorcRequest se jmenem metody a parametry patricnymi da dane metody</param>
		/// <param name="response">ExecRecordResponse ktery uchovava navratovou hodnotu s pripadnym chybovym accessPoint nebo zobrazovaci message</param>
		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
          UzivatelskySloupecClient objServ = new UzivatelskySloupecClient();
          objServ.ExecRecord(request, out response);
        }

	    /// <summary>
	    /// Vrati vsechna platna data k objektu
	    /// </summary>
	    /// <param name="id">globalni identifikator</param>
	    /// <param name="idUzivatel">uzivatel, ktery otevira formular</param>
	    /// <param name="history">None</param>
	    /// <returns>EditRecord(DataObject)</returns>
	    public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
	    {
	        EditRecord result = new UzivatelskySloupecClient().GetEditRecord(id, idUzivatel, history);
			// The service result goes through GetEditRecordSpecial so this agenda's own
			// adjustments apply to loaded records too.
			return GetEditRecordSpecial(result);
	    }

		/// <summary>
		/// Nacte seznam zaznamu
		/// </summary>
		/// <param name="idRecords">Seznam indetifikatoru</param>
		/// <returns>Seznam nactenych zaznamu</returns>
		/// <remarks>K identifikatorum, ktere neexistuji neprida zadny zaznam</remarks>
		protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			return new UzivatelskySloupecClient().GetEditRecords(idRecords);
		}

        /// <summary>
        /// Metoda slouzi pro vytvoreni EditRecordu z predaneho ListRecordu
        /// Pouziva sa pri transformovani objektu ListRecord (FT, OrgJed, atd.) na EditRecord (EText, EOrgJed, atd.) = tahanie dat ako typ ListRecord a prevadzanie na typ EditRecord
        /// History sa natiahne dalej AkceAgendy cez ActivityCenter
        /// </summary>
        /// <param name="listRecord">Z tejto premennej sa berie hodnoty pre prveratie na type EdidRecord</param>
        /// <returns>Z ramca typu EditRecord vracia Objekt listu</returns>
		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
          if (listRecord == null) return null;

          // CasZmeny and Zmenil are required in the list record; a missing column or a null
          // CasZmeny throws here, unlike the optional columns below.
          EditRecord result = new UzivatelskySloupec(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
          result = GetEditRecordFromListRecordExtentd(listRecord, result);
          // The image index comes from the list row, overriding any value set by the constructor
          // or the extension step.
          result.ImageIndex = listRecord.GetImageIndex();
          // Each optional column is read separately, so a list view without that column leaves
          // only that property at its default. Only KeyNotFoundException is caught; a column with
          // a null or mistyped value still throws an InvalidCastException or
          // NullReferenceException when cast.
          try
          {
            ((UzivatelskySloupec)result).Agenda = (int)listRecord.GetColValue(PropertyAlias("Agenda"));
          }
          catch (KeyNotFoundException)
          {
          }
          try
          {
            ((UzivatelskySloupec)result).Externi = (bool)listRecord.GetColValue(PropertyAlias("Externi")); ;
          }
          catch (KeyNotFoundException)
          {
          }
          try
          {
            ((UzivatelskySloupec)result).NazevSystem = (string)listRecord.GetColValue(PropertyAlias("NazevSystem"));
          }
          catch (KeyNotFoundException)
          {
          }
          try
          {
            ((UzivatelskySloupec)result).NazevUzivatel = (string)listRecord.GetColValue(PropertyAlias("NazevUzivatel"));
          }
          catch (KeyNotFoundException)
          {
          }
          try
          {
            ((UzivatelskySloupec)result).Definice = (string)listRecord.GetColValue(PropertyAlias("Definice"));
          }
          catch (KeyNotFoundException)
          {
          }
          try
          {
            result.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
          }
          catch (KeyNotFoundException)
          {
          }
          return result;
		}

		/// <summary>
		/// Metoda vraci popis konkretniho listRecordu
		/// </summary>
		/// <param name="listRecord">listRecord z kterého se má zmeskat popis</param>
		/// <returns>Z ramca typu EditRecord String s popisem</returns>
		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
            // Only NazevUzivatel is used for the description; a null value formats as an empty
            // caption before SpecialDescription adds to it.
            string caption = String.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("NazevUzivatel")));
            return SpecialDescription(listRecord, caption);
		}

	    /// <summary>
		/// Metoda vraci novy objekt typu UzivatelskySloupec pro pridani noveho zaznamu do FunktionTree
	    /// </summary>
	    /// <returns>UzivatelskySloupec EditRecord</returns>
		public override EditRecord GetNewRecord()
        {
		// A fresh Guid is created on the client, so the record has its identifier before it is
		// ever saved.
		UzivatelskySloupec editRecord = new UzivatelskySloupec(Guid.NewGuid());
            editRecord = (UzivatelskySloupec)GetNewRecordSpecial(editRecord);
            // Runs after the default definition has been set, so filling in defaults does not
            // leave the new record flagged as changed.
            editRecord.SetChangedFalse();

            return editRecord;
        }

		#endregion

	}
}
