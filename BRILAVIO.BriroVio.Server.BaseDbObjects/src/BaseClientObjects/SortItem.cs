using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects
{
    /// <summary>
    /// Sorts the columns of an ORDER BY clause; CompareTo orders the items by SortIndex.
    /// </summary>
    [Serializable]
    public class SortItem: IComparable
    {
        /// <summary>
        /// Kept private so outside code cannot create an item without a field name.
        /// </summary>
        private SortItem()
        {
        }

        /// <summary>
        /// Creates a new instance of search object item with defined field name sorted asc
        /// </summary>
        /// <param name="fieldName">Field name</param>
        public SortItem(string fieldName) : this(fieldName, ListSortDirection.Ascending, 0, false)
        {
        }

        /// <summary>
        /// Creates a new instance of search object item with defined field name sorted by defined sort direction
        /// </summary>
        /// <param name="fieldName">Field name</param>
        /// <param name="sortDirection">Sort direction</param>
        public SortItem(string fieldName, ListSortDirection sortDirection) : this(fieldName, sortDirection, 0, false)
        {
        }   

        /// <summary>
        /// The shorter constructors pass SortIndex 0 and no brackets.
        /// </summary>
        public SortItem(string fieldName, ListSortDirection sortDirection, int sortIndex) : this(fieldName, sortDirection, sortIndex, false)
        {
        }

        public SortItem(string fieldName, ListSortDirection sortDirection, int sortIndex, bool addBrackets)
        {
            FieldName = fieldName;
            SortDirection = sortDirection;
            SortIndex = sortIndex;
            AddBrackets = addBrackets;
        }

        /// <summary>
        /// Lets a single SortItem be passed wherever a SortItemCollection is expected.
        /// </summary>
        public static implicit operator SortItemCollection(SortItem sortItem)
        {
            return new SortItemCollection(sortItem);
        }

        /// <summary>
        /// Gets and sets the value that defines if the field name is wrapped into brackets
        /// </summary>
        public bool AddBrackets { get; set; }

        /// <summary>
        /// Gets and sets the value that defines the Field name in the search
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// Gets and sets the value that defines the sort direction
        /// </summary>
        public ListSortDirection SortDirection { get; set; }

        /// <summary>
        /// Gets and sets the value that defines the sort index
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// Creates the sql code from the sort item
        /// </summary>
        /// <param name="leftBracket">left bracket</param>
        /// <param name="rightBracket">right bracket</param>
        /// <param name="descString">desc string</param>
        public virtual string ToSQL(string leftBracket, string rightBracket, string descString)
        {
            // A bracket is added only when the name does not already start with it. FieldName must
            // not be null.
            string left = AddBrackets && FieldName.IndexOf(leftBracket) != 0 ? leftBracket : "";
            // With AddBrackets true, "[Name]" stays as it is and "Name" becomes "[Name]".
            string right = AddBrackets && FieldName.LastIndexOf(rightBracket) != FieldName.Length - 1 ? rightBracket : "";

            // For a descending sort with descString "DESC" this yields "[Name] DESC"; an ascending
            // sort adds no suffix.
            return string.Format("{0}{1}{2}{3}", left, FieldName, right, (SortDirection == ListSortDirection.Ascending ? "" : " " + descString));
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // obj must be a SortItem; any other type or null makes the cast yield null and the
            // access throw.
            return SortIndex.CompareTo((obj as SortItem).SortIndex);
        }

        #endregion
    }   
}
