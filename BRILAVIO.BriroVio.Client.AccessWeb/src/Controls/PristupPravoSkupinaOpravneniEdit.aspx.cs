namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    /// <summary>
    /// Okno práv přístupu skupiny oprávnění (PristupPravoSkupinaOpravneniCtrl): strom práv jako u identifikátoru, nad balíkem skupiny.
    /// </summary>
    public class PristupPravoSkupinaOpravneniEdit : PristupPravoIdentifikatorEdit
    {
        protected override string PrvekAlias => "PristupPravoSkupinaOpravneni";
    }
}
