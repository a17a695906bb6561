using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

#region BaseObjectsCollections
namespace BaseClientObjects
{
    /// <summary>
    /// Signature for handlers that receive a sort item with its generated SQL and return the text
    /// to use instead.
    /// </summary>
    internal delegate string OrderSubtituteEvent(SortItem item, string sqlResult);

    /// <summary>
    /// Represents a sort queries item, to indicate a field name and sorting direction 
    /// to use in the selection SQL statement.
    /// </summary>
    [Serializable]
    public class SortItem : IComparable
    {
        /// <summary>
        /// Private parameterless constructor, kept so a SortItem cannot be created without a field
        /// name.
        /// </summary>
        private SortItem()
        { }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fieldName">Name of the database field to sort by.</param>
        public SortItem(string fieldName)
            : this(fieldName, ListSortDirection.Ascending, 0, false) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fieldName">Name of the database field to sort by.</param>
        /// <param name="sortDirection">Direction to sort in ascending or descending order.</param>
        public SortItem(string fieldName, ListSortDirection sortDirection)
            : this(fieldName, sortDirection, 0, false) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fieldName">Name of the database field to sort by.</param>
        /// <param name="sortDirection">Direction to sort in ascending or descending order.</param>
        /// <param name="sortIndex">Zero-based index of the column.</param>
        public SortItem(string fieldName, ListSortDirection sortDirection, int sortIndex)
            : this(fieldName, sortDirection, sortIndex, false) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fieldName">Name of the database field to sort by.</param>
        /// <param name="sortDirection">Direction to sort in ascending or descending order.</param>
        /// <param name="sortIndex">Zero-based index of the column.</param>
        /// <param name="addBrackets">Indicates brackets to be enclosed the name in the esolusion SQL.</param>
        public SortItem(string fieldName, ListSortDirection sortDirection, int sortIndex, bool addBrackets)
        {
            FieldName = fieldName;
            SortDirection = sortDirection;
            SortIndex = sortIndex;
            AddBrackets = addBrackets;
        }
        
        /// <summary>
        /// An advantage SortCollection clas rises.
        /// </summary>
        /// <param name="sortItem">A single instance of a SortItem that creates a collection.</param>
        /// <returns>A collection of SortItem, with only the current instance indicated.</returns>
        public static implicit operator SortItemCollection(SortItem sortItem)
        {
            // A single item converts implicitly to a collection holding just that item.
            SortItem[] sortItemArray = new SortItem[] { sortItem };
            return new SortItemCollection(sortItemArray);
        }

        /// <summary> Indicates to use brackets in the SQL sentence to this field name. </summary>
        public bool AddBrackets { get; set; }

        /// <summary> Name of the database field to sort by. </summary>
        public string FieldName { get; set; }

        /// <summary> Direction to sort in ascending or descending order. </summary>
        public ListSortDirection SortDirection { get; set; }

        /// <summary> Zero-based index of the column. </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// Selection string to be used in the core and client application to order
        /// building a SQL sentence.
        /// </summary>
        /// <param name="leftBracket">Left bracket if needed to name a database object.</param>
        /// <param name="rightBracket">Rigth bracket if needed.</param>
        /// <param name="descString">A string to be used in the created SQL order sentence.</param>
        /// <returns>A string for an SQL sentence with current sort statement.</returns>
        public virtual string ToSQL(string leftBracket, string rightBracket, string descString)
        {
            // A bracket is added only if the name does not already start with it; a null FieldName
            // throws here when AddBrackets is true.
            string leftOpen  = (AddBrackets && (FieldName.IndexOf(leftBracket) != 0)) ? leftBracket : "";
            // Likewise the right bracket is skipped when the name already ends with it; with
            // [Name] and brackets [ and ] the name is returned unchanged.
            string rightOpen = (AddBrackets && (FieldName.LastIndexOf(rightBracket) != FieldName.Length - 1)) ? rightBracket : "";

            // Ascending adds nothing; descending appends a space and descString, for example Name
            // DESC.
            return string.Format("{0}{1}{2}{3}", leftOpen, FieldName, rightOpen 
              , (SortDirection ==  ListSortDirection.Ascending) ? "" : " " + descString);
        }
        
        #region IComparable Members

        /// <summary>
        /// IComparable Interface method.
        /// </summary>
        /// <param name="obj">Object to compare with the current one.</param>
        /// <returns>Zero or +, - value to compare.</returns>
        public int CompareTo(object obj)
        {
            // Items order by SortIndex alone; a non-SortItem or null argument causes a
            // NullReferenceException.
            return SortIndex.CompareTo((obj as SortItem).SortIndex);
        }

        #endregion
    }

    /// <summary>
    /// A sort item collection, to indicate the sorting fields and sorting orders to be
    /// applied to an SQL sentence to return an ordered collection of instances of 
    /// either BaseObject or more properly (because we are sure of its columns) VirtualObject.
    /// </summary>
    [Serializable]
    public class SortItemCollection : Collection<SortItem>
    {
        internal event OrderSubtituteEvent OrderSubtitute;

        /// <summary>
        /// Constructor
        /// </summary>
        public SortItemCollection()
            : base() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sortItems">Array og SortItem instances to create the new collection.</param>
        public SortItemCollection(params SortItem[] sortItems)
            : base()
        {
            // Items are added in the given order, unsorted; a null array throws.
            foreach (SortItem sortItem in sortItems)
                Add(sortItem);
        }

        /// <summary>
        /// Lets subscribers substitute the SQL order sentence of a sort item.
        /// </summary>
        /// <param name="item">SortItem instance to order for.</param>
        /// <param name="sqlResult">The own sort item SQL sentence.</param>
        /// <returns>The SQL order sentence to use.</returns>
        public string DoOrderSubtitute(SortItem item, string sqlResult)
        {
            // Without subscribers the generated SQL passes through unchanged; with several
            // subscribers only the last handler's return value is used.
            if (OrderSubtitute == null) return sqlResult;
            else return OrderSubtitute(item, sqlResult);
        }
    }
}
#endregion
