using System;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Položka stromu konfigurace prvků agend (skupina, agenda nebo prvek); u prvku nastavuje
    /// povinnost (RequireCustom) a kontrolu duplicity (CheckDuplicity).
    /// </summary>
    [Serializable]
    public class AgendaPrvekConfig : BaseObject
    {
        private bool? checkDuplicity;
        private bool? requireCustom;

        public AgendaPrvekConfig(string keyField, string parentField, string columnAlias, int imageIndex, int sort,
            bool isPrvek, bool isAgenda, bool isSkupina, int idSkupina, int? idAgenda, int? idPrvek, bool? requireSystem,
            UzivatelskySloupecDefinice userColumnDefinition, string userColumnCaption)
        {
            KeyField = keyField;
            ParentField = parentField;
            ColumnAlias = columnAlias;
            ImageIndex = imageIndex;
            Sort = sort;
            IsPrvek = isPrvek;
            IsAgenda = isAgenda;
            IsSkupina = isSkupina;
            IdSkupina = idSkupina;
            IdAgenda = idAgenda;
            IdPrvek = idPrvek;
            RequireSystem = requireSystem;
            UserColumnDefinition = userColumnDefinition;
            UserColumnCaption = userColumnCaption;
        }

        public string KeyField { get; private set; }
        public string ParentField { get; private set; }
        public string ColumnAlias { get; private set; }
        public int ImageIndex { get; private set; }
        public int Sort { get; private set; }
        public bool IsPrvek { get; private set; }
        public bool IsAgenda { get; private set; }
        public bool IsSkupina { get; private set; }
        public int IdSkupina { get; private set; }
        public int? IdAgenda { get; private set; }
        public int? IdPrvek { get; private set; }
        public bool? RequireSystem { get; private set; }
        public UzivatelskySloupecDefinice UserColumnDefinition { get; private set; }
        public string UserColumnCaption { get; private set; }

        public bool? CheckDuplicity { get { return checkDuplicity; } set { if (checkDuplicity != value) { checkDuplicity = value; PropertyChanged("CheckDuplicity"); } } }
        public bool? RequireCustom { get { return requireCustom; } set { if (requireCustom != value) { requireCustom = value; PropertyChanged("RequireCustom"); } } }
    }
}
