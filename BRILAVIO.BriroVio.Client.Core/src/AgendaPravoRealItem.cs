using System;

using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Výsledné (zděděné z rolí a přímé) právo uživatele v témž tvaru jako AgendaPravoItem.
    /// </summary>
    [Serializable]
    public class AgendaPravoRealItem : AgendaPravoItem
    {
        public AgendaPravoRealItem(string keyField, string parentField, string columnAlias, int imageIndex, int sort,
            bool isPrvek, bool isPravo, bool isAgenda, bool isSkupina, int idSkupina, int? idAgenda, int? idPravoTyp,
            int? idPrvek, int? zavislost, UzivatelskySloupecDefinice userColumnDefinition, string userColumnCaption)
            : base(keyField, parentField, columnAlias, imageIndex, sort, isPrvek, isPravo, isAgenda, isSkupina, idSkupina,
                idAgenda, idPravoTyp, idPrvek, zavislost, userColumnDefinition, userColumnCaption)
        {
        }
    }
}
