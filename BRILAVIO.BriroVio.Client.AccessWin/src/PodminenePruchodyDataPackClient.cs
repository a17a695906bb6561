/*
 * Links the conditional-passages control to its parent record. When the parent or the control
 * changes, SetType picks the object type from the parent record's class, and a parent change also
 * hands the parent record to the control.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable]
    public class PodminenePruchodyDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "PodminenePruchody";
        }

        protected override void OnEmbeddedDataPackParentChange(EmbeddedDataPack dataPack)
        {
            SetType();
            // The parent record is taken from the dataPack argument, not from DataPack; without a
            // control it is not passed on.
            if (EmbeddedControl != null)
                ((PodminenePruchodyControl)EmbeddedControl).ParentRecord = dataPack.ParentRecord;
        }

        protected override void OnEmbeddedControlChange()
        {
            SetType();
        }

        /// <summary>
        /// Osoba maps to Osoby, Vozidlo to Vozidla and OrganizacniStruktura to Vse_HwStruktura; any
        /// other parent leaves TypObjekt unchanged.
        /// </summary>
        private void SetType()
        {
            if (EmbeddedControl == null || DataPack.ParentRecord == null)
                return;

            // osoba
            if (DataPack.ParentRecord is Base.Osoba)
            {
                ((PodminenePruchodyControl)EmbeddedControl).TypObjekt = PruchodPravoTypObjekt.Osoby;
            }

            // vozidlo
            if (DataPack.ParentRecord is Base.Vozidlo)
            {
                ((PodminenePruchodyControl)EmbeddedControl).TypObjekt = PruchodPravoTypObjekt.Vozidla;
            }

            // zona
            if (DataPack.ParentRecord is Base.OrganizacniStruktura)
            {
                ((PodminenePruchodyControl)EmbeddedControl).TypObjekt = PruchodPravoTypObjekt.Vse_HwStruktura;
            }
        }
        #endregion 
    }
}
