/*
 * Checks a list of access-calendar items for repeated dates before saving. GetDuplicityDays builds
 * a comma-separated list of the dates that occur more than once. ValidateData shows that list in a
 * message and fails when it is not empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable]
    public class PristupovyKalendarPolozkaDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "PristupovyKalendarPolozka";
        }
        #endregion

        #region Validate...
        public override bool ValidateData()
        {
            // kontrola duplicity
            string duplicityDate = GetDuplicityDays();
            // All duplicated dates appear in one message rather than one message per date.
            if (duplicityDate != string.Empty)
            {
                XtraMessageBox.Show(string.Format(ResourceManager.ObjectRM.GetString("Access_Validation_PristupovyKalendar_Polozky"), duplicityDate),
                                        ResourceManager.ObjectRM.GetString("ApplicationName"), System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            return duplicityDate == string.Empty;
        }

        /// <summary>
        /// Returns an empty string when there is no pack or no data, and ValidateData treats that
        /// as valid.
        /// </summary>
        private string GetDuplicityDays()
        {
            if (DataPack == null || DataPack.Data == null)
                return string.Empty;

            List<PristupovyKalendarPolozka> datas = (List<PristupovyKalendarPolozka>)DataPack.Data;
            string retVal = string.Empty;
            foreach (PristupovyKalendarPolozka record in datas)
            {
                // Each duplicated date is listed once. For items on days A, A, B, A, the first A
                // is added, the later A items are skipped because A's text is already in the
                // result, and B occurs once, so it is left out; the result is just A.
                if (retVal.IndexOf(record.Datum.ToShortDateString()) < 0 && datas.Where(item => item.Datum == record.Datum).ToList().Count > 1)
                {
                    retVal += retVal == string.Empty ? string.Empty : ", ";
                    retVal += record.Datum.ToShortDateString();
                }
            }
            return retVal;
        }
        #endregion
    }
}
