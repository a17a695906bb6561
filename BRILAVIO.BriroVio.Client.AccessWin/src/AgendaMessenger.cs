/*
 * Supplies the list-and-edit agenda for messenger records. It creates Messenger edit records,
 * provides the editors for the Nazev, Aktivni and Poznamka columns, and passes load, delete,
 * restore and exec requests to a MessengerClient created for each call. When the list asks for a
 * cell value, GetListRecordValue takes the base value and, for seven definition columns, replaces
 * the stored '|'-separated string with readable text. Each GetDefinicePopis method splits its
 * string and checks the item count for its layout, returning the input unchanged on a mismatch;
 * otherwise it joins the items with ", ", and the list layouts append ", ..." when their last item
 * is "1". Codes become text through localized resource keys built from enum names, and dates and
 * times are reformatted for the current culture.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.Controls.DevExpr.Interface;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.Controls.DevExpr;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Each override below fills in one hook of Agenda for messenger records. Beyond its base, the
    /// class keeps only constants, so its methods depend only on their arguments and on what the
    /// base provides.
    /// </summary>
    public class AgendaMessenger : Agenda
    {
        #region Konstanty
        //  Maximalni pocet polozek obsazeny v popisu definice
        private const int definitionMaxCount = 5;
        //  Carka s mezerou jako oddelovac polozek v popisu definice
        private const string definitionDescriptionDelimeter = ", ";
        //  Ukoncovac v popisu definice
        private const string definitionPostFix = ", ...";
        //  Znak oddelovace v datech definice
        private const char definitionDataDelimeter = '|';
        #endregion

        #region Public 
        //  Maximalni pocet polozek obsazeny v popisu definice
        public int DefinitionMaxCount
        {
            get { return definitionMaxCount; }
        }
        //  Oddelovac polozek v popisu definice
        public string DefinitionDescriptionDelimeter
        {
            get { return definitionDescriptionDelimeter; }
        }
        //  Ukoncovac v popisu definice
        public string DefinitionPostFix
        {
            get { return definitionPostFix; }
        }
        //  Znak oddelovace v datech definice
        public char DefinitionDataDelimeter
        {
            // Every description builder splits its input on this character, so a '|' inside an
            // item value would split that value into two items and change the item count the
            // layout checks depend on.
            get { return definitionDataDelimeter; }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Passes the agenda code, a numeric argument and the list control type to the base
        /// constructor; nothing else is set up here.
        /// </summary>
        public AgendaMessenger()
            : base(KodAgenda.MessengerAgenda, 146, ListControlType.View)
        {
        }
        #endregion

        #region Pretizene virtualni metody
        /// <summary>
        /// Vraci zobrazenou hodnotu pro dany zaznam seznamu a dany prvek agendy
        /// </summary>
        /// <param name="listRecord">Zaznam seznamu</param>
        /// <param name="prvek">Prvek agendy</param>
        /// <returns>Zobrazena hodnota</returns>
        public override object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            // Starts from the base value, so columns not handled below are shown exactly as the
            // base returns them.
            object hodnota = base.GetListRecordValue(listRecord, prvek);

            // Each check compares the alias with a fixed column name, so at most one conversion
            // runs for a given cell. A null value skips the conversion and stays null. The value
            // is cast to string, so these columns must hold the raw definition text.
            if (prvek.AliasColumn == "DefiniceUdalost" && hodnota != null)
            {
                hodnota = GetDefinicePopisUdalost((string)hodnota);
            }
            if (prvek.AliasColumn == "DefiniceObjekt" && hodnota != null)
            {
                hodnota = GetDefinicePopisObjekt((string)hodnota);
            }
            if (prvek.AliasColumn == "DefiniceZona" && hodnota != null)
            {
                hodnota = GetDefinicePopisZona((string)hodnota);
            }
            if (prvek.AliasColumn == "DefiniceAdresovyBod" && hodnota != null)
            {
                hodnota = GetDefinicePopisAdresovyBod((string)hodnota);
            }
            if (prvek.AliasColumn == "DefiniceSpravceZarizeni" && hodnota != null)
            {
                hodnota = GetDefinicePopisSpravceZarizeni((string)hodnota);
            }
            if (prvek.AliasColumn == "DefiniceCasoveOmezeni" && hodnota != null)
            {
                hodnota = GetDefinicePopisCasoveOmezeni((string)hodnota);
            }
            if (prvek.AliasColumn == "DefiniceAkce" && hodnota != null)
            {
                hodnota = GetDefinicePopisAkce((string)hodnota);
            }
            return hodnota;
        }

        /// <summary>
        /// Ziskat hodnotu editacniho prvku
        /// </summary>
        /// <param name="editRecord">Objekt editacniho zaznamu</param>
        /// <param name="propertyName">Atribut editacniho zaznamu</param>
        /// <param name="hasProperty">Priznak existence atributu</param>
        /// <returns>Hodnota pro prvek</returns>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The cast requires the edit record to be a Messenger; any other EditRecord type
            // throws InvalidCastException here.
            Messenger messenger = (Messenger)editRecord;
            // The property is looked up by exact, case-sensitive public name on Messenger. An
            // alias with no matching property sets hasProperty to false and returns null instead
            // of throwing.
            PropertyInfo pi = typeof(Messenger).GetProperty(propertyName);
            hasProperty = (pi != null);
            if (!hasProperty) return null;
            return pi.GetValue(messenger, null);
        }
        /// <summary>
        /// Vytvoreni koncoveho repository pro dany control
        /// </summary>
        /// <param name="aliasColumn">Nazev atributu pro ktery se repository vytvari</param>
        /// <returns>Vytvoreny koncovy repository</returns>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            // Only the DefiniceZpusobZpracovani column gets a custom repository; for any other
            // alias null is returned.
            RepositoryItem repositoryItem = null;

            switch (aliasColumn)
            {
                case "DefiniceZpusobZpracovani":
                    // The combo maps stored values 1 and 0 to two localized captions, with image
                    // index -1 meaning no image. ShowDropDown.Never keeps the list closed, so the
                    // stored number is shown as its caption without a drop-down list.
                    repositoryItem = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)repositoryItem).SmallImages = null;
                    ((RepositoryItemImageComboBox)repositoryItem).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)repositoryItem).Items.AddRange(
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefinice_ZpusobZpracovaniGlobalniMessenger"), 1, -1),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefinice_ZpusobZpracovaniPrimeRizeniVystupu"), 0, -1)});
                    break;
            }
            return repositoryItem;
        }

        /// <summary>
        /// Vytvoreni samotneho controlu pro dany atribut
        /// </summary>
        /// <param name="aliasColumn">Nazev atributu pro ktery se control vytvari</param>
        /// <returns>Vytvoreny control pro dany atribut</returns>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            // Returns null for any alias other than the three handled below.
            IEditAble editAble = null;

            switch (aliasColumn)
            {
                case "Nazev":
                    // Each control is named after its alias. The name editor accepts at most 100
                    // characters.
                    editAble = new TextEdit();
                    ((TextEdit)editAble.UserControl).Name = aliasColumn;
                    ((TextEdit)editAble.UserControl).Properties.MaxLength = 100;
                    break;
                case "Aktivni":
                    // The caption is cleared and the glyph aligned to the near edge, so only the
                    // check box itself shows.
                    editAble = new CheckEdit();
                    ((CheckEdit)editAble.UserControl).Name = aliasColumn;
                    ((CheckEdit)editAble.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)editAble.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "Poznamka":
                    // The note editor accepts at most 1000 characters.
                    editAble = new MemoEdit();
                    ((MemoEdit)editAble.UserControl).Name = aliasColumn;
                    ((MemoEdit)editAble.UserControl).Properties.MaxLength = 1000;
                    break;
            }
            return editAble;
        }

        /// <summary>
        /// Vytvoreni noveho zaznamu pro atributy datoveho objektu
        /// </summary>
        /// <returns></returns>
        public override EditRecord GetNewRecord()
        {
            // Each new record gets a new Guid as its identifier, so separately created new records
            // have different ids.
            return new Messenger(Guid.NewGuid());
        }
        #endregion

        #region Protected metody
        /// <summary>
        /// Popisek historie záznamů
        /// </summary>
        /// <returns></returns>
        protected override string GetHistoryCaption()
        {
            // Captions are read from the shared resource manager by fixed keys, so their text
            // follows the resources; renaming a key requires the same change in the resources.
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Messenger");
        }

        /// <summary>
        /// Nazev zaznamu v dialogu Present
        /// </summary>
        /// <returns></returns>
        protected override string GetPresentCaption()
        {
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Messenger");
        }

        /// <summary>
        /// Nazev zaznamu v dialogu Present
        /// </summary>
        /// <returns></returns>
        protected override string GetPresentCaptionRecord()
        {
            // Uses its own key, separate from the dialog caption above, even though both summaries
            // read the same.
            return GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Messenger");
        }

        /// <summary>
        /// Volani WCF metody na zneplatneni platnosti zaznamu dat
        /// </summary>
        /// <param name="id">Kod objektu</param>
        /// <param name="idUzivatel">Kod uzivatele, ktery ovlivnuje data</param>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // A new MessengerClient is built for the call and not stored, so service calls made by
            // this agenda share no client instance.
            new MessengerClient().DeleteById(id, idUzivatel);
        }

        /// <summary>
        /// Volani WCF metody na stornovani zneplatnene platnosti zaznamu dat
        /// </summary>
        /// <param name="idRecord">Kod objektu</param>
        /// <param name="idUser">Kod uzivatele, ktery ovlivnuje data</param>
        /// <param name="restoreResult">Stav operace</param>
        /// <param name="subItems">Seznam kodu nenastavenych referenci</param>
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // Both out results are passed through unchanged; the caller interprets restoreResult
            // and subItems.
            new MessengerClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        /// <summary>
        /// Volani WCF metody na provadeni specialnich akci pro zaznam
        /// </summary>
        /// <param name="request">Spolecna data pozadavku</param>
        /// <param name="response">Spolecna data odpovedi pozadavku</param>
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new MessengerClient().ExecRecord(request, out response);
        }

        /// <summary>
        /// Volani WCF metody na vraceni definice jednoho zaznamu
        /// </summary>
        /// <param name="id">Kod objektu</param>
        /// <param name="idUzivatel">Kod uzivatele, ktery aktualizuje data</param>
        /// <param name="history">Priznak, ze se jedna o plnou historii nebo aktualni platnost</param>
        /// <returns>Objekt jednoho zaznamu dat</returns>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return new MessengerClient().GetEditRecord(id, idUzivatel, history);
        }

        /// <summary>
        /// Volani WCF metody na vraceni definice seznamu zaznamu
        /// </summary>
        /// <returns>Seznam editacnich objektu</returns>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // Loads all requested ids in one service call instead of one call per id.
            return new MessengerClient().GetEditRecords(idRecords);
        }

        /// <summary>
        /// Volani WCF metody na vraceni definice jednoho zaznamu z ListRecordu
        /// </summary>
        /// <param name="listRecord">ListRecord objektu</param>
        /// <returns>Objekt jednoho zaznamu dat</returns>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null list record gives null instead of an exception.
            if (listRecord == null) return null;
            // Builds the record from list columns without a service call. CasZmeny and Zmenil are
            // read outside any try, so those columns must be present, and CasZmeny must be
            // non-null for the DateTime unboxing to succeed.
            Messenger editRecord = new Messenger(listRecord.IdRecord
                , (DateTime)listRecord.GetColValue(this.PropertyAlias("CasZmeny"))
                , Guid.Empty
                , (string)listRecord.GetColValue(this.PropertyAlias("Zmenil"))
                , false);
            // The list row's image index is carried over to the rebuilt record.
            editRecord.ImageIndex = listRecord.GetImageIndex();
            // Each optional column is read in its own try. If GetColValue throws
            // KeyNotFoundException because the list has no such column, the exception is swallowed
            // and the property keeps its default from the constructor.
            try
            {
                editRecord.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                editRecord.Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                // Aktivni is cast to bool?, so a null cell is accepted and stays null.
                editRecord.Aktivni = (bool?)listRecord.GetColValue(PropertyAlias("Aktivni"));
            }
            catch (KeyNotFoundException)
            {
            }
            return editRecord;
        }

        /// <summary>
        /// Popis zaznamu z ListRecordu
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is the Nazev column value as stored, cast to string.
            return (string)listRecord.GetColValue(this.PropertyAlias("Nazev"));
        }

        #endregion

        #region Get Definice
        /// <summary>
        /// Získá popis definice udalosti
        /// </summary>
        /// <param name="definiceUdalost"></param>
        /// <returns></returns>
        public string GetDefinicePopisUdalost(string definiceUdalost)
        {
            // Null or empty input is returned as is, so an empty cell stays empty.
            if (string.IsNullOrEmpty(definiceUdalost)) return definiceUdalost;
            //  rozdeleni
            string[] definiceUdalostItems = definiceUdalost.Split(this.DefinitionDataDelimeter);
            if (definiceUdalostItems.Length == 0) return definiceUdalost;
            string popis = string.Empty;

            int i = 1;
            //  BaseItem == 1
            if (Equals(definiceUdalostItems[0], "1"))
            {
                // Base-item layout: items[0] is "1", then code/value pairs, then the "more" flag.
                // The count minus 2 must be even, or the raw string is shown unchanged. Example:
                // "1|1|12|0|X" has 5 items, so 3 is odd and the raw string is returned.
                // "1|1|12|0|X|0" has 6 items and gives two pairs.
                if ((definiceUdalostItems.Length - 2) % 2 > 0) return definiceUdalost;
                i = 1;
                // The loop stops before the last item, so the flag is never rendered as a pair. Pairs
                // start at index 1 because index 0 is the "1" marker.
                while (i < (definiceUdalostItems.Length - 2))
                {
                    // The delimiter is added only once something has been written, so the first
                    // item has no leading comma. Every builder below joins its items with this
                    // same pattern.
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    // Each pass takes two items, code and then value, and the code decides whether
                    // the value is looked up or shown raw. Example: after the marker, pairs
                    // '1','12' and '0','X' give the localized text for 12, then ', X'.
                    string kod = definiceUdalostItems[i++];
                    string hodnota = definiceUdalostItems[i++];
                    popis += GetMessengerDefiniceUdalostDescription(kod, hodnota);
                }
            }
            else
            {
                //  LVV == 0
                if ((definiceUdalostItems.Length - 3) % 2 > 0) return definiceUdalost;
                //  Kontrola max poctu polozek v podmince
                if (((definiceUdalostItems.Length - 3) / 2) > this.DefinitionMaxCount) return definiceUdalost;
                //  Udalost
                int udalostItems = (definiceUdalostItems.Length - 3) / 2;
                //  Udalost - textaci
                i = 2;
                // LVV layout: items[0] is the marker, items[1] the operator, then n inputs, n
                // constants and the flag, so Length = 2n + 3, with n at most DefinitionMaxCount.
                // Example: '0|=|4|7|10|20|1' has 7 items, so n = 2. Inputs 4 and 7 are looked up
                // from indices 2 and 3, then '=' is added, then constants 10 and 20 from indices 4
                // and 5. The final '1' adds ', ...'.
                while (i < udalostItems + 2)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += GetMessengerDefiniceUdalostVstup(definiceUdalostItems[i++]);
                }
                //  Operator
                popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                // The operator is copied as stored and not looked up, unlike the inputs before it.
                popis += definiceUdalostItems[1];
                //  Konstanta
                i = (udalostItems + 2);
                // Constants follow the inputs and are shown raw. The loop ends at index 2n + 1, so
                // the flag at the last index is never printed.
                while (i < udalostItems * 2 + 2)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += definiceUdalostItems[i++];
                }
            }
            //  Doplneni ukoncovace
            if (definiceUdalostItems[definiceUdalostItems.Length - 1] == "1")
            {
                // Both layouts end with a flag item. Only the exact text '1' appends the postfix;
                // any other value leaves the description as built.
                popis += this.DefinitionPostFix;
            }
            return popis;
        }
        /// <summary>
        /// Získá popisek definice objektu
        /// </summary>
        /// <param name="definiceObjekt"></param>
        /// <returns></returns>
        public string GetDefinicePopisObjekt(string definiceObjekt)
        {
            // Object layout: up to DefinitionMaxCount names followed by the flag, so at most six
            // items. A longer string is returned unchanged.
            if (string.IsNullOrEmpty(definiceObjekt)) return definiceObjekt;
            //  Rozdeleni
            string[] definiceObjektItems = definiceObjekt.Split(this.DefinitionDataDelimeter);
            //  Kontrola max poctu polozek v podmince 
            if (definiceObjektItems.Length > this.DefinitionMaxCount + 1) return definiceObjekt;

            string popis = string.Empty;
            int i = 0;
            // the names, then the truncation flag
            while (i < definiceObjektItems.Length - 1)
            {
                popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                // Names are copied as stored, with no lookup. Example: 'A|B|1' gives 'A, B, ...'
                // and 'A|B|0' gives 'A, B'.
                popis += definiceObjektItems[i++];
            }
            if (definiceObjektItems[definiceObjektItems.Length - 1] == "1")
            {
                popis += this.DefinitionPostFix;
            }
            return popis;
        }
        /// <summary>
        /// Získá popis definice zóny
        /// </summary>
        /// <param name="definiceZona"></param>
        /// <returns></returns>
        public string GetDefinicePopisZona(string definiceZona)
        {
            // Zone layout: triples of name, operator code and value, then the flag, so Length - 1
            // must be divisible by 3. No upper limit on the number of triples is checked.
            if (string.IsNullOrEmpty(definiceZona)) return definiceZona;
            //  rozdeleni
            string[] definiceZonaItems = definiceZona.Split(this.DefinitionDataDelimeter);
            if ((definiceZonaItems.Length - 1) % 3 > 0) return definiceZona;

            string popis = string.Empty;
            int i = 0;
            // The bound Length - 2 lets a triple start only if all three of its items lie before
            // the flag. Example: 'Z|2|5|0' has 4 items. At i = 0 the loop reads Z, 2 and 5; then i
            // = 3 fails 3 < 2 and the loop stops, giving 'Z', the text for operator 2, and '5'.
            while (i < definiceZonaItems.Length - 2)
            {
                popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                popis += definiceZonaItems[i++];
                // The operator text comes from GetMessengerDefiniceZonaOperator, and the three
                // parts of a triple are joined with single spaces, not the comma delimiter.
                popis += " " + GetMessengerDefiniceZonaOperator(definiceZonaItems[i++]);
                popis += " " + definiceZonaItems[i++];
            }
            if (definiceZonaItems[definiceZonaItems.Length - 1] == "1")
            {
                popis += this.DefinitionPostFix;
            }
            return popis;
        }
        /// <summary>
        /// Získá popisek definice adresovehobodu
        /// </summary>
        /// <param name="definiceAdresovyBod"></param>
        /// <returns></returns>
        public string GetDefinicePopisAdresovyBod(string definiceAdresovyBod)
        {
            // Same layout and limit as the object definition: up to DefinitionMaxCount names plus
            // the flag, with names copied as stored.
            if (string.IsNullOrEmpty(definiceAdresovyBod)) return definiceAdresovyBod;
            //  Rozdeleni
            string[] definiceAdresovyBodItems = definiceAdresovyBod.Split(this.DefinitionDataDelimeter);
            //  Kontrola max poctu polozek v podmince 
            if (definiceAdresovyBodItems.Length > this.DefinitionMaxCount + 1) return definiceAdresovyBod;

            string popis = string.Empty;
            int i = 0;
            while (i < definiceAdresovyBodItems.Length - 1)
            {
                popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                popis += definiceAdresovyBodItems[i++];
            }
            if (definiceAdresovyBodItems[definiceAdresovyBodItems.Length - 1] == "1")
            {
                popis += this.DefinitionPostFix;
            }
            return popis;
        }
        /// <summary>
        /// Získá popisek definice správce zarizeni
        /// </summary>
        /// <param name="definiceSpravceZarizeni"></param>
        /// <returns></returns>
        public string GetDefinicePopisSpravceZarizeni(string definiceSpravceZarizeni)
        {
            // Same layout, limit and flag handling as the object and address-point definitions.
            if (string.IsNullOrEmpty(definiceSpravceZarizeni)) return definiceSpravceZarizeni;
            //  Rozdeleni
            string[] definiceSpravceZarizeniItems = definiceSpravceZarizeni.Split(this.DefinitionDataDelimeter);
            //  Kontrola max poctu polozek v podmince 
            if (definiceSpravceZarizeniItems.Length > this.DefinitionMaxCount + 1) return definiceSpravceZarizeni;

            string popis = string.Empty;
            int i = 0;
            while (i < definiceSpravceZarizeniItems.Length - 1)
            {
                popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                popis += definiceSpravceZarizeniItems[i++];
            }
            if (definiceSpravceZarizeniItems[definiceSpravceZarizeniItems.Length - 1] == "1")
            {
                popis += this.DefinitionPostFix;
            }
            return popis;
        }
        /// <summary>
        /// Získá popis definice casoveho okresleni
        /// </summary>
        /// <param name="definiceCasoveOmezeni"></param>
        /// <returns></returns>
        public string GetDefinicePopisCasoveOmezeni(string definiceCasoveOmezeni)
        {
            if (string.IsNullOrEmpty(definiceCasoveOmezeni)) return definiceCasoveOmezeni;

            string[] definiceCasItems = definiceCasoveOmezeni.Split(this.DefinitionDataDelimeter);
            // The time restriction layout is fixed at seven items: date flag, date from, date to,
            // time flag, time from, time to and day set. Any other count returns the input
            // unchanged, and no postfix flag is read.
            if (definiceCasItems.Length != 7) return definiceCasoveOmezeni;

            string popis = string.Empty;
            // Three parts are appended in order. A part whose flag is not '1' adds an empty
            // string, and the delimiter goes before a part only when text already exists.
            popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
            popis += GetMessengerDefiniceCasoveOmezeniDatum(definiceCasItems[0], definiceCasItems[1], definiceCasItems[2]);
            popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
            // Example: with items[3] = '1', items[4] = '080000' and items[5] = '163000', the time
            // part reads '(08:00 - 16:30)' in a culture whose short time pattern is HH:mm.
            popis += GetMessengerDefiniceCasoveOmezeniCas(definiceCasItems[3], definiceCasItems[4], definiceCasItems[5]);
            popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
            popis += GetMessengerDefiniceCasoveOmezeniDen(definiceCasItems[6]);

            return popis;
        }
        /// <summary>
        /// Získá popis definice akce
        /// </summary>
        /// <param name="definiceAkce"></param>
        /// <returns></returns>
        public string GetDefinicePopisAkce(string definiceAkce)
        {
            if (string.IsNullOrEmpty(definiceAkce)) return definiceAkce;
            string[] definiceAkceItems = definiceAkce.Split(this.DefinitionDataDelimeter);
            // The action layout is fixed at 17 items. Each action type reads its own slots, and
            // this method never reads slot 1.
            if (definiceAkceItems.Length != 17) return definiceAkce;

            // popis starts as the raw string, so if MessengerDefiniceAkce's constructor throws,
            // the input comes back unchanged. After popis is cleared, a later parse failure
            // returns only the sections built so far.
            string popis = definiceAkce;
            try
            {
                // items[0] is parsed into the set of enabled actions. Each enabled action below
                // adds one 'Caption(details)' section, always in the same order.
                MessengerDefiniceAkce messengerDefiniceAkce = new MessengerDefiniceAkce(definiceAkceItems[0]);
                popis = string.Empty;
                string popisItem = string.Empty;
                if (messengerDefiniceAkce.AkceNaAdresovyBod)
                {
                    // Slots 2 and 3 hold numeric output and action codes cast to their enums, and
                    // the enum names form the resource keys for their captions.
                    MessengerDefiniceAkceAdresovyBodVystup vystup = (MessengerDefiniceAkceAdresovyBodVystup)int.Parse(definiceAkceItems[2]);
                    MessengerDefiniceAkceAdresovyBodAkce akce = (MessengerDefiniceAkceAdresovyBodAkce)int.Parse(definiceAkceItems[3]);
                    bool jeDataVManualu = (vystup == MessengerDefiniceAkceAdresovyBodVystup.ManualFromMeDened || vystup == MessengerDefiniceAkceAdresovyBodVystup.ManualToMeDened);
                    // The time from slot 4 is shown only for the Beep, Blik and Spin actions, and
                    // not when the output is either of the two manual kinds.
                    bool jeCasove = (akce == MessengerDefiniceAkceAdresovyBodAkce.Beep || akce == MessengerDefiniceAkceAdresovyBodAkce.Blik || akce == MessengerDefiniceAkceAdresovyBodAkce.Spin) && (!jeDataVManualu);
                    
                    popisItem = string.Empty;
                    popisItem += ResourceManager.ObjectRM.GetString(string.Format("Access_MessengerDefiniceControl_AkceAdbVstup{0}", vystup.ToString()));
                    popisItem += this.DefinitionDescriptionDelimeter;
                    popisItem += ResourceManager.ObjectRM.GetString(string.Format("Access_MessengerDefiniceControl_AkceAdbAkce{0}", akce.ToString()));
                    if (jeCasove)
                    {
                        popisItem += this.DefinitionDescriptionDelimeter;
                        // GetCas formats an HHMMSS string; a value of any other length is shown as
                        // stored.
                        popisItem += GetCas(definiceAkceItems[4]);
                    }

                    // The details are wrapped after the section caption, as in 'Caption(output,
                    // action, time)'.
                    popisItem = string.Format("{0}({1})", ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceNaAdresovyBod"), popisItem);
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += popisItem;
                }
                if (messengerDefiniceAkce.SpustitAplikaci)
                {
                    // Slots 5 to 8: slot 5 as stored, the mode from slot 6 turned into text
                    // through its enum name, then slots 7 and 8 as stored.
                    popisItem = definiceAkceItems[5];
                    popisItem += this.DefinitionDescriptionDelimeter;
                    popisItem += ResourceManager.ObjectRM.GetString(string.Format("Access_MessengerDefiniceControl_AkceAplikaceSpustitV{0}", ((MessengerDefiniceAkceAplikaceSpustitV)int.Parse(definiceAkceItems[6])).ToString()));
                    popisItem += this.DefinitionDescriptionDelimeter;
                    popisItem += definiceAkceItems[7];
                    popisItem += this.DefinitionDescriptionDelimeter;
                    popisItem += definiceAkceItems[8];
                    popisItem = string.Format("{0}({1})", ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceSpustitAplikaci"), popisItem);
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += popisItem;
                }
                if (messengerDefiniceAkce.ZaslaniEmailu)
                {
                    // Slots 9 to 11 are shown as stored, without lookup.
                    popisItem = definiceAkceItems[9];
                    popisItem += this.DefinitionDescriptionDelimeter;
                    popisItem += definiceAkceItems[10];
                    popisItem += this.DefinitionDescriptionDelimeter;
                    popisItem += definiceAkceItems[11];
                    popisItem = string.Format("{0}({1})", ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceZaslaniEmailu"), popisItem);
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += popisItem;
                }
                if (messengerDefiniceAkce.ZaslaniZpravyNaPC)
                {
                    // Slots 12 and 13 are shown as stored.
                    popisItem = definiceAkceItems[12];
                    popisItem += this.DefinitionDescriptionDelimeter;
                    popisItem += definiceAkceItems[13];
                    popisItem = string.Format("{0}({1})", ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceZaslaniZpravyNaPC"), popisItem);
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += popisItem;
                }
                if (messengerDefiniceAkce.PreposlaniDatPoTcpIp)
                {
                    // Slots 14 to 16 are shown as stored.
                    popisItem = definiceAkceItems[14];
                    popisItem += this.DefinitionDescriptionDelimeter;
                    popisItem += definiceAkceItems[15];
                    popisItem += this.DefinitionDescriptionDelimeter;
                    popisItem += definiceAkceItems[16];
                    popisItem = string.Format("{0}({1})", ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkcePreposlaniDatPoTcpIp"), popisItem);
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += popisItem;
                }
            }
            catch (Exception)
            { }
            return popis;
        }
        #endregion

        #region Private metody
        /// <summary>
        /// Popisek operatoru definice zony
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetMessengerDefiniceZonaOperator(string data)
        {
            // TryParse leaves operatorId at 0 for non-numeric text, so such data, and any value of
            // 0 or below, is shown as stored.
            int operatorId = 0;
            int.TryParse(data, out operatorId);
            string popis = data;
            if (operatorId > 0)
            {
                try
                {
                    // A positive code is cast to MessengerDefiniceZonaOperator, and its name
                    // builds the resource key. A code with no enum member casts to its number, so
                    // the key ends in digits, as in ZonaItemOperator9.
                    popis = ResourceManager.ObjectRM.GetString(string.Format("Access_MessengerDefiniceControl_ZonaItemOperator{0}",((MessengerDefiniceZonaOperator)operatorId).ToString()));
                }
                catch (Exception)
                { }
            }
            return popis;
        }
        /// <summary>
        /// Popisek pro definici udalosti
        /// </summary>
        /// <param name="kod"></param>
        /// <param name="hodnota"></param>
        /// <returns></returns>
        private string GetMessengerDefiniceUdalostDescription(string kod,string hodnota)
        {
            // For code '1' the value becomes part of a resource key, with '-' replaced by 'm'. For
            // example, value '-3' looks up Access_MessengerDefiniceControl_Udalostm3; any other
            // code shows the value as stored.
            if (Equals(kod, "1"))
            {
                //  textove popisky udalosti
                return ResourceManager.ObjectRM.GetString(string.Format("Access_MessengerDefiniceControl_Udalost{0}", hodnota.Replace("-", "m")));
            }
            else
            {
                //  seriova cisla apod.
                return hodnota;
            }
        }
        /// <summary>
        /// Textovy popisek definice vstupu pro LVV
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetMessengerDefiniceUdalostVstup(string data)
        {
            // popis keeps the raw data unless parsing and lookup succeed. Non-numeric data makes
            // int.Parse throw, and the raw text is shown.
            string popis = data;
            try
            {
                int key = int.Parse(data);
                // A number with no enum member still casts, and its ToString is the number itself,
                // so the key ends in digits.
                string keyValue = ((MessengerDefiniceLvvVstup)key).ToString();
                popis = ResourceManager.ObjectRM.GetString(string.Format("Access_MessengerDefiniceControl_LvvVstup{0}", keyValue));
            }
            catch (Exception)
            { }
            return popis;
        }
        /// <summary>
        /// Textovy popis definice V datumu
        /// </summary>
        /// <param name="omezeni"></param>
        /// <param name="datumOd"></param>
        /// <param name="datumDo"></param>
        /// <returns></returns>
        private string GetMessengerDefiniceCasoveOmezeniDatum(string omezeni, string datumOd, string datumDo)
        {
            // Only flag '1' produces a range; otherwise the date part is an empty string.
            if (Equals(omezeni, "1"))
            {
                // Both ends are formatted by GetDatum, giving '(from - to)' in the current
                // culture's short date pattern.
                return string.Format("({0} - {1})", GetDatum(datumOd), GetDatum(datumDo));
            }
            return string.Empty;
        }
        /// <summary>
        /// Textovy popis definice V casu
        /// </summary>
        /// <param name="omezeni"></param>
        /// <param name="casOd"></param>
        /// <param name="casDo"></param>
        /// <returns></returns>
        private string GetMessengerDefiniceCasoveOmezeniCas(string omezeni, string casOd, string casDo)
        {
            if (Equals(omezeni, "1"))
            {
                // Same as the date range, with each end formatted by GetCas.
                return string.Format("({0} - {1})", GetCas(casOd), GetCas(casDo));
            }
            return string.Empty;
        }
        /// <summary>
        /// Textovy popis definice V dni v tydnu
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetMessengerDefiniceCasoveOmezeniDen(string data)
        {
            // If MessengerDefiniceDenTyden's constructor throws, the raw data is returned. After
            // that, a name is added for each set flag, in the order tested.
            string popis = data;
            try
            {
                MessengerDefiniceDenTyden denTyden = new MessengerDefiniceDenTyden(data);
                popis = string.Empty;
                if (denTyden.Pondeli)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenPondeli");
                }
                if (denTyden.Utery)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenUtery");
                }
                if (denTyden.Streda)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenStreda");
                }
                if (denTyden.Ctvrtek)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenCtvrtek");
                }
                if (denTyden.Patek)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenPatek");
                }
                if (denTyden.Sobota)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenSobota");
                }
                if (denTyden.Nedele)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenNedele");
                }

                // Svatek and S1 to S3 are appended after the first seven flags, in the same
                // comma-joined list.
                if (denTyden.Svatek)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenSvatek");
                }
                
                if (denTyden.S1)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenS1");
                }
                if (denTyden.S2)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenS2");
                }
                if (denTyden.S3)
                {
                    popis += (popis == string.Empty ? string.Empty : this.DefinitionDescriptionDelimeter);
                    popis += ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenS3");
                }                
                // Parentheses are added only when at least one flag was set; with none set, the
                // day part is an empty string.
                if (!Equals(popis, string.Empty))
                {
                    popis = string.Format("({0})", popis);
                }
            }
            catch (Exception)
            { }
            return popis;
        }
        /// <summary>
        /// Vraci zobrazenou hodnotu data
        /// </summary>
        /// <param name="datum">Datum v databazovem formatu</param>
        /// <returns>Zobrazena datumova hodnota</returns>
        private string GetDatum(string datum)
        {
            // The stored date must be exactly 10 characters; any other length, including an empty
            // string, is returned unchanged.
            if (datum.Length != 10) return datum;
            string result = datum;

            try
            {
                // Characters 0-1 are the day, 2-3 the month and 4-7 the year; characters 8-9 are
                // not read. Non-digit text or an impossible date throws inside the try, and the
                // raw string is kept.
                result = new DateTime(int.Parse(datum.Substring(4, 4))
                    , int.Parse(datum.Substring(2, 2))
                    , int.Parse(datum.Substring(0, 2))).ToShortDateString();
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Vraci zobrazenou hodnotu casu
        /// </summary>
        /// <param name="cas">Cas v databazovem formatu</param>
        /// <returns>Zobrazena casova hodnota</returns>
        private string GetCas(string cas)
        {
            // The stored time must be exactly six characters, HHMMSS; any other length is returned
            // unchanged.
            if (cas.Length != 6) return cas;
            string result = cas;

            try
            {
                // The date part is fixed at DateTime.MinValue, so only the time matters. Short
                // time patterns such as HH:mm leave out the seconds, so '143005' shows as 14:30.
                // An hour above 23 or a minute above 59 throws and leaves the raw string.
                result = new DateTime(DateTime.MinValue.Year
                    , DateTime.MinValue.Month
                    , DateTime.MinValue.Day
                    , int.Parse(cas.Substring(0, 2))
                    , int.Parse(cas.Substring(2, 2))
                    , int.Parse(cas.Substring(4, 2))).ToShortTimeString();
            }
            catch (Exception)
            {
            }
            return result;
        }
        #endregion
    }
}
