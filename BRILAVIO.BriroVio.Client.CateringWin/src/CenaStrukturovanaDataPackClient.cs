/*
 * Sets the agenda of a structured-price embedded control from the type of the data pack's parent
 * record: a TypJidla parent selects AG035_SpravaTypuJidel and a Pokrm parent selects AG033_Pokrm.
 * Both change callbacks run the same SetType, so the agenda is applied whichever of the pack or
 * the control becomes available last.
 */
using System;
using System.Security.Permissions;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Catering;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Třída reprezentující datový objekt strukturované ceny.
    /// </summary>
    [Serializable]
    public class CenaStrukturovanaDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
    {
        #region Virtual members
        /// <summary>
        /// Parametrizace prvku.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpCateringCenaStrukturovana";
        }

        /// <summary>
        /// Událost DataPack parenta.
        /// </summary>
        protected override void OnEmbeddedDataPackParentChange(BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack dataPack)
        {
            this.SetType();
        }

        /// <summary>
        /// Událost EmbeddedControl.
        /// </summary>
        protected override void OnEmbeddedControlChange()
        {
            this.SetType();
        }
        #endregion

        #region Čistě svoje
        /// <summary>
        /// Nastaví agendu.
        /// </summary>
        private void SetType()
        {
            // Until pack, control and parent record are all set this returns silently, and a later
            // change callback tries again.
            if (base.DataPack == null || base.EmbeddedControl == null || base.DataPack.ParentRecord == null) return;
            // Any other parent type leaves the agenda as it was. For these two, the control must
            // be a CenaEmbeddedControl or the cast throws.
            if (!(base.DataPack.ParentRecord is TypJidla) && !(base.DataPack.ParentRecord is Pokrm)) return;

            // Typ jídla
            if (base.DataPack.ParentRecord is TypJidla)
            {
                ((CenaEmbeddedControl)base.EmbeddedControl).Agenda = KodAgenda.AG035_SpravaTypuJidel;
            }

            // Pokrm
            if (base.DataPack.ParentRecord is Pokrm)
            {
                ((CenaEmbeddedControl)base.EmbeddedControl).Agenda = KodAgenda.AG033_Pokrm;
            }
        }
        #endregion
    }
}
