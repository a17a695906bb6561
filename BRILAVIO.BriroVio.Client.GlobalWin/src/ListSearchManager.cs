using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Drives find and find-next over an IListControl. It keeps a count of rows already examined so
    /// that repeated searches continue from the last hit instead of starting again at the focused
    /// row.
    /// </summary>
    public class ListSearchManager
    {
        #region Constructors

        public ListSearchManager(IListControl listControl)
        {
            this.listControl = listControl;
            // Any focus change made outside the search zeroes the counter, so the next search
            // starts at the newly focused row.
            this.listControl.FocusedRecordChanged += ListControl_FocusedRecordChanged;

            // Must run before the dialog is created, because the dialog receives this list.
            MakeSearchConditions();

            dialog = new frmDialogSearch(conditions);
            dialog.Search += Searching;
        }


        #endregion

        #region Members

        /// <summary>
        /// Ovladani v poskutu patfili vyhledavani
        /// </summary>
        private IListControl listControl;

        /// <summary>
        /// Dialog pro vyhledavani
        /// </summary>
        private frmDialogSearch dialog;

        /// <summary>
        /// Podminky pro jednotlive pole
        /// </summary>
        private List<ListSearchCondition> conditions;

        /// <summary>
        /// Nastavene parametry hledani
        /// </summary>
        private ListSearchCondition condition = null;

        /// <summary>
        /// Pocet prohledanych zaznamu
        /// </summary>
        private int searchedCount = 0;


        #endregion

        #region Methods

        /// <summary>
        /// Vola dialog pro zadefinovani hledaneho retezce
        /// </summary>
        public void SearchRecord()
        {
            dialog.ShowDialog(listControl.FindForm());
        }

        /// <summary>
        /// Hleda dalsi zaznam splnujici nastavene podminky
        /// </summary>
        public void SearchNextRecord()
        {
            // With no earlier search there is nothing to repeat, so the dialog is opened instead.
            if (condition != null)
                Search();
            else
                SearchRecord();
        }


      /// <summary>
      /// Vytvari pro vsechny viditelne columny rizadky pro vyhledavani
      /// </summary>
      private void MakeSearchConditions()
      {
         // Only items that are columns and have LoadData set get a condition. Defaults are a
         // case-insensitive substring match, date-only comparison and forward direction (true
         // steps to higher row indexes).
         conditions = new List<ListSearchCondition>();
         ListSearchCondition lsc;
         foreach (AgendaPrvekItem agItem in listControl.Items)
         {
            if (agItem.IsColumn && agItem.LoadData)
            {
               lsc = new ListSearchCondition();
               lsc.Name = agItem.Alias;
               lsc.Caption = agItem.GetCaption();
               lsc.FieldName = agItem.Alias;
               lsc.Type = (DevExpress.Data.UnboundColumnType)BaseObjects.TypeConvert.GridTypes[agItem.Type.Value];
               lsc.Value = string.Empty;
               lsc.AllWordsOnly = false;
               lsc.CaseSensitive = false;
               lsc.DateOnly = true;
               lsc.SearchDirection = true;
               lsc.ColumnEdit = agItem.ColumnEdit();
               conditions.Add(lsc);
            }
         }
      }

        /// <summary>
        /// Pri zmene aktivniho radku vynuluje pocitadlo prohledane polozky
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListControl_FocusedRecordChanged(object sender, EventArgs e)
        {
            searchedCount = 0;
        }


        /// <summary>
        /// Pracuje v podmince nazvu pole, pri kazde zmene nazvu pole vynuluje pocitadlo prohledane
        /// polozky
        /// </summary>
        /// <param name="searchCondition">Typ hledani</param>
        private void Searching(ListSearchCondition searchCondition)
        {
            if (condition != null)
            {
                // A change to direction, field, text or any option restarts the count. FieldName
                // and Type are not compared because they follow Name.
                if (condition.SearchDirection != searchCondition.SearchDirection ||
                    condition.Name != searchCondition.Name ||
                    condition.Value != searchCondition.Value ||
                    condition.CaseSensitive != searchCondition.CaseSensitive ||
                    condition.AllWordsOnly != searchCondition.AllWordsOnly ||
                    condition.DateOnly != searchCondition.DateOnly)
                    searchedCount = 0;
            }
            else
                condition = new ListSearchCondition();

            // Values are copied, so later edits in the dialog do not change the active search
            // until Search is raised again.
            condition.Name = searchCondition.Name;
            condition.FieldName = searchCondition.FieldName;
            condition.Type = searchCondition.Type;
            condition.Value = searchCondition.Value;
            condition.CaseSensitive = searchCondition.CaseSensitive;
            condition.AllWordsOnly = searchCondition.AllWordsOnly;
            condition.DateOnly = searchCondition.DateOnly;
            condition.SearchDirection = searchCondition.SearchDirection;

            Search();
        }

        /// <summary>
        /// Vyhledava zaznam podle nastavenych podminek
        /// </summary>
        private void Search()
        {
            int cnt;
            string val;
            ListRecord record;
            int tryCount = 0;
            bool turned = false;

            // Rows left up to the end in the chosen direction, less the focused row when it was
            // examined already. With 10 rows, focus on 3 and nothing searched, this gives 7 forward
            // (rows 3 to 9) or 4 backward (rows 3 to 0); after a hit on 3, 6 forward or 3 backward.
            int lastTry = condition.SearchDirection ? listControl.RowCountAll - listControl.FocusedRowHandle - Math.Min(searchedCount, 1) : listControl.FocusedRowHandle + 1 - Math.Min(searchedCount, 1);

            int index = listControl.FocusedRowHandle;
            // When the count is above zero, the focused row was the previous hit, so the search
            // steps off it first.
            if (searchedCount > 0)
                index += condition.SearchDirection ? 1 : -1;

            // There is no wrap-around. Stepping past either end ends the search with the not-found
            // message.
            if (index == listControl.RowCountAll)
            {
                index = listControl.FocusedRowHandle;
                turned = true;
            }
            else if (index == -1)
            {
                index = listControl.FocusedRowHandle;
                turned = true;
            }

            while (tryCount < lastTry && !turned)
            {
                // Counted before the test, so a hit includes its own row in the count.
                searchedCount++;
                record = listControl.GetRecord(index);
                if (record != null && record.HasColValue(condition.FieldName))
                {

                    val = record.GetColValue(condition.FieldName).ToString();
                    if (val != null && Compare(val))
                    {
                        // The count is saved and restored around selecting and focusing, so a
                        // FocusedRecordChanged raised by the move cannot zero it and find-next
                        // continues after this row.
                        cnt = searchedCount;
                        listControl.ClearSelection();
                        listControl.SelectRecord(index);
                        listControl.FocusedRowHandle = index;
                        searchedCount = cnt;
                        return;
                    }
                }
                index += condition.SearchDirection ? 1 : -1;
                if (index == listControl.RowCountAll)
                {
                    index = listControl.FocusedRowHandle;
                    turned = true;
                }
                else if (index == -1)
                {
                    index = listControl.FocusedRowHandle;
                    turned = true;
                }

                tryCount++;
            }

            XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_ListSearchManager_RecordNotFound"), ResourceManager.ObjectRM.GetString("ApplicationName"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Porovnava podle typu a dalsich podminek
        /// </summary>
        /// <param name="strFoundValue">Hodnota, na ktere se provadi hledani</param>
        /// <returns>True=hodnota odpovida zadane, jinak false</returns>
        private bool Compare(string strFoundValue)
        {
            // Text matching is case-insensitive by upper-casing both sides.
            if (condition.Type == DevExpress.Data.UnboundColumnType.String)
            {
                string findWhat = strFoundValue;
                string matches = condition.Value;

                if (!condition.CaseSensitive)
                {
                    findWhat = findWhat.ToUpper();
                    matches = matches.ToUpper();
                }

                if (condition.AllWordsOnly)
                {
                    // Escape makes characters in the search text match literally, and \b limits
                    // the hit to whole words.
                    System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex(@"\b" + System.Text.RegularExpressions.Regex.Escape(matches) + @"\b");
                    if (rg.IsMatch(findWhat))
                        return true;
                }
                else
                    if (findWhat.IndexOf(matches) >= 0)
                        return true;
            }
            else if (condition.Type == DevExpress.Data.UnboundColumnType.DateTime)
            {
                DateTime dtFoundDateTime = DateTime.MinValue;
                DateTime dtSearchDataTime = DateTime.MinValue;

                // A value or search text that does not parse as a date under the current culture
                // never matches.
                if (!DateTime.TryParse(strFoundValue, out dtFoundDateTime) ||
                    !DateTime.TryParse(condition.Value, out dtSearchDataTime))
                    return false;

                if (condition.DateOnly)
                {
                    // The text round trip drops the time part, so 14.03.2021 15:30 and 14.03.2021
                    // 08:00 compare equal. The text is read back in the format it was written in,
                    // whatever the culture's own date format.
                    dtFoundDateTime = DateTime.ParseExact(dtFoundDateTime.ToString("dd.MM.yyyy"), "dd.MM.yyyy", null);
                    dtSearchDataTime = DateTime.ParseExact(dtSearchDataTime.ToString("dd.MM.yyyy"), "dd.MM.yyyy", null);
                }

                return dtFoundDateTime == dtSearchDataTime;
            }
            else
                return strFoundValue == condition.Value;

            return false;
        }
        #endregion
    }
}
