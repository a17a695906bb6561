using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Prvek (sloupec, vlastnost) agendy, jak ho seznamy a editory zobrazují: alias
    /// (AliasJoin|AliasColumn), datový typ, pořadí a řazení ve sloupcích, u uživatelského sloupce
    /// jeho definice. Pořadí a řazení si seznam přepisuje podle rozvržení.
    /// </summary>
    [Serializable]
    public class AgendaPrvekItem : BaseObject
    {
        /// <summary>
        /// For the XML form of an import/export column mapping (MapovaniSloupcuItem.AgPrItem).
        /// </summary>
        public AgendaPrvekItem() { }

        public AgendaPrvekItem(string alias, string aliasJoin, int? type, int agenda, int? idPrvek, int width, int visibleIndex,
            int? sortIndex, string parentAlias, bool isColumn, bool visible)
            : this(alias, aliasJoin, type, agenda, idPrvek, width, visibleIndex, sortIndex, parentAlias, null, isColumn, null, visible, null) { }

        public AgendaPrvekItem(string alias, string aliasJoin, int? type, int agenda, int? idPrvek, int width, int visibleIndex,
            int? sortIndex, string parentAlias, bool? isBaseItem, bool isColumn, UzivatelskySloupecDefinice userColumnDefinition,
            bool visible, string userColumnCaption)
        {
            Alias = alias;
            AliasJoin = aliasJoin;
            int separator = alias == null ? -1 : alias.IndexOf('|');
            AliasColumn = separator < 0 ? alias : alias.Substring(separator + 1);
            Type = type;
            Agenda = agenda;
            IdPrvek = idPrvek;
            Width = width;
            VisibleIndex = visibleIndex;
            SortIndex = sortIndex ?? -1;
            ParentAlias = parentAlias;
            IsBaseItem = isBaseItem ?? false;
            IsColumn = isColumn;
            UserColumnDefinition = userColumnDefinition;
            Visible = visible;
            UserColumnCaption = userColumnCaption;
        }

        public string Alias { get; set; }
        public string AliasJoin { get; set; }
        public string AliasColumn { get; set; }
        /// <summary>
        /// Datový typ prvku (Enums.EAttrTyp).
        /// </summary>
        public int? Type { get; set; }
        public int Agenda { get; set; }
        public int? IdPrvek { get; set; }
        public int Width { get; set; }
        public int VisibleIndex { get; set; }
        public int SortIndex { get; set; }
        /// <summary>
        /// Směr řazení: 0 bez řazení, 1 vzestupně, 2 sestupně.
        /// </summary>
        public int SortOrder { get; set; }
        public string ParentAlias { get; set; }
        public bool IsBaseItem { get; set; }
        public bool IsColumn { get; set; }
        public UzivatelskySloupecDefinice UserColumnDefinition { get; set; }
        public bool Visible { get; set; }
        public string UserColumnCaption { get; set; }
    
        /// <summary>
        /// Nastavení prvku pro uživatele a seznamy (plní je služba).
        /// </summary>
        public bool Editable { get; set; }
        public bool Required { get; set; }
        public bool ShowInPresentList { get; set; }
        public bool ShowInHistoryList { get; set; }
        public int? ImageIndex { get; set; }
        public int Sort { get; set; }

        /// <summary>
        /// Prvek externího uživatelského sloupce.
        /// </summary>
        public bool ExternUserColumn { get { return UserColumnDefinition != null && UserColumnDefinition.Externi; } }

        /// <summary>
        /// Sloupec, jehož data seznam načítá: základní prvek, viditelný nebo řazený sloupec.
        /// </summary>
        public bool LoadData { get { return IsBaseItem || Visible || SortIndex >= 0; } }
    }
}
