using System;
using System.Text;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
    /// <summary>
    /// Rozsiruje tridu (adresove polozky v systemu)
    /// </summary>
    public static class AdresovyBodVlastnostExtension
    {
        /// <summary>
        /// popisek adresove polozky
        /// </summary>
        /// <param name="adresovyBodVlastnost">Adresova polozka</param>
        /// <returns>nazev</returns>
        public static string Nazev(this AdresovyBodVlastnost adresovyBodVlastnost)
        {
            // The name is chosen in this order: the item's own Nazev, the "_Detail" resource, the
            // plain resource, and finally Kod. An empty Nazev counts as missing. Example: for Kod
            // "A1" the first key tried is "AgendaItemPrvek_AdresovyBod_A1_Detail".
            string nazev = null;

            if (String.IsNullOrEmpty(adresovyBodVlastnost.Nazev))
            {
                //nejdriv se bude hledat nazev s priponou _Detail a pokud tento najde, bude se pouzivat
                nazev = string.Format("AgendaItemPrvek_AdresovyBod_{0}_Detail", adresovyBodVlastnost.Kod);
                nazev = GlobalWeb.WebResourceManager.GetString(nazev);
                if (nazev == null)
                {
                    nazev = string.Format("AgendaItemPrvek_AdresovyBod_{0}", adresovyBodVlastnost.Kod);
                    nazev = GlobalWeb.WebResourceManager.GetString(nazev);
                }
            }
            else
                nazev = adresovyBodVlastnost.Nazev;

            if (nazev == null)
                nazev = adresovyBodVlastnost.Kod;

            return nazev;
        }


    }
}
