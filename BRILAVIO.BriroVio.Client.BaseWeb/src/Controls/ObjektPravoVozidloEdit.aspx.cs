namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    /// <summary>
    /// Stránka práv k vozidlům (otevírá ji ObjektPravoVozidloCtrl): táž jako práva k osobám, nad prvkem ObjektPravoVozidlo.
    /// </summary>
    public class ObjektPravoVozidloEdit : ObjektPravoOsobaEdit
    {
        protected override string PrvekAlias
        {
            get { return "ObjektPravoVozidlo"; }
        }
    }
}
