using System;
using System.Resources;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Ikony menu editačního formuláře (indexy malých ikon).
    /// </summary>
    public enum MenuIcon
    {
        Novy = 0,
        Zavrit = 2,
        Zaznam_smazat = 3,
        Obnovit = 14,
        Zaznam_ulozit = 23,
        Zaznam_ulozit_novy = 24,
        Zaznam_ulozit_zavrit = 25
    }

    /// <summary>
    /// Ikony sloupců seznamů (indexy malých ikon).
    /// </summary>
    public enum IconResource
    {
        TransferIcon = 108,
        IkonaZMenu = 121
    }

    /// <summary>
    /// Ikony nabídek rozvržení a přenosu (indexy malých ikon).
    /// </summary>
    public enum BrilavioAllIcons
    {
        Remove = 3,
        GridMenu = 12,
        Save = 117,
        Clear = 118,
        Add = 120
    }

    /// <summary>
    /// Klíče textů menu seznamu.
    /// </summary>
    public enum WebResourceKeyEnum
    {
        FormMenuItem_bbiZaznamNovy,
        FormMenuItem_bbiZaznamSmazat,
        FormMenuItem_bbiZaznamObnovitData,
        Web_GridLayout_ColSelect
    }

    /// <summary>
    /// Texty webového klienta (WebResourceManager.resx) a adresy ikon: malé ikony jsou soubory
    /// {index}.png ve ~/support/images/icons/Small/, ikony přístupu ve ~/support/images/icons/Access/.
    /// </summary>
    public static class WebResourceManager
    {
        private const string SmallIconsUrl = "~/support/images/icons/Small/";
        private const string AccessIconsUrl = "~/support/images/icons/Access/";

        private static readonly ResourceManager resources = new ResourceManager(typeof(WebResourceManager));

        /// <summary>
        /// Ikony tlačítek editace v řádcích tabulek.
        /// </summary>
        public enum Icons
        {
            Editace_zrusit = 3,
            Editace_potvrdit = 23,
            Editace = 121
        }

        /// <summary>
        /// Text ke klíči; null, když klíč text nemá (volající pak použijí vlastní náhradu).
        /// </summary>
        public static string GetString(string key)
        {
            return key == null ? null : resources.GetString(key);
        }

        public static string GetString(WebResourceKeyEnum key)
        {
            return GetString(key.ToString());
        }

        /// <summary>
        /// Jméno souboru malé ikony (volající před něj dávají cestu ke složce ikon).
        /// </summary>
        public static string GetIconUrl(int index)
        {
            return index.ToString() + ".png";
        }

        public static string GetIconWithRelativeUrl(int index)
        {
            return SmallIconsUrl + GetIconUrl(index);
        }

        public static string GetIconWithRelativeUrl(Enum icon)
        {
            return GetIconWithRelativeUrl(Convert.ToInt32(icon));
        }

        public static string GetAccessIconWithRelativeUrl(int index)
        {
            return AccessIconsUrl + GetIconUrl(index);
        }
    }
}
