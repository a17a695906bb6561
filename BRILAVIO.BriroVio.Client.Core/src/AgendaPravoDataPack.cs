using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Volba práva (OptionResult) u práv agendy Uživatelé: udělené přímo (Tree) nebo z rolí (TreeRole).
    /// </summary>
    public enum AgendaPravoOption
    {
        Tree = 1,
        TreeRole = 3
    }

    /// <summary>
    /// Práva k agendám rodičovské role nebo uživatele; DataRole jsou role, jejichž práva se mají
    /// zdědit, když je AgendaPravoInheritToHandle nastaveno.
    /// </summary>
    [System.Serializable]
    public class AgendaPravoDataPack : BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack
    {
        public bool AgendaPravoInheritToHandle { get; set; }

        public List<Role> DataRole { get; set; }

        protected override string GetPrvekAlias()
        {
            return "AgendaPravo";
        }

        protected override object LoadData(System.Guid idUser)
        {
            List<AgendaPravoItem> result = null;
            // Only Role and Uzivatel parents load rights; any other parent returns null.
            if (ParentRecord is Role)
                result = new RoleClient().GetAgendaPravo((Role)ParentRecord);
            if (ParentRecord is Uzivatel)
                result = new UzivatelClient().GetAgendaPravo((Uzivatel)ParentRecord);
            return result;
        }
    }
}
