using BRILAVIO.BriroVio.Client.ImportExportWin;

namespace BRILAVIO.BriroVio.Client.ImportExportModulesWin
{
    /// <summary>
    /// Základ formulářů parametrů modulu importu a exportu (MapovaniSloupcu.Parametry). OK dá do
    /// ParametryDataSource nový objekt s hodnotami polí, takže jej MapovaniSloupcu pozná jako
    /// změněný a serializuje; Storno nechá původní.
    /// </summary>
    public abstract class frmImpExpBaseParametry : frmImpExpDialog
    {
        private object parametryDataSource;

        /// <summary>
        /// Jméno třídy parametrů pro Type.GetType (s názvem sestavy).
        /// </summary>
        public abstract string ParametryClassName { get; }

        public object ParametryDataSource
        {
            get { return parametryDataSource; }
            set
            {
                parametryDataSource = value;
                NactiParametry(value);
            }
        }

        protected abstract void NactiParametry(object parametry);

        protected abstract object GetParametry();

        protected override void Uloz()
        {
            parametryDataSource = GetParametry();
        }
    }
}
