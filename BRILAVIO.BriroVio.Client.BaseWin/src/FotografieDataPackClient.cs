/*
 * Embedded data-pack client for the "Fotografie" element that tells its FotografieControl which
 * agenda it works in: person management when the parent record is an Osoba, vehicle management
 * when it is a Vozidlo. SetType runs on both parent and control changes and returns early until
 * both exist, so the agenda gets set whichever of them arrives last.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class FotografieDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "Fotografie";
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
            if (EmbeddedControl == null || DataPack == null || DataPack.ParentRecord == null)
                return;
            // Any other parent type leaves the control's current agenda as it is instead of
            // forcing a default.
            if (!(DataPack.ParentRecord is Osoba) && !(DataPack.ParentRecord is Vozidlo))
                return;
            ((FotografieControl)EmbeddedControl).Agenda = 
                (DataPack.ParentRecord is Osoba) ?
                KodAgenda.SPRAVA_OSOB :
                KodAgenda.SPRAVA_VOZIDEL;
        }
    }
}
