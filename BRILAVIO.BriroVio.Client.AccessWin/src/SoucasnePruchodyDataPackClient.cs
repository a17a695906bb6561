/*
 * Links the simultaneous-passages control to a parent Osoba or Vozidlo. SetType sets the control's
 * object type on parent and control changes, and a parent change also passes the parent record to
 * the control.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable]
    public class SoucasnePruchodyDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "SoucasnePruchody";
        }

        protected override void OnEmbeddedDataPackParentChange(EmbeddedDataPack dataPack)
        {
            SetType();
            // The parent record is passed on even when it is null, whereas SetType skips a missing
            // parent.
            if (DataPack != null && EmbeddedControl != null)
                ((SoucasnePruchodyControl)EmbeddedControl).ParentRecord = DataPack.ParentRecord;
        }

        protected override void OnEmbeddedControlChange()
        {
            SetType();
        }

        /// <summary>
        /// Osoba gives Osoby and Vozidlo gives Vozidla; any other parent leaves TypObjekt
        /// unchanged.
        /// </summary>
        private void SetType()
        {
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null) return;

            // osoba
            if (DataPack.ParentRecord is Base.Osoba)
            {
                ((SoucasnePruchodyControl)EmbeddedControl).TypObjekt = PruchodPravoTypObjekt.Osoby;
            }

            // vozidlo
            if (DataPack.ParentRecord is Base.Vozidlo)
            {
                ((SoucasnePruchodyControl)EmbeddedControl).TypObjekt = PruchodPravoTypObjekt.Vozidla;
            }
        }
        #endregion
    }
}
