using System;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using System.Web.UI;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Třída reprezentující Klienta, který se stará o nastavení embeddovaného controlu a plnění dat z datapacku z/do embeddovaného controlu.
    /// </summary>
    public abstract class WebEmbeddedDataPackClient
    {
        /// <summary>
        /// Links one embedded control to one datapack. Control changes are copied into the pack,
        /// and the pack is reloaded for the current user and pushed into the control once it is
        /// shown.
        /// </summary>
        private WebEmbeddedDataPack dataPack;
        /// <summary>
        /// Identifikátor prvku.
        /// </summary>
        public string PrvekAlias
        {
            get
            {
                return GetPrvekAlias();
            }
        }
        private WebEmbeddedControl embeddedControl;
        /// <summary>
        /// Datapack, který bude klient spravovat.
        /// </summary>
        public WebEmbeddedDataPack DataPack
        {
            get
            {
                return dataPack;
            }
            set
            {
                dataPack = value;
            }
        }
        /// <summary>
        /// Instance embeddedControlu, se kterým klient pracuje.
        /// </summary>
        public WebEmbeddedControl EmbeddedControl
        {
            get
            {
                return embeddedControl;
            }
            set
            {
                // If the control is not shown yet or DataPack is still null, loading waits for
                // OnShow. DataPack must be set before that event fires.
                embeddedControl = value;
                // uloží obsah embeddedControlu do datapacku
                embeddedControl.DataChange += new EventHandler(embeddedControl_DataChange);
                // načte obsah datapacku do embeddedControlu pokud byl již (je) control zobrazen, pokud ne, pak se musí čekat na jeho zobrazení.
                if (embeddedControl.Shown && DataPack != null)
                {
                    // Reloading first means the control gets the current data for WebUser.IdUser,
                    // not a stale copy.
                    DataPack.ReLoadData(WebUser.IdUser);
                    EmbeddedControl.Data = DataPack.Data;
                }
                else
                {
                    embeddedControl.OnShow += new EventHandler(embeddedControl_OnShow);
                }
            }
        }
        /// <summary>
        /// Stránka na které se klient nachází.
        /// </summary>
        public System.Web.UI.Page Page { get; set; }
        /// <summary>
        /// Metoda pro nastavení datapacku, když se zobrazí embedded control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void embeddedControl_OnShow(object sender, EventArgs e)
        {
            DataPack.ReLoadData(WebUser.IdUser);
            EmbeddedControl.Data = dataPack.Data;
        }
        /// <summary>
        /// Metoda pro nastavení dat datapacku z embeddedControlu při jejich změně.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void embeddedControl_DataChange(object sender, EventArgs e)
        {
            // Every change in the control replaces the whole Data of the pack.
            DataPack.Data = EmbeddedControl.Data;
        }
        /// <summary>
        /// Metoda z vrací alias prvku, kterého se týká embeddedControl.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetPrvekAlias();
        /// <summary>
        /// Metoda pro kontrolu dat.
        /// </summary>
        public virtual bool ValidateData()
        {
            // Accepts all data by default. Derived clients override this to check it.
            return true;
        }
    }
}
