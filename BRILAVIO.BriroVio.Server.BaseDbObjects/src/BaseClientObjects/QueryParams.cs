using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Server.BaseDbObjects.Properties;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects
{
    #region QueryParams

    /// <summary>
    /// Defines a query definition for the <c>ISupportQuery</c> interface
    /// </summary>
    [Serializable]
    public class QueryParams : ICloneable
    {
        /// <summary>
        /// Created lazily on first read of SortItems, so it is null until then or until the setter
        /// assigns it.
        /// </summary>
        private List<SortItem> sortItems;
        /// <summary>
        /// Stays null until AddOrderByPriorityID is first called, so OrderByPriorityIDs can return
        /// null.
        /// </summary>
        private List<object> orderByPriorityIDs;
        /// <summary>
        /// Stays null until AddSelectedItem is first called, so SelectedIDs can return null.
        /// </summary>
        private List<object> selectedIDs;
        /// <summary>
        /// Null means no row limit is applied; the setter rejects negative values.
        /// </summary>
        private int? topCount = null;
        private List<string> columns = new List<string>();
        private List<QueryJoin> joins = new List<QueryJoin>();
        private Dictionary<string, object> parameters = new Dictionary<string, object>();

        /// <summary>
        /// Constructor of the query params object
        /// </summary>
        public QueryParams()
        {
            Dictinct = false;
            Percent = false;
            BaseTableAlias = "";
            Where = "";
            GroupBy = "";
            OnlyViewColumns = false;
            QueryCore = "";
            // Both ID column names default to "ID" until a caller sets them.
            PriorityIDName = "ID";
            SelectedItemName = "ID";
        }

        /// <summary>
        /// Gets and sets the value that defines that distincts the query result 
        /// </summary>
        public bool Dictinct { get; set; }

        /// <summary>
        /// Gets and sets the value that defines the count of the records from the query result
        /// </summary>
        public int? TopCount
        {
            get { return topCount; }
            set
            {
                // Null is allowed and clears the limit; zero is accepted, and only negative
                // numbers throw.
                if (value < 0 && value != null)
                {
                    throw new ArgumentOutOfRangeException(Resources.MustGEZero);
                }
                topCount = value;
            }
        }

        /// <summary>
        /// Gets and sets the value that defines that the <c>TopCount</c> represent percentage
        /// </summary>
        public bool Percent { get; set; }
        
        /// <summary>
        /// Gets and sets the collection of the columns that are in the SQL query select list
        /// </summary>
        public List<string> Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        /// <summary>
        /// Gets and sets the alias of the base table of a query
        /// </summary>
        public string BaseTableAlias { get; set; }

        /// <summary>
        /// Gets and sets the name of the base table of a query
        /// </summary>
        public string BaseTableName { get; set; }

        /// <summary>
        /// Gets and sets the collection of <c>QueryJoin</c>s that defines the joined tables in the query
        /// </summary>
        public List<QueryJoin> Joins
        {
            get { return joins; }
            set { joins = value; }
        }

        /// <summary>
        /// Gets and sets the Where condition of a query
        /// </summary>
        public string Where { get; set; }

        /// <summary>
        /// Gets and sets the group by section of a query
        /// </summary>
        public string GroupBy { get; set; }

        /// <summary>
        /// Gets and sets the collection of the search items
        /// </summary>
        public List<SortItem> SortItems
        {
            // The getter creates the list when it is null, so callers never receive null here,
            // even after a null was assigned.
            get 
            {
                if (sortItems == null)
                {
                    sortItems = new List<SortItem>();
                }
                return sortItems; 
            }
            set { sortItems = value; }
        }

        /// <summary>
        /// Gets the collection of the parameters
        /// </summary>
        public Dictionary<string, object> Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// Gets the collection of priority IDs
        /// </summary>
        public List<object> OrderByPriorityIDs
        {
            get { return orderByPriorityIDs; }
        }

        /// <summary>
        /// Gets the collection of the prioritized items IDs
        /// </summary>
        public List<object> SelectedIDs
        {
            get { return selectedIDs; }
        }

        /// <summary>
        /// Gets and sets the value that defines that only the <c>ViewColumns</c> are available for the search
        /// </summary>
        public bool OnlyViewColumns { get; set; }

        /// <summary>
        /// Private and not attached to any event in this class; it only forwards to
        /// OnOrderSubtitute.
        /// </summary>
        private string sortItems_OrderSubtitute(SortItem item, string sqlResult)
        {
            return OnOrderSubtitute(item, sqlResult);
        }   

        /// <summary>
        /// Gets called when creates the order by of the query and some props of the item of any object
        /// </summary>
        /// <param name="item">Current object with the item</param>
        /// <param name="sqlResult">Built sql query result</param>
        /// <returns>the modified sql query result</returns>
        protected virtual string OnOrderSubtitute(SortItem item, string sqlResult)
        {
            return sqlResult;
        }

        /// <summary>
        /// Gets and sets the base core of the prioritization query
        /// </summary>
        public string QueryCore { get; set; }

        /// <summary>
        /// Gets and sets the priority ID column name with the IDs of the items in the order of the prioritization
        /// </summary>
        public string PriorityIDName { get; set; }

        /// <summary>
        /// Gets and sets the name of the ID column of the items in the prioritization query
        /// </summary>
        public string SelectedItemName { get; set; }

        /// <summary>
        /// Inserts or updates a parameter in the query
        /// </summary>
        /// <param name="parameterName">Name of the parameter</param>
        /// <param name="value">Value of the parameter</param>
        public void AddParam(string parameterName, object value)
        {
            // Adding a name that already exists overwrites its value instead of throwing, so
            // repeated calls keep one entry per name.
            if (parameters.ContainsKey(parameterName))
            {
                parameters[parameterName] = value;
            }
            else
            {
                parameters.Add(parameterName, value);
            }
        }

        /// <summary>
        /// Removes a parameter from the query
        /// </summary>
        /// <param name="parameterName">Name of the parameter</param>
        public void RemoveParam(string parameterName)
        {
            // Removing a name that is not present does nothing.
            if (parameters.ContainsKey(parameterName))
            {
                parameters.Remove(parameterName);
            }
        }

        /// <summary>
        /// Inserts a priority ID to the query
        /// </summary>
        /// <param name="priorityID">Value of the priority ID</param>
        public void AddOrderByPriorityID(object priorityID)
        {
            if (orderByPriorityIDs == null)
            {
                orderByPriorityIDs = new List<object>();
            }
            orderByPriorityIDs.Add(priorityID);
        }

        /// <summary>
        /// Inserts an ID of a selected item into the query
        /// </summary>
        /// <param name="selectedID">Value of an ID of a selected item</param>
        public void AddSelectedItem(object selectedID)
        {
            if (selectedIDs == null)
            {
                selectedIDs = new List<object>();
            }
            selectedIDs.Add(selectedID);
        }

        /// <summary>
        /// Prepares the query before it can be made
        /// </summary>
        public virtual void PrepareQuery()
        {
        }

        /// <summary>
        /// Creates a Where condition item
        /// </summary>
        /// <param name="name">Name of the column and the parameter</param>
        /// <param name="value">Value of the parameter</param>
        /// <param name="comparison">Comparer</param>
        /// <returns>created Where condition item</returns>
        protected string CreateConditionItem(string name, object value, string comparison)
        {
            // A null value or an empty string drops the condition and its parameter together, so
            // the caller gets null and must skip it when joining conditions.
            if (value == null || (value is string && (string)value == ""))
            {
                RemoveParam(name);
                return null;
            }
            else
            {
                AddParam(name, value);
                // The parameter carries the column name, so for name "Age" and comparison ">="
                // this gives "(Age >= @Age)". Two conditions on the same column share one
                // parameter, and the later value wins.
                return string.Format("({0} {1} @{0})", name, comparison);
            }
        }

        /// <summary>
        /// Creates the query object with IN clause for the <c>columnName</c> with given values
        /// </summary>
        /// <param name="ids">Collection of the values</param>
        /// <param name="columnName">Name of the column in the query</param>
        /// <returns>the created query object</returns>
        public static QueryParams CreateWithColumnIn(IEnumerable<int> ids, string columnName)
        {
            QueryParams queryParams = new QueryParams();

            StringBuilder buf = new StringBuilder();

            // The ints are written straight into the SQL text, so no parameters are added.
            foreach (int id in ids)
            {
                buf.Append(", " + id);
            }
            if (buf.Length > 0)
            {
                // Drops the leading ", " before the first id. For ids 1, 2, 3 this gives "1, 2,
                // 3"; with no ids the result is "col in ()".
                buf.Remove(0, 2);
            }

            queryParams.Where = string.Format("{0} in ({1})", columnName, buf.ToString());
            return queryParams;
        }

        #region ICloneable Members

        public object Clone()
        {
            // Shallow copy: the clone shares the Columns, Joins, Parameters, SortItems and ID
            // lists with the original, so editing one changes the other.
            return this.MemberwiseClone();
        }

        #endregion
    }
    #endregion
}
