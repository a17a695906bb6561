/*
 * Embedded data-pack clients for the two sides of the object/activity link.
 * ObjektCinnostDataPackClient binds the "ObjektCinnost" element. Whenever the parent record or the
 * embedded control changes, it sets the ObjektCinnostControl agenda from the parent's type. Before
 * data is accepted, it checks every activity row and stops at the first one that fails, showing a
 * warning box. CinnostObjektDataPackClient only supplies its own element alias and otherwise keeps
 * the base-class behaviour.
 */
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class ObjektCinnostDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "ObjektCinnost";
        }

        protected override void OnEmbeddedDataPackParentChange(BaseObjects.EmbeddedDataPack dataPack)
        {
            SetType();
        }

        protected override void OnEmbeddedControlChange()
        {
            SetType();
        }

        private void SetType()
        {
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null)
                return;
            // These are three independent checks rather than else-ifs; a parent of any other type
            // leaves the agenda unchanged.
            if (DataPack.ParentRecord is OrganizacniStruktura)
                ((ObjektCinnostControl)EmbeddedControl).Agenda = KodAgenda.SPRAVA_ORG_STRUKTURY;
            if (DataPack.ParentRecord is Osoba)
                ((ObjektCinnostControl)EmbeddedControl).Agenda = KodAgenda.SPRAVA_OSOB;
            if (DataPack.ParentRecord is Vozidlo)
                ((ObjektCinnostControl)EmbeddedControl).Agenda = KodAgenda.SPRAVA_VOZIDEL;
        }

        public override bool ValidateData()
        {
            bool result = Valid();
            return result;
        }

        /// <summary>
        /// Returns false at the first invalid row after showing one warning, so the user sees only
        /// the first problem even if several rows are wrong.
        /// </summary>
        private bool Valid()
        {
            // A missing pack or missing data counts as valid, so an element that was never loaded
            // does not block validation.
            if (DataPack == null || DataPack.Data == null)
                return true;
            // Data must really be a List<ObjektCinnost>; the direct cast throws if it holds any
            // other type.
            List<ObjektCinnost> data = (List<ObjektCinnost>)DataPack.Data;
            foreach (ObjektCinnost oc in data)
            {
                // An activity without a type is rejected before its dates are looked at.
                if (oc.Cinnost.Typ == null)
                {
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Base_Validation_ObjektCinnost_Typ"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return false;
                }
                // From 10 March to 1 March fails; equal From and To dates pass because only a
                // strictly later start is rejected.
                if (oc.Cinnost.DatumOd > oc.Cinnost.DatumDo)
                {
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Core_Validation_UserRole_ValidFromTo"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            return true;
        }
    }
}

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Objekty činnosti (prvek "CinnostObjekt" záznamu Cinnost): balík CinnostObjektDataPack v CinnostObjektControl,
    /// protějšek činností objektu (ObjektCinnostDataPackClient).
    /// </summary>
    public class CinnostObjektDataPackClient : EmbeddedDataPackClient
    {
        /// <summary>
        /// Only the alias differs; agenda handling and validation stay as the base class defines
        /// them.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "CinnostObjekt";
        }
    }
}
