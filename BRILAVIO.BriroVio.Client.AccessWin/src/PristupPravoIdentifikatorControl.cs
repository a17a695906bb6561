using System;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Přístupová práva identifikátoru (prvek PristupPravoIdentifikator formuláře identifikátoru):
    /// stejný seznam práv jako u skupiny oprávnění.
    /// </summary>
    public class PristupPravoIdentifikatorControl : PristupPravoSkupinaOpravneniControl
    {
        protected override Type Type { get { return typeof(PristupPravoIdentifikatorControl); } }

        protected override string GetPrvekAlias()
        {
            return "PristupPravoIdentifikator";
        }

        protected override string GetCaption()
        {
            string caption = ResourceManager.ObjectRM.GetString(String.Format("AgendaItemPrvek_Identifikator_{0}", GetPrvekAlias()));
            return caption ?? GetPrvekAlias();
        }
    }
}
