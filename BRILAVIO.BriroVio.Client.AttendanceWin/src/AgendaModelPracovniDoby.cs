/*
 * Supplies the client-side agenda for work-time model records: it picks the editor and the
 * repository item for each column alias, turns minute counts into hours-and-minutes text for the
 * list, and maps list rows and property names onto ModelPracovniDoby objects. Column aliases are
 * the shared key across the methods, so the shift-processing aliases, the time aliases and the
 * check-box aliases must stay in step between CreateRepository, CreateControl,
 * UpdateControlSpecial and GetListRecordValue. CreateControl builds a base editor and always hands
 * it to UpdateControlSpecial, which creates a TimeSpanEdit when none exists yet or adjusts the one
 * given. Each server operation creates a new ModelPracovniDobyClient, and several results pass
 * through base-class hooks before being returned.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using ResourceManager = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
	/// <summary>
	/// Agenda modelù pracovní doby.
	/// </summary>
	public class AgendaModelPracovniDoby : Agenda
    {
        /// <summary>
        /// Do repositories pøidá polozky, které se potom budou možná dále upravovat.
        /// </summary>
        /// <param name="aliasColumn">Alias prvku, kterému se bude vytváøet repository.</param>
        /// <returns>Repository item.</returns>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            RepositoryItem result = null;

            // Only the five shift-processing aliases get a repository item; every other alias
            // falls through and null is returned.
            switch (aliasColumn)
            {
                case "ZpracovatSmenuSo":
                case "ZpracovatSmenuNe":
                case "ZpracovatSmenuSv":
                case "ZpracovatSmenuMesic":
                case "ZpracovatSmenuPodle":
                    // ShowDropDown.Never applies only to this repository item; CreateControl
                    // copies its items into its own editor and sets SingleClick there instead.
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    // The blank item with a null value lets the four nullable settings show
                    // nothing. ZpracovatSmenuPodle gets no blank entry, which matches
                    // GetEditRecordFromListRecord reading it as a plain byte while the other four
                    // are read as byte?.
                    if (aliasColumn != "ZpracovatSmenuPodle")
                    {
						ImageComboBoxItem ti0 = new ImageComboBoxItem("", null, -1);
						((RepositoryItemImageComboBox)result).Items.Add(ti0);
                    }
                    // The item values are boxed bytes 0 to 4 in a fixed order, so they match the
                    // byte fields stored on the record. Changing a value or its type would stop
                    // stored values from matching an item.
                    ImageComboBoxItem ti1 = new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_TypZpracovatSmenu_Zacatek"), (byte)0, -1);
                    ((RepositoryItemImageComboBox)result).Items.Add(ti1);
                    ImageComboBoxItem ti2 = new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_TypZpracovatSmenu_Konec"), (byte)1, -1);
                    ((RepositoryItemImageComboBox)result).Items.Add(ti2);
                    ImageComboBoxItem ti3 = new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_TypZpracovatSmenu_PredpisZacatek"), (byte)2, -1);
                    ((RepositoryItemImageComboBox)result).Items.Add(ti3);
                    ImageComboBoxItem ti4 = new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_TypZpracovatSmenu_PredpisKonec"), (byte)3, -1);
                    ((RepositoryItemImageComboBox)result).Items.Add(ti4);
                    ImageComboBoxItem ti5 = new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_TypZpracovatSmenu_Rozdelit"), (byte)4, -1);
                    ((RepositoryItemImageComboBox)result).Items.Add(ti5);
                    ((RepositoryItemImageComboBox)result).SmallImages = null;
                    ((RepositoryItemImageComboBox)result).GlyphAlignment = HorzAlignment.Center;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Je možné pøednastavit a pøiøadit špalièkám pro ruèní editování jiné ovládací prvky, pokuď je tato nabízena.
        /// </summary>
        /// <param name="resultControl">Pøednastavený nebo nepøednastavený resultControl.</param>
        /// <param name="aliasColumn">Název prvku pro ovládací prvek, jiný jak implicitní.</param>
        /// <returns>IEditAble.</returns>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            // The null branch handles aliases that CreateControl had no editor for. These all get
            // a TimeSpanEdit named after the alias, differing only in TimeSpanFormat.
            if (resultControl == null)
            {
                switch (aliasColumn)
                {
                    case "FondSmeny":
                    case "PrumernyDenniFond":
                    case "MinimumProZapocet":
                    case "ZtratovyCasPred":
                    case "ZtratovyCasPo":
                    case "NepritomnostMax":
                    case "TolerancePrichodu":
                    case "ToleranceOdchodu":
                    case "MinimumPredPrestavkou":
                    case "MaximumPredPrestavkou":
                    case "PresahProPrestavku":
                    case "MaxPrescasTyden":
                    case "MaxPrescasMesic":
                        // These thirteen aliases, together with MaxSmena and the seven rounding
                        // aliases below, are the same set that GetListRecordValue formats as hours
                        // and minutes. Add a new time column to both places.
                        resultControl = new TimeSpanEdit();
                        ((TimeSpanEdit)resultControl.UserControl).Name = aliasColumn;
                        ((TimeSpanEdit)resultControl.UserControl).TimeSpanFormat = TimeSpanFormat.Hours;
                        break;
                    // MaxSmena is the only alias given HoursUnlimited instead of Hours.
                    case "MaxSmena":
                        resultControl = new TimeSpanEdit();
                        ((TimeSpanEdit)resultControl.UserControl).Name = aliasColumn;
                        ((TimeSpanEdit)resultControl.UserControl).TimeSpanFormat = TimeSpanFormat.HoursUnlimited;
                        break;
                    // Rounding aliases are edited in Minutes format, but the list still shows them
                    // as hh:mm text through GetListRecordValue.
                    case "ZaokrZacatek":
                    case "ZaokrKonec":
                    case "ZaokrPreruseni":
                    case "ZaokrSmena":
                    case "ZaokrAbsence":
                    case "ZaokrPozdniPrichod":
                    case "ZaokrPredcasnyOdchod":
                        resultControl = new TimeSpanEdit();
                        ((TimeSpanEdit)resultControl.UserControl).Name = aliasColumn;
                        ((TimeSpanEdit)resultControl.UserControl).TimeSpanFormat = TimeSpanFormat.Minutes;
                        break;
                }
            }
            else
            {
                // The non-null branch adjusts an editor that CreateControl already built. Only
                // MaxPrestavek is touched: its SpinEdit is limited to the range 0 to 100. Every
                // other alias passes through unchanged.
                switch (aliasColumn)
                {
                    case "MaxPrestavek":
                        ((SpinEdit)resultControl).Properties.MinValue = 0;
                        ((SpinEdit)resultControl).Properties.MaxValue = 100;
                        break;
                }
            }
            // Aliases that neither branch handles come back as they arrived, which is null when
            // CreateControl had no case for them.
            return resultControl;
        }


        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            // The base value is fetched first and replaced only for the time aliases below; every
            // other column returns the base value as is.
            object result = base.GetListRecordValue(listRecord, prvek);
            // The value for these aliases is expected to be a boxed int number of minutes. Any
            // other boxed type makes the (int) casts below throw InvalidCastException.
            if (prvek.AliasColumn == "FondSmeny" || prvek.AliasColumn == "PrumernyDenniFond" || prvek.AliasColumn == "MaxSmena" || prvek.AliasColumn == "MinimumProZapocet" || prvek.AliasColumn == "ZaokrZacatek" || prvek.AliasColumn == "ZaokrKonec" || prvek.AliasColumn == "ZaokrPreruseni" || prvek.AliasColumn == "ZaokrSmena" || prvek.AliasColumn == "ZaokrAbsence" || prvek.AliasColumn == "ZaokrPozdniPrichod" || prvek.AliasColumn == "ZaokrPredcasnyOdchod" || prvek.AliasColumn == "ZtratovyCasPred" || prvek.AliasColumn == "ZtratovyCasPo" || prvek.AliasColumn == "NepritomnostMax" || prvek.AliasColumn == "TolerancePrichodu" || prvek.AliasColumn == "ToleranceOdchodu" || prvek.AliasColumn == "MinimumPredPrestavkou" || prvek.AliasColumn == "MaximumPredPrestavkou" || prvek.AliasColumn == "PresahProPrestavku" || prvek.AliasColumn == "MaxPrescasTyden" || prvek.AliasColumn == "MaxPrescasMesic")
            {
                // A null value passes through unformatted.
                if (result != null)
                {
                    // A database null is shown as empty text rather than 00:00.
                    if (result == System.DBNull.Value)
                    {
                        result = "";
                    }
                    else
                    {
                        // Integer division and remainder both truncate toward zero. For 135, that
                        // gives TimeSpan(2, 15, 0). For -75, it gives TimeSpan(-1, -15, 0), which
                        // is minus one hour fifteen.
                        TimeSpan tsResult = new TimeSpan((int)result / 60, (int)result % 60, 0);
                        // TotalHours is used so values over a day keep counting hours: 1500 gives
                        // "25:00", not "01:00". The sign is written once and both parts are made
                        // absolute, so -75 gives "-01:15" and 135 gives "02:15".
                        result = String.Format("{0}{1:D2}:{2:D2}", tsResult < TimeSpan.Zero ? "-" : "", Math.Abs((int)tsResult.TotalHours), Math.Abs(tsResult.Minutes));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The agenda code, the number 215 and the tile layout list type are passed to the base
        /// class. ConstructorExtend then runs after the base setup.
        /// </summary>
        public AgendaModelPracovniDoby()
            : base(KodAgenda._55_ModelPracovniDoby, 215, ListControlType.TileLayoutControl)
        {
            ConstructorExtend();
        }

        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The cast throws InvalidCastException if the edit record is not a ModelPracovniDoby.
            ModelPracovniDoby typeRecord = (ModelPracovniDoby)editRecord;
            // Looks up a public property by its exact, case-sensitive name. When none exists,
            // hasProperty becomes false and null is returned, so callers can tell a missing
            // property apart from a property whose value is null.
            PropertyInfo piI = typeof(ModelPracovniDoby).GetProperty(propertyName);
            hasProperty = piI != null;
            if (!hasProperty)
                return null;
            return piI.GetValue(typeRecord, null);
        }

		protected override IEditAble CreateControl(string aliasColumn)
		{
			IEditAble result = null;
            RepositoryItem rI = null;
			// An alias without a case leaves result null, and UpdateControlSpecial may then supply
			// a TimeSpanEdit for it.
			switch (aliasColumn)
			{
                // Each control's Name is set to its alias so it can be matched back to its column.
                case "Nazev":
				    result = new TextEdit();
					((TextEdit)result.UserControl).Name = aliasColumn;
					((TextEdit)result.UserControl).Properties.MaxLength = 100;
					break;
                // Check boxes are created with an empty caption and the glyph aligned to the near
                // edge, so the label comes from the layout rather than from the control.
                case "SledovatTydenniFond":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
				case "NedopocitavatSmenu":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
				case "ZapocistBezSalda":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
				case "NeparovatPruchody":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
				case "DruhaSmenaJakoPrescas":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
                case "ZpracovatSmenuPodle":
				case "ZpracovatSmenuSo":
				case "ZpracovatSmenuNe":
				case "ZpracovatSmenuSv":
				case "ZpracovatSmenuMesic":
                    // The items come from the repository built in CreateRepository, so the editor
                    // shows the same entries and values, including the blank entry except for
                    // ZpracovatSmenuPodle.
                    rI = GetRepository(aliasColumn);
					result = new ImageComboBoxEdit();
				    ((ImageComboBoxEdit)result.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)result.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
                    ((ImageComboBoxEdit)result.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)rI).Items);
                    ((ImageComboBoxEdit)result.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)rI).SmallImages;
					break;
				case "ZaokrRelativne":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
				case "NahrazeniAbsencePred":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
				case "NahrazeniAbsencePo":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
				case "NahradaDalsiDen":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
                case "JenKrajniPruchody":
                    result = new CheckEdit();
                    ((CheckEdit)result.UserControl).Name = aliasColumn;
                    ((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
                    break;
				case "MaxPrestavek":
					// The SpinEdit accepts integers only, through IsFloatValue false and the N00
					// mask. Its 0 to 100 range is applied afterwards in UpdateControlSpecial.
					result = new SpinEdit();
					((SpinEdit)result.UserControl).Name = aliasColumn;
					((SpinEdit)result.UserControl).Properties.IsFloatValue = false;
				    ((SpinEdit)result.UserControl).Properties.Mask.EditMask = "N00";
					break;
				case "PrestavkaDleSmeny":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
				case "ZapocitatPrestavku":
					result = new CheckEdit();
					((CheckEdit)result.UserControl).Name = aliasColumn;
					((CheckEdit)result.UserControl).Properties.Caption = String.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = HorzAlignment.Near;
					break;
                case "Poznamka":
                    // The note editor is capped at 4000 characters; Nazev above is capped at 100.
                    result = new MemoEdit();
					((MemoEdit)result.UserControl).Name = aliasColumn;
					((MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
			}
            // Every control, including null, goes through UpdateControlSpecial, which is where the
            // time editors are created and where MaxPrestavek gets its range.
            return UpdateControlSpecial(result, aliasColumn);
		}

		/// <summary>
		/// Vrací záhlaví pro pøehled záznamù. Lze pøetížit.
		/// </summary>
		protected override string GetHistoryCaption()
		{
			// The captions for the history view, the present view and the record page all come
			// from resources under agenda-specific keys.
			return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ModelPracovniDoby");
		}

		/// <summary>
		/// Vrací záhlaví pro pøítomné záznamy. Lze pøetížit.
		/// </summary>
		protected override string GetPresentCaption()
		{
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ModelPracovniDoby");
		}

		/// <summary>
		/// Vrací záhlaví pro stránku s editaèním záznamem.
		/// </summary>
		protected override string GetPresentCaptionRecord()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ModelPracovniDoby");
		}

		/// <summary>
		/// Smazání záznamu.
		/// </summary>
		/// <param name="id">ID záznamu.</param>
		/// <param name="idUzivatel">Pøihlášený uživatel.</param>
		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
		    // A new client is created for each call; no client instance is kept on the agenda.
		    ModelPracovniDobyClient client = new ModelPracovniDobyClient();
		    client.DeleteById(id, idUzivatel);
		}

		/// <summary>
		/// Provede akci definovanou na serveru pro obnovu záznamu z historie.
		/// </summary>
		/// <param name="idRecord">Id záznamu.</param>
		/// <param name="idUser">Pøihlášený uživatel.</param>
		/// <param name="restoreResult">Výsledek restore.</param>
		/// <param name="subItems">Pøípadné další problémy napø. jak upravit podøízené poloky.</param>
		protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
		    ModelPracovniDobyClient client = new ModelPracovniDobyClient();
		    // Both out parameters are filled directly by the client call.
		    client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		/// <summary>
		/// Provede akci definovanou na serveru pro editaci záznamu.
		/// </summary>
		/// <param name="request">Parametry potøebné pro funkci.</param>
		/// <param name="response">Výsledek funkce.</param>
		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
		    ModelPracovniDobyClient client = new ModelPracovniDobyClient();
		    // The response out parameter is filled directly by the client call.
		    client.ExecRecord(request, out response);
		}

		/// <summary>
		/// Vrací editaèní záznam. Lze pøetížit pro vlastní logiku.
		/// </summary>
		/// <param name="id">Id editaèního záznamu, jeho verze.</param>
		/// <param name="idUzivatel">Pøihlášený uživatel.</param>
		/// <param name="history">true - záznam v historii, záleží na pøedaném idRecord (nemìl by být Guid.Empty). false - aktuální záznam.</param>
		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
		    ModelPracovniDobyClient client = new ModelPracovniDobyClient();
		    // The record returned by the server passes through GetEditRecordSpecial, so subclasses
		    // or base logic can adjust it before it is used.
		    EditRecord result = client.GetEditRecord(id, idUzivatel, history);
		    return GetEditRecordSpecial(result);
		}

		/// <summary>
		/// Vrací editaèní záznamy. Lze pøetížit pro vlastní logiku.
		/// </summary>
		/// <param name="idRecords">Id editaèních záznamù.</param> 
		protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
		    ModelPracovniDobyClient client = new ModelPracovniDobyClient();
		    // Unlike GetEditRecord, the records returned here skip GetEditRecordSpecial and are
		    // returned exactly as the client gives them.
		    return client.GetEditRecords(idRecords);
		}

        /// <summary>
        /// Vrací editaèní záznam z seznamového. Lze pøetížit.
        /// </summary>
        /// <param name="listRecord">Seznamový záznam (øádek) datasource.</param>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A missing list record yields no edit record rather than an exception.
            if (listRecord == null)
                return null;

			// CasZmeny and Zmenil are read outside any try block, so a missing column here is not
			// tolerated the way it is for the fields below.
			EditRecord result = new ModelPracovniDoby(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
				Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);

            // The extension hook may replace the record. The casts below assume it is still a
            // ModelPracovniDoby.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();

			// Each field is read in its own try block, so a column missing from the list skips
			// only that field and leaves the value from the constructor. Only KeyNotFoundException
			// is caught; a failed cast still propagates.
			try
			{
			    ((ModelPracovniDoby)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).SledovatTydenniFond = (bool)listRecord.GetColValue(PropertyAlias("SledovatTydenniFond"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).NedopocitavatSmenu = (bool)listRecord.GetColValue(PropertyAlias("NedopocitavatSmenu"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).ZapocistBezSalda = (bool)listRecord.GetColValue(PropertyAlias("ZapocistBezSalda"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).NeparovatPruchody = (bool)listRecord.GetColValue(PropertyAlias("NeparovatPruchody"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).DruhaSmenaJakoPrescas = (bool)listRecord.GetColValue(PropertyAlias("DruhaSmenaJakoPrescas"));
			}
			catch (KeyNotFoundException)
			{
			}
			// ZpracovatSmenuPodle is cast to a plain byte, while the four day and month settings
			// below are cast to byte?, which allows null.
			try
			{
			    ((ModelPracovniDoby)result).ZpracovatSmenuPodle = (byte)listRecord.GetColValue(PropertyAlias("ZpracovatSmenuPodle"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).ZpracovatSmenuSo = (byte?)listRecord.GetColValue(PropertyAlias("ZpracovatSmenuSo"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).ZpracovatSmenuNe = (byte?)listRecord.GetColValue(PropertyAlias("ZpracovatSmenuNe"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).ZpracovatSmenuSv = (byte?)listRecord.GetColValue(PropertyAlias("ZpracovatSmenuSv"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).ZpracovatSmenuMesic = (byte?)listRecord.GetColValue(PropertyAlias("ZpracovatSmenuMesic"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).ZaokrRelativne = (bool)listRecord.GetColValue(PropertyAlias("ZaokrRelativne"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).NahrazeniAbsencePred = (bool)listRecord.GetColValue(PropertyAlias("NahrazeniAbsencePred"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).NahrazeniAbsencePo = (bool)listRecord.GetColValue(PropertyAlias("NahrazeniAbsencePo"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).NahradaDalsiDen = (bool)listRecord.GetColValue(PropertyAlias("NahradaDalsiDen"));
			}
			catch (KeyNotFoundException)
			{
			}
            try
            {
                ((ModelPracovniDoby)result).JenKrajniPruchody = (bool)listRecord.GetColValue(PropertyAlias("JenKrajniPruchody"));
            }
            catch (KeyNotFoundException)
            {
            }
            // The break lengths are read as TimeSpan? values, unlike the minute integers that
            // GetListRecordValue formats.
            try
			{
			    ((ModelPracovniDoby)result).DelkaPrestavky = (TimeSpan?)listRecord.GetColValue(PropertyAlias("DelkaPrestavky"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).MinCastPrestavky = (TimeSpan?)listRecord.GetColValue(PropertyAlias("MinCastPrestavky"));
			}
			catch (KeyNotFoundException)
			{
			}
			// MaxPrestavek is cast to a plain byte, so the column must hold a boxed byte.
			try
			{
			    ((ModelPracovniDoby)result).MaxPrestavek = (byte)listRecord.GetColValue(PropertyAlias("MaxPrestavek"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).PrestavkaDleSmeny = (bool)listRecord.GetColValue(PropertyAlias("PrestavkaDleSmeny"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).ZapocitatPrestavku = (bool)listRecord.GetColValue(PropertyAlias("ZapocitatPrestavku"));
			}
			catch (KeyNotFoundException)
			{
			}
			try
			{
			    ((ModelPracovniDoby)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
			}
			catch (KeyNotFoundException)
			{
			}
            // Time settings such as FondSmeny and the rounding values are not copied from the
            // list, so they keep their constructor values on the returned record.
            return result;
        }

		/// <summary>
		/// Vrací text popisující odkazovaný záznam z pohledu jeho pøedka.
		/// </summary>
		/// <param name="listRecord">Seznamový záznam (øádek) datasource.</param>
		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
			// Formatting with {0} turns a null Nazev into an empty string before
			// SpecialDescription can extend the description.
			string result = String.Format("{0}", 
                (string)listRecord.GetColValue(PropertyAlias("Nazev")));
			return SpecialDescription(listRecord, result);
		}

        /// <summary>
        /// Pøedvyplòuje nový editaèní záznam.
        /// </summary>
        public override EditRecord GetNewRecord()
        {
			// Each new record gets a fresh Guid before the prefill hook runs.
			ModelPracovniDoby result = new ModelPracovniDoby(Guid.NewGuid());
            result =  (ModelPracovniDoby)GetNewRecordSpecial(result);
			// SetChangedFalse is called after GetNewRecordSpecial, so the prefilled values do not
			// count as user changes on the new record.
			result.SetChangedFalse();
            return result;
        }
    }
}
