using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Druh práva k agendě (IdPravoTyp); podle vlastního jména se hledá text AgendaPravo_{jméno}.
    /// Položky nabídek píší právo, které je povoluje, pod různými jmény; jména jednoho práva mají
    /// stejnou hodnotu (vlastní jméno je v řádku na místě, které najde ToString).
    /// </summary>
    public enum OptionTypeAgenda
    {
        NotSet = None, Clear = None, Ok = None, None = 0,
        View = Prohlizet, AgModifyAgenda = Prohlizet, Pass = Prohlizet, Prohlizet = 1,
        Create = Novy, New = Novy, Insert = Novy, Novy = 2, ApplyToNew = Novy, F2 = Novy, OptionNo = Novy,
        Editovat = 3, Edit = Editovat, ApplyToUpdate = Editovat, Paste = Editovat, Aggregation = Editovat, DesignItemFeedback = Editovat,
        Delete = Mazat, Remove = Mazat, Mazat = 4, OptionRights = Mazat,
        Tisk = 5, Print = Tisk,
        ObnovitZaznam = 6, CanRestore = ObnovitZaznam,
        EditovatZobrazeni = 7, SpravaVybranychZobrazeni = EditovatZobrazeni, ColsetGridLayout = EditovatZobrazeni
    }

    /// <summary>
    /// Právo k záznamu: žádné, otevřít (prohlížet), vše.
    /// </summary>
    public enum OptionTypeRecord
    {
        None = 0, NotSet = None, Ok = None,
        Open = 1,
        All = 2, Add = All
    }

    /// <summary>
    /// Právo uživatele k jednomu druhu práva agendy (IdPravoTyp je hodnota OptionTypeAgenda).
    /// </summary>
    [Serializable]
    public class AgendaPravoApplyItem : BaseObject
    {
        public AgendaPravoApplyItem(int idPravoTyp, bool option)
        {
            IdPravoTyp = idPravoTyp;
            Option = option;
        }

        public int IdPravoTyp { get; private set; }
        public bool Option { get; private set; }
    }
}
