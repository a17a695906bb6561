using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Položka stromu práv: skupina agend, agenda, prvek agendy nebo právo (KeyField/ParentField
    /// tvoří strom). ResultState/OptionDirect/EditableDirect/VisibleDirect jsou nastavení práva.
    /// </summary>
    [Serializable]
    public class AgendaPravoItem : BaseObject
    {
        private bool? resultState;
        private bool? optionDirect;
        private bool? editableDirect;
        private bool? visibleDirect;
        private bool? optionInherit;
        private bool? editableInherit;
        private bool? visibleInherit;
        private int? optionResult;

        public AgendaPravoItem(string keyField, string parentField, string columnAlias, int imageIndex, int sort,
            bool isPrvek, bool isPravo, bool isAgenda, bool isSkupina, int idSkupina, int? idAgenda, int? idPravoTyp,
            int? idPrvek, int? zavislost, UzivatelskySloupecDefinice userColumnDefinition, string userColumnCaption)
        {
            KeyField = keyField;
            ParentField = parentField;
            ColumnAlias = columnAlias;
            ImageIndex = imageIndex;
            Sort = sort;
            IsPrvek = isPrvek;
            IsPravo = isPravo;
            IsAgenda = isAgenda;
            IsSkupina = isSkupina;
            IdSkupina = idSkupina;
            IdAgenda = idAgenda;
            IdPravoTyp = idPravoTyp;
            IdPrvek = idPrvek;
            Zavislost = zavislost;
            UserColumnDefinition = userColumnDefinition;
            UserColumnCaption = userColumnCaption;
        }

        public string KeyField { get; private set; }
        public string ParentField { get; private set; }
        public string ColumnAlias { get; private set; }
        public int ImageIndex { get; private set; }
        public int Sort { get; private set; }
        public bool IsPrvek { get; private set; }
        public bool IsPravo { get; private set; }
        public bool IsAgenda { get; private set; }
        public bool IsSkupina { get; private set; }
        public int IdSkupina { get; private set; }
        public int? IdAgenda { get; private set; }
        public int? IdPravoTyp { get; private set; }
        public int? IdPrvek { get; private set; }
        public int? Zavislost { get; private set; }
        public UzivatelskySloupecDefinice UserColumnDefinition { get; private set; }
        public string UserColumnCaption { get; private set; }

        public bool? ResultState { get { return resultState; } set { if (resultState != value) { resultState = value; PropertyChanged("ResultState"); } } }
        public bool? OptionDirect { get { return optionDirect; } set { if (optionDirect != value) { optionDirect = value; PropertyChanged("OptionDirect"); } } }
        public bool? EditableDirect { get { return editableDirect; } set { if (editableDirect != value) { editableDirect = value; PropertyChanged("EditableDirect"); } } }
        public bool? VisibleDirect { get { return visibleDirect; } set { if (visibleDirect != value) { visibleDirect = value; PropertyChanged("VisibleDirect"); } } }
    
        /// <summary>
        /// Hodnoty zděděné z rolí (obrazovka je skládá z práv rolí uživatele).
        /// </summary>
        public bool? OptionInherit { get { return optionInherit; } set { if (optionInherit != value) { optionInherit = value; PropertyChanged("OptionInherit"); } } }
        public bool? EditableInherit { get { return editableInherit; } set { if (editableInherit != value) { editableInherit = value; PropertyChanged("EditableInherit"); } } }
        public bool? VisibleInherit { get { return visibleInherit; } set { if (visibleInherit != value) { visibleInherit = value; PropertyChanged("VisibleInherit"); } } }
        /// <summary>
        /// Zvolená volba práva (hodnota, kterou obrazovka vybírá v seznamu voleb práva).
        /// </summary>
        public int? OptionResult { get { return optionResult; } set { if (optionResult != value) { optionResult = value; PropertyChanged("OptionResult"); } } }

        public string AliasColumn { get { return ColumnAlias; } }

        /// <summary>
        /// Prvek externího uživatelského sloupce (jeho editovatelnost se nenastavuje).
        /// </summary>
        public bool ExternUserColumn { get { return UserColumnDefinition != null && UserColumnDefinition.Externi; } }

        /// <summary>
        /// Druhy práv (IdPravoTyp), na kterých právo závisí: Zavislost je bitová maska, bit n je
        /// právo druhu n. Bez závislosti null.
        /// </summary>
        public List<int> GetZavislost()
        {
            if (!Zavislost.HasValue) { return null; }
            List<int> result = new List<int>();
            for (int i = 0; i < 31; i++)
            {
                if ((Zavislost.Value & (1 << i)) != 0) { result.Add(i); }
            }
            return result;
        }
    }
}
