/*
 * Resolves a display name for an address-point property. It uses the explicit Nazev when that is
 * non-empty, otherwise a localized text looked up by Kod, and as a last resort the Kod itself.
 */
using System.Text;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public static class AdresovyBodVlastnostExtension
    {
        public static string Nazev(this AdresovyBodVlastnost adresovyBodVlastnost)
        {
            string nazev = null;
            if (string.IsNullOrEmpty(adresovyBodVlastnost.Nazev))
            {
                // For Kod v3000 the detail key AgendaItemPrvek_AdresovyBod_v3000_Detail is tried
                // first, then the same key without _Detail when the lookup yields null.
                nazev = string.Format("AgendaItemPrvek_AdresovyBod_{0}_Detail", adresovyBodVlastnost.Kod);
                nazev = GlobalWin.ResourceManager.ObjectRM.GetString(nazev);
                if (nazev == null)
                {
                    nazev = string.Format("AgendaItemPrvek_AdresovyBod_{0}", adresovyBodVlastnost.Kod);
                    nazev = GlobalWin.ResourceManager.ObjectRM.GetString(nazev);
                }
            }
            else
            {
                nazev = adresovyBodVlastnost.Nazev;
            }
            if (nazev == null)
            {
                nazev = adresovyBodVlastnost.Kod;
            }
            return nazev;
        }
    }
}
