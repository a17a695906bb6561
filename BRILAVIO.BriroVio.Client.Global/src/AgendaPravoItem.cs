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

        /// <summary>
        /// Výsledný stav: u práva přímá hodnota, jinak zděděná; u prvku viditelnost, když se shoduje
        /// s editovatelností (jinak null); u agendy a skupiny jej skládá obrazovka z podřízených.
        /// </summary>
        public bool? ResultState { get { return resultState; } set { if (resultState != value) { resultState = value; PropertyChanged("ResultState"); } } }
        public bool? OptionDirect { get { return optionDirect; } set { if (optionDirect != value) { optionDirect = value; PropertyChanged("OptionDirect"); VysledekZmenen("OptionResult"); } } }
        public bool? EditableDirect { get { return editableDirect; } set { if (editableDirect != value) { editableDirect = value; PropertyChanged("EditableDirect"); VysledekZmenen("EditableResult"); } } }
        public bool? VisibleDirect { get { return visibleDirect; } set { if (visibleDirect != value) { visibleDirect = value; PropertyChanged("VisibleDirect"); VysledekZmenen("VisibleResult"); } } }
    
        /// <summary>
        /// Hodnoty zděděné z rolí (obrazovka je skládá z práv rolí uživatele).
        /// </summary>
        public bool? OptionInherit { get { return optionInherit; } set { if (optionInherit != value) { optionInherit = value; PropertyChanged("OptionInherit"); VysledekZmenen("OptionResult"); } } }
        public bool? EditableInherit { get { return editableInherit; } set { if (editableInherit != value) { editableInherit = value; PropertyChanged("EditableInherit"); VysledekZmenen("EditableResult"); } } }
        public bool? VisibleInherit { get { return visibleInherit; } set { if (visibleInherit != value) { visibleInherit = value; PropertyChanged("VisibleInherit"); VysledekZmenen("VisibleResult"); } } }
        /// <summary>
        /// Volba v seznamu voleb: 0/1 přímo zakázáno/povoleno, 2/3 zděděno zakázáno/povoleno, null nic.
        /// Volba 0/1 zapíše přímou hodnotu, 2/3 ji zruší (platí zděděná).
        /// </summary>
        public int? OptionResult { get { return Volba(OptionDirect, OptionInherit); } set { OptionDirect = Prima(value); } }
        public int? VisibleResult { get { return Volba(VisibleDirect, VisibleInherit); } set { VisibleDirect = Prima(value); } }
        public int? EditableResult { get { return Volba(EditableDirect, EditableInherit); } set { EditableDirect = Prima(value); } }

        private static int? Volba(bool? prima, bool? zdedena)
        {
            if (prima.HasValue) { return prima.Value ? 1 : 0; }
            return zdedena.HasValue ? (zdedena.Value ? 3 : 2) : (int?)null;
        }

        private static bool? Prima(int? volba) { return volba == 0 || volba == 1 ? volba == 1 : (bool?)null; }

        /// <summary>
        /// Přepočte výsledný stav práva nebo prvku a ohlásí jej i změněnou volbu.
        /// </summary>
        private void VysledekZmenen(string volba)
        {
            if (IsPravo) { ResultState = OptionDirect ?? OptionInherit; }
            if (IsPrvek)
            {
                bool? visible = VisibleDirect ?? VisibleInherit;
                ResultState = visible == (EditableDirect ?? EditableInherit) ? visible : null;
            }
            PropertyChanged(volba);
        }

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
