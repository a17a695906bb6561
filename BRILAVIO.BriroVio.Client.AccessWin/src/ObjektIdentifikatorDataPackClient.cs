/*
 * Validates and prepares the identifiers assigned to an object record that is embedded in a parent
 * Osoba or Vozidlo record. Whenever the parent or the embedded control changes, SetType tells the
 * ObjektIdentifikatorControl which agenda it serves. Before saving, ValidateData walks the
 * assigned identifiers, pads each internal number to 13 characters and asks IdentifikatorClient
 * whether that number is already issued to another holder.
 */
using System;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable]
    public class ObjektIdentifikatorDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "ObjektIdentifikator";
        }

        protected override void OnEmbeddedDataPackParentChange(EmbeddedDataPack dataPack)
        {
            SetType();
        }

        protected override void OnEmbeddedControlChange()
        {
            SetType();
        }

        /// <summary>
        /// Maps the parent record's type to the control's Agenda: Osoba gives KodAgenda.Osoba,
        /// Vozidlo gives KodAgenda.Vozidlo, and any other type leaves Agenda as it was. Both hooks
        /// call it, and the guard makes it a no-op until the pack, the control and the parent all
        /// exist.
        /// </summary>
        private void SetType()
        {
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null) return;

            // osoba
            if (DataPack.ParentRecord is Base.Osoba)
            {
                ((ObjektIdentifikatorControl)EmbeddedControl).Agenda = KodAgenda.Osoba;
            }

            // vozidlo
            if (DataPack.ParentRecord is Base.Vozidlo)
            {
                ((ObjektIdentifikatorControl)EmbeddedControl).Agenda = KodAgenda.Vozidlo;
            }
        }
        #endregion
        #region ValidateData...
        /// <summary>
        /// Stops at the first failing identifier with a message and false, so identifiers after it
        /// are neither padded nor looked up.
        /// </summary>
        public override bool ValidateData()
        {
            Access.IdentifikatorClient identifikatorClient = new BRILAVIO.BriroVio.Client.Access.IdentifikatorClient();
            BRILAVIO.BriroVio.Client.Access.ObjektIdentifikator objektIdentifikator = (BRILAVIO.BriroVio.Client.Access.ObjektIdentifikator)DataPack.Data;
            if (objektIdentifikator != null && objektIdentifikator.IdentifikatoryPrirazene != null)
            {
                foreach (BRILAVIO.BriroVio.Client.Access.Identifikator itemIdentifikator in objektIdentifikator.IdentifikatoryPrirazene)
                {
                    // An internal number must be 1 to 13 characters long; null, empty or longer
                    // values are rejected before any lookup.
                    if (string.IsNullOrEmpty(itemIdentifikator.InterniCislo) || itemIdentifikator.InterniCislo.Length > 13)
                    {
                        string text = string.Format(ResourceManager.ObjectRM.GetString("Access_Identifikator_NeplatneInterniCislo"), itemIdentifikator.InterniCislo);
                        DevExpress.XtraEditors.XtraMessageBox.Show(text, ResourceManager.ObjectRM.GetString("ApplicationName"),
                                            System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Exclamation,
                                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    if (itemIdentifikator.InterniCislo.Length < 13)
                    {
                        // Padding writes back into the item, e.g. "4711" becomes "0000000004711",
                        // so the lookup and the stored data use the same 13-character form.
                        itemIdentifikator.InterniCislo = itemIdentifikator.InterniCislo.PadLeft(13, '0');
                    }
                    Access.Identifikator databaseIdentifikator = identifikatorClient.Get(itemIdentifikator.InterniCislo);

                    // A duplicate is an identifier in state Vydani whose holder is a different
                    // record than this parent; one issued to the same parent, or one in any other
                    // state, passes.
                    if (databaseIdentifikator != null
                        && databaseIdentifikator.Stav == IdentifikatorStav.Vydani
                        && databaseIdentifikator.Drzitel.IdRecord != DataPack.ParentRecord.IdRecord)
                    {
                        string text = string.Format(ResourceManager.ObjectRM.GetString("Access_Identifikator_DuplicityInterniCisloError"), itemIdentifikator.InterniCislo);
                        DevExpress.XtraEditors.XtraMessageBox.Show(text, ResourceManager.ObjectRM.GetString("ApplicationName"),
                                            System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Exclamation,
                                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
