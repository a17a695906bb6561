using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Původ položky navigátoru: systémová (agenda, sestava), vlastní (uživatelova složka nebo
    /// rozvržení), naposledy otevřená agenda, nadpis oddílu. Webový klient píše tytéž druhy
    /// pod jinými jmény.
    /// </summary>
    public enum NavigatorItemType
    {
        System = 0,
        Custom = 1, Draws = Custom,
        Last = 2, Agenda = Last,
        Section = 3, SK = Section
    }

    /// <summary>
    /// Zobrazení položky navigátoru: skupina agend, seznam agendy, graf, rozvržení, nadpis,
    /// složka. Webový klient píše tytéž druhy pod jinými jmény (panel webového klienta je seznam agendy).
    /// </summary>
    public enum NavigatorItemViewType
    {
        Group = 0, RA = Group,
        List = 1, GR = List, ASP_panel = List, User = List,
        Graph = 2, PA = Graph,
        Layout = 3, FO = Layout,
        Header = 4,
        Folder = 5
    }

    /// <summary>
    /// Řazení naposledy otevřených agend v navigátoru: podle názvu, podle času otevření, podle
    /// počtu otevření (a pak názvu).
    /// </summary>
    public enum NavigatorAgendaLastSortType
    {
        AlphaDown = 0, Name = AlphaDown, ByMane = AlphaDown,
        TimeDown = 1, ByTime = TimeDown,
        TimeAndAlphaDown = 2, ByObjects = TimeAndAlphaDown
    }

    /// <summary>
    /// Skupina navigátoru (panel): skupiny agend do 100, nad 100 oddíly vlastní (102),
    /// naposledy otevřené (103) a rozvržení (101).
    /// </summary>
    [Serializable]
    public class NavigatorGroup : BaseObject
    {
        public NavigatorGroup(int idGroup, int imageIndex, bool option)
        {
            IdGroup = idGroup;
            ImageIndex = imageIndex;
            Option = option;
        }

        public int IdGroup { get; private set; }
        public int ImageIndex { get; private set; }
        /// <summary>
        /// Uživatel má ke skupině právo (skupina se zobrazí).
        /// </summary>
        public bool Option { get; private set; }
    }

    /// <summary>
    /// Položka navigátoru. Id a IdParent tvoří strom; vlastní položky uživatel přesouvá (IdParent),
    /// u naposledy otevřených se mění čas a počet otevření.
    /// </summary>
    [Serializable]
    public class NavigatorItem : BaseObject
    {
        public NavigatorItem(string id, string idParent, Guid? idListOrEditLayout, Guid idUser, int? idAgenda, int? idAgendaSkupina,
            int idGroup, NavigatorItemViewType viewType, string nazev, int? imageIndexBase, bool expand, int index,
            DateTime? changeTime, int? pocet, NavigatorItemType type, bool layoutSection)
        {
            Id = id;
            IdParent = idParent;
            IdListOrEditLayout = idListOrEditLayout;
            IdUser = idUser;
            IdAgenda = idAgenda;
            IdAgendaSkupina = idAgendaSkupina;
            IdGroup = idGroup;
            ViewType = viewType;
            Nazev = nazev;
            ImageIndexBase = imageIndexBase;
            Expand = expand;
            Index = index;
            ChangeTime = changeTime;
            Pocet = pocet;
            Type = type;
            LayoutSection = layoutSection;
        }

        public string Id { get; private set; }
        public string IdParent { get; set; }
        public Guid? IdListOrEditLayout { get; private set; }
        public Guid IdUser { get; private set; }
        public int? IdAgenda { get; private set; }
        public int? IdAgendaSkupina { get; private set; }
        public int IdGroup { get; private set; }
        public NavigatorItemViewType ViewType { get; private set; }
        public string Nazev { get; set; }
        public int? ImageIndexBase { get; private set; }
        public bool Expand { get; set; }
        public int Index { get; set; }
        public DateTime? ChangeTime { get; set; }
        public int? Pocet { get; set; }
        public NavigatorItemType Type { get; private set; }
        /// <summary>
        /// Položka patří do oddílu rozvržení (skupina 101).
        /// </summary>
        public bool LayoutSection { get; private set; }
    }

    /// <summary>
    /// Obsah navigátoru jednoho uživatele: skupiny, položky a uložené rozložení panelů (Config).
    /// </summary>
    [Serializable]
    public class Navigator : BaseObject
    {
        private List<NavigatorGroup> groups;
        private List<NavigatorItem> items;

        public Navigator(List<NavigatorGroup> groups, List<NavigatorItem> items, string config)
        {
            this.groups = groups;
            this.items = items;
            Config = config;
        }

        public List<NavigatorGroup> Groups { get { return groups; } }
        public List<NavigatorItem> Items { get { return items; } }
        public string Config { get; private set; }

        public void SetConfig(string config)
        {
            if (Config == config) { return; }
            Config = config;
            PropertyChanged("Config");
        }
    }
}
