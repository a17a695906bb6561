using System;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Uložený pohled (rozvržení) seznamu nebo editačního formuláře agendy. VisibleForAll: pohled vidí
    /// všichni uživatelé, jinak jen jeho autor (IdUzivatel). Basic: null = není základní, false = základní
    /// pro autora, true = základní pro každého, kdo pohled vidí. Value (rozvržení) nese jen ukládaný pohled,
    /// načtené pohledy ho mají null (čte se GetListOrEditLayoutValue).
    /// </summary>
    [Serializable]
    public class ListOrEditLayoutItem
    {
        public ListOrEditLayoutItem(Guid idLayout, int idAgenda, bool list, bool history, string name, bool visibleForAll, bool? basic, Guid idUzivatel, byte[] value)
        {
            IdLayout = idLayout;
            IdAgenda = idAgenda;
            List = list;
            History = history;
            Name = name;
            VisibleForAll = visibleForAll;
            Basic = basic;
            IdUzivatel = idUzivatel;
            Value = value;
        }

        public Guid IdLayout { get; private set; }
        public int IdAgenda { get; private set; }
        public bool List { get; private set; }
        public bool History { get; private set; }
        public string Name { get; private set; }
        public bool VisibleForAll { get; private set; }
        public bool? Basic { get; private set; }
        public Guid IdUzivatel { get; private set; }
        public byte[] Value { get; private set; }

        public bool IsBasicForUser(Guid idUzivatel)
        {
            return Basic == true || (Basic == false && IdUzivatel == idUzivatel);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
