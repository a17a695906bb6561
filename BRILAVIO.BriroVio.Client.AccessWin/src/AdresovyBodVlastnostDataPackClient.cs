/*
 * Validates the embedded list of address-point properties before it is accepted. It looks entries
 * up by their Kod, checks required values and conditional dependencies, and collects one resource
 * key for each failed check. If any check fails, it shows a single warning box listing the
 * localized names and returns false; otherwise it returns true. GetPrvekAlias returns the fixed
 * alias for this kind of pack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable()]
    public class AdresovyBodVlastnostDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "AdresovyBodVlastnost";
        }

        public override bool ValidateData()
        {
            // Holds the resource keys of failed checks; its count alone decides the return value
            // and whether the warning box appears.
            List<string> toValidate = new List<string>();

            string message;

            // With no pack, no data or no parent record there is nothing to check, so validation
            // passes without any message.
            if (DataPack == null || DataPack.Data == null || DataPack.ParentRecord == null)
            {
                return true;
            }
            if (!DataPack.ParentRecord.IsNewCopy && ((List<AdresovyBodVlastnost>)DataPack.Data) == null)
            {
                toValidate.Add("AgendaItemPrvek_AdresovyBod_v1010");
            }
            else if (((List<AdresovyBodVlastnost>)DataPack.Data) == null)
            {
                toValidate.Add("AgendaItemPrvek_AdresovyBod_v1010");
            }
            else
            {
                // Each lookup takes the first entry with the given Kod, so the list must hold an
                // entry for every Kod looked up here; indexing an empty result throws. A null
                // Hodnota for v1010 counts as missing.
                var item = ((List<AdresovyBodVlastnost>)DataPack.Data).Where(_item => _item.Kod == "v1010").ToList()[0];
                if (item.Hodnota == null)
                {
                    toValidate.Add("AgendaItemPrvek_AdresovyBod_v1010");
                }

                item = ((List<AdresovyBodVlastnost>)DataPack.Data).Where(_item => _item.Kod == "v3000").ToList()[0];
                // The as-cast yields null for a missing or non-boolean value, so only a boxed true
                // makes the v3010 text required; an empty string counts as missing.
                if ((item.Hodnota as bool?) == true)
                {
                    item = ((List<AdresovyBodVlastnost>)DataPack.Data).Where(_item => _item.Kod == "v3010").ToList()[0];
                    if (string.IsNullOrEmpty(item.Hodnota as string))
                    {
                        toValidate.Add("Access_Validation_AdresovyBod_v3010");
                    }
                }

                // Same rule for v4000: when it is true, the text under v4010 must be non-empty.
                item = ((List<AdresovyBodVlastnost>)DataPack.Data).Where(_item => _item.Kod == "v4000").ToList()[0];
                if ((item.Hodnota as bool?) == true)
                {
                    item = ((List<AdresovyBodVlastnost>)DataPack.Data).Where(_item => _item.Kod == "v4010").ToList()[0];
                    if (string.IsNullOrEmpty(item.Hodnota as string))
                    {
                        toValidate.Add("Access_Validation_AdresovyBod_v4010");
                    }
                }

                item = ((List<AdresovyBodVlastnost>)DataPack.Data).Where(_item => _item.Kod == "v1020").ToList()[0];
                if ((item.Hodnota as bool?) == true)
                {
                    // Relies on the parent record being an AdresovyBod; when v1020 is true, that
                    // record must have a KomunikacniLinka set.
                    if((this.DataPack.ParentRecord as AdresovyBod).KomunikacniLinka == null)
                    {
                        toValidate.Add("AgendaItemPrvek_AdresovyBod_KomunikacniLinka");
                    }
                }
            }

            if (toValidate.Count > 0)
            {
                message = ResourceManager.ObjectRM.GetString("Access_Validation_AdresovyBod_Required");

                foreach (string s in toValidate)
                {
                    // Each localized name goes on its own line followed by a comma, and the final
                    // comma is cut below, so two keys A and B give the header, newline, A comma,
                    // newline, B.
                    message += Environment.NewLine + ResourceManager.ObjectRM.GetString(s) + ",";
                }
                message = message.Substring(0, message.Length - 1);
                XtraMessageBox.Show(message, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            return toValidate.Count <= 0;
        }
    }
}
