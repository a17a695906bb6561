using System;
using System.Security.Permissions;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Catering;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Třída reprezentující datový objekt typů jídel druhu jídla.
	/// </summary>
    [Serializable]
    public class DruhJidlaTypyJidelDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
	{
		#region Virtual members
		/// <summary>
		/// Parametrizace prvku.
		/// </summary>
		protected override string GetPrvekAlias()
		{
			return "DpDruhJidlaTypy";
		}
		#endregion
	}

    /// <summary>
    /// Třída reprezentující datový objekt fotografií pokrmu.
    /// </summary>
    [Serializable]
    public class CateringFotografieDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
    {
        #region Virtual members
        /// <summary>
        /// Parametrizace prvku.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpCateringFotografie";
        }

        /// <summary>
        /// Událost DataPack parenta.
        /// </summary>
        protected override void OnEmbeddedDataPackParentChange(BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack dataPack)
        {
            // Both events lead here, so the agenda is set whichever of the parent record and the
            // control arrives last.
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
            // Nothing happens until the data pack, its parent record and the control all exist.
            if (base.DataPack == null || base.EmbeddedControl == null || base.DataPack.ParentRecord == null) return;
            // Only a Pokrm parent sets AG033_Pokrm, and the control must then be a
            // FotografieControl or the cast throws. Other parents leave Agenda unchanged.
            if (!(base.DataPack.ParentRecord is Pokrm)) return;

            // Pokrm
            ((BRILAVIO.BriroVio.Client.BaseWin.FotografieControl)base.EmbeddedControl).Agenda = KodAgenda.AG033_Pokrm;
        }
        #endregion
    }

    /// <summary>
    /// Třída reprezentující datový objekt jídel jídelníčku.
    /// </summary>
    [Serializable]
    public class CateringJidelnicekJidloDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
    {
        #region Virtual members
        /// <summary>
        /// Parametrizace prvku.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpCateringJidelnicekJidlo";
        }

        /// <summary>
        /// Událost DataPack parenta.
        /// </summary>
        protected override void OnEmbeddedDataPackParentChange(BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack dataPack)
        {
            // As above, both events call SetType so that the order of setting parent and control
            // does not matter.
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
            // This returns early until the data pack, its parent record and the control are all
            // present.
            if (base.DataPack == null || base.EmbeddedControl == null || base.DataPack.ParentRecord == null) return;
            // Only a Jidelnicek parent sets AG037_JidelnicekJidlo, and the control must then be a
            // JidelnicekTabControl.
            if (!(base.DataPack.ParentRecord is Jidelnicek)) return;

            // Jídelníček
            if (base.DataPack.ParentRecord is Jidelnicek)
            {
                ((JidelnicekTabControl)base.EmbeddedControl).Agenda = KodAgenda.AG037_JidelnicekJidlo;
            }
        }
        #endregion
    }


    /// <summary>
    /// Třída reprezentující datový objekt skupin pokrmu.
	/// </summary>
    [Serializable]
    public class PokrmSkupinyPokrmuDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
	{
		#region Virtual members
		/// <summary>
		/// Parametrizace prvku.
		/// </summary>
		protected override string GetPrvekAlias()
		{
			return "DpPokrmSkupinyPokrmu";
		}
		#endregion
	}

    /// <summary>
    /// Třída reprezentující datový objekt seznamu parametrů kategorie.
	/// </summary>
    [Serializable]
    public class SeznamParametruKategorieDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
	{
		#region Virtual members
		/// <summary>
		/// Parametrizace prvku.
		/// </summary>
		protected override string GetPrvekAlias()
		{
			return "DpSeznamParametruKategorie";
		}

        /// <summary>
        /// Událost DataPack parenta.
        /// </summary>
        protected override void OnEmbeddedDataPackParentChange(BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack dataPack)
        {
            // Both events call SetType so that the agenda gets set regardless of which of parent
            // and control comes last.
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
            // Nothing is set until the data pack, its parent record and the control all exist.
            if (base.DataPack == null || base.EmbeddedControl == null || base.DataPack.ParentRecord == null) return;
            // Only a Kategorie parent sets AG038_SeznamParametru. Other parents leave it untouched.
            if (!(base.DataPack.ParentRecord is Kategorie)) return;

            // Kategorie
            if (base.DataPack.ParentRecord is Kategorie)
            {
                base.EmbeddedControl.Agenda = KodAgenda.AG038_SeznamParametru;
                // parametry upravují kategorii tohoto balíku (její kód, název, stav a poznámku)
                base.EmbeddedControl.ParentRecord = base.DataPack.ParentRecord;
            }
        }
        #endregion
    }


    /// <summary>
    /// Třída reprezentující datový objekt pokrmů skupiny pokrmů.
	/// </summary>
    [Serializable]
    public class SkupinaPokrmuPokrmyDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
	{
		#region Virtual members
		/// <summary>
		/// Parametrizace prvku.
		/// </summary>
		protected override string GetPrvekAlias()
		{
			return "DpSkupinaPokrmuPokrmy";
		}
		#endregion
	}


	/// <summary>
    /// Třída reprezentující datový objekt výdejen typu jídla.
	/// </summary>
    [Serializable]
    public class TypJidlaVydejnyDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
	{
		#region Virtual members
		/// <summary>
		/// Parametrizace prvku.
		/// </summary>
		protected override string GetPrvekAlias()
		{
			return "DpTypJidlaVydejny";
		}
		#endregion
	}

    /// <summary>
    /// Třída reprezentující datový objekt typů jídel výdejny.
    /// </summary>
    [Serializable]
    public class VydejnaTypyJidelDataPackClient : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient
    {
        #region Virtual members
        /// <summary>
        /// Parametrizace prvku.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            // This alias matches the one returned by VydejnyTypyJidelControl.GetPrvekAlias.
            return "DpVydejnaTypyJidel";
        }
        #endregion
    }
}
