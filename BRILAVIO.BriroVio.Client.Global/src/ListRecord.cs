using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Řádek seznamu agendy: id záznamu, agenda a hodnoty načtených sloupců pod jejich aliasem
    /// (AliasJoin|AliasColumn). DescriptionBase si klient plní popisem záznamu.
    /// </summary>
    [Serializable]
    public class ListRecord : BaseObject
    {
        private Dictionary<string, object> values = new Dictionary<string, object>();

        public ListRecord(int idAgenda, Guid idRecord, int? imageIndex)
        {
            IdAgenda = idAgenda;
            IdRecord = idRecord;
            ImageIndex = imageIndex;
        }

        public int IdAgenda { get; private set; }
        public Guid IdRecord { get; private set; }
        public int? ImageIndex { get; private set; }
        public string DescriptionBase { get; set; }
        /// <summary>
        /// Nadřazený záznam ve stromovém seznamu.
        /// </summary>
        public Guid? IdParent { get; set; }
        public string Caption { get; set; }

        public void AddColValue(string alias, object value)
        {
            values[alias] = value;
        }

        /// <summary>
        /// Hodnota sloupce; sloupec, který se nenačetl, dává null.
        /// </summary>
        public object GetColValue(string alias)
        {
            object value;
            return values.TryGetValue(alias, out value) ? value : null;
        }

        public bool HasColValue(string alias)
        {
            return values.ContainsKey(alias);
        }
    }
}
