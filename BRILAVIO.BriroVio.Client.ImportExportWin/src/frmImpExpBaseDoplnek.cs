using BRILAVIO.BriroVio.Client.ImportExportWin;

namespace BRILAVIO.BriroVio.Client.ImportExportModulesWin
{
    /// <summary>
    /// Základ formulářů doplňku pravidla mapování (MapovaniSloupcuItem.Doplnek) modulu importu a
    /// exportu. Doplněk se upravuje na místě: OK přenese hodnoty polí do DoplnekDataSource a
    /// volající jej pak serializuje.
    /// </summary>
    public abstract class frmImpExpBaseDoplnek : frmImpExpDialog
    {
        private object doplnekDataSource;

        /// <summary>
        /// Jméno třídy doplňku pro Type.GetType (s názvem sestavy).
        /// </summary>
        public abstract string DoplnekClassName { get; }

        /// <summary>
        /// Nový doplněk; null, když modul žádný doplněk nemá.
        /// </summary>
        public abstract object GetNewDoplnek();

        public object DoplnekDataSource
        {
            get { return doplnekDataSource; }
            set
            {
                doplnekDataSource = value;
                NactiDoplnek(value);
            }
        }

        protected abstract void NactiDoplnek(object doplnek);

        protected abstract void UlozDoplnek(object doplnek);

        protected override void Uloz()
        {
            UlozDoplnek(doplnekDataSource);
        }
    }
}
