using System;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Sloupec, který si seznam žádá od služby: agenda, alias spojení a sloupce, řazení a u
    /// uživatelského sloupce jeho definice. Alias (AliasJoin|AliasColumn) je klíč hodnoty v ListRecord.
    /// </summary>
    [Serializable]
    public class Column
    {
        public Column(int agenda, string aliasJoin, string aliasColumn)
            : this(agenda, aliasJoin, aliasColumn, -1, 0, null) { }

        public Column(int agenda, string aliasJoin, string aliasColumn, int sortIndex, int sortOrder, UzivatelskySloupecDefinice userColumnDefinition)
        {
            Agenda = agenda;
            AliasTable = aliasJoin;
            AliasColumn = aliasColumn;
            SortIndex = sortIndex;
            SortOrder = sortOrder;
            UserColumnDefinition = userColumnDefinition;
        }

        public int Agenda { get; private set; }
        public string AliasTable { get; private set; }
        public string AliasColumn { get; private set; }
        public int SortIndex { get; private set; }
        public int SortOrder { get; private set; }
        public UzivatelskySloupecDefinice UserColumnDefinition { get; private set; }
        public string Alias { get { return AliasTable + "|" + AliasColumn; } }
    }
}
