using System;
using System.Collections.Generic;
using System.Text;

#region BaseObjectsCollections
namespace BaseClientObjects
{
    /// <summary>
    /// A class that serves as parameters to build and manage queries in the core application
    /// and in remoting ones if the assemblies have been added to the solution.
    /// </summary>
    [Serializable]
    public class QueryParams : ICloneable
    {
        private List<SortItem> sortItems = null;
        private List<Object> orderByPriorityIDs = null;
        private List<Object> selectedIDs = null;
        private int? topCount = null;
        private List<string> columns = new List<string> {};
        private List<QueryJoin> joins = new List<QueryJoin> {};
        private Dictionary<string, Object> parameters = new Dictionary<string, object> { };
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public QueryParams()
        {
            // Every string property except BaseTableName starts empty rather than null;
            // BaseTableName stays null until set.
            Dictinct = false;
            Percent = false;
            BaseTableAlias = "";
            Where = "";
            GroupBy = "";
            OnlyViewColumns = false;
            QueryCore = "";
            // Both ID names default to ID so priority and selection ordering work without
            // configuration.
            PriorityIDName = "ID";
            SelectedItemName = "ID";
        }

        /// <summary> Indicates if a query should return repeated rows. </summary>
        public bool Dictinct { get; set; }
        
        /// <summary> If null, not actived /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The property is less than zero.</exception>
        public int? TopCount 
        {
            get { return topCount; }
            set 
            {
                // A null value compares false against zero and is accepted, so null turns the top
                // count off; for example -1 throws while 0 is stored.
                if (value < 0) throw new ArgumentOutOfRangeException(Properties.Resources.MustGEZero);
                topCount = value;
            }
        }
        
        /// <summary> If indicated, only side effect when Top is higher than zero. </summary>
        public bool Percent { get; set; }

        /// <summary>
        /// Columns to add in the query selection clausule, if Dinstinct is true, it has no sense
        /// (qill be repeated rows).
        /// </summary>
        public List<string> Columns
        {
          get { return columns; }
          set { columns = value; }
        }

        /// <summary>
        /// Alias to be used in the selection query to identify database table, if the collection
        /// of QueryJoin instances have greater than 0 elements.
        /// </summary>
        public string BaseTableAlias { get; set; }

        /// <summary> Database table name. </summary>
        public string BaseTableName { get; set; }

        /// <summary>
        /// A list of QueryJoin instances, to join these database tables to the selection sql
        /// sentence, if discrimnatory conditions have linked these ones.
        /// </summary>
        public List<QueryJoin> Joins
        {
            get { return joins; }
            set { joins = value; }
        }

        /// <summary>
        /// Where condition to use in the selection query, including the ORDER BY CLAUSULE (helow are
        /// the parameters given to this client in the WhereConditionParams variable.
        /// </summary>
        public string Where { get; set; }

        /// <summary>
        /// Group By condition to add to the selection query.
        /// </summary>
        public string GroupBy { get; set; }

        /// <summary>
        /// List of SortItem instances that indicates ordering criterias.
        /// </summary>
        public List<SortItem> SortItems
        {
            get
            {
                // The sort list is created lazily on first read, so reading SortItems never
                // returns null unless null was assigned through the setter.
                if (sortItems == null)
                {
                    sortItems = new List<SortItem>();
                }
                return sortItems;
            }
            set { sortItems = value; }
        }

        /// <summary>
        /// Variable to store extra parameters to give a WHERE condition of the selection query, 
        /// when parameters should be used (instead of easier selection queries).
        /// </summary>
        public Dictionary<string, Object> Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// A list of object values to order by the selection query, the type of the
        /// objects depends on the datatype of the field.
        /// </summary>
        public List<Object> OrderByPriorityIDs
        {
            // This stays null until AddOrderByPriorityID is called; callers must check for null
            // before enumerating.
            get { return orderByPriorityIDs; }
        }

        /// <summary>
        /// A list of selected IDs to check when a client user is using an adecuate user interface
        /// eciba;e by your client solution.
        /// </summary>
        public List<Object> SelectedIDs
        {
            // This stays null until AddSelectedItem is called; callers must check for null before
            // enumerating.
            get { return selectedIDs; } 
        }

        /// <summary>
        /// Indicates if only view columns should be returned if you are calling a selection 
        /// method from the new BaseBusinessProcessor, when BaseObject should work related to 
        /// VirtualObjects created in the core application to handle multiple database tables.
        /// </summary>
        public bool OnlyViewColumns { get; set; }

        /// <summary>
        /// Private forwarding helper whose signature matches OrderSubtituteEvent, letting overrides
        /// of OnOrderSubtitute act as the substitution handler.
        /// </summary>
        private string sortItems_OrderSubtitute(SortItem item, string sqlResult)
        {
            return OnOrderSubtitute(item, sqlResult);
        }

        /// <summary>
        /// Override this if you want to completely change the way an ORDER BY clause is 
        /// created for an SQL sentence.
        /// </summary>
        /// <param name="item">SortItem instance to order for.</param>
        /// <param name="sqlResult">The own sort item SQL sentence.</param>
        /// <returns>An SQL result to be added to the ORDER BY clause.</returns>
        protected virtual string OnOrderSubtitute(SortItem item, string sqlResult)
        {
            return sqlResult;
        }
        
        /// <summary>
        /// Znature of a query, useful for the user client to have free ariables to parameter the
        /// query the way are useful for the context. Could be a view name, or a sentence to 
        /// access more than one database table.
        /// </summary>
        public string QueryCore { get; set; }

        /// <summary>
        /// A name to identify database column to order the query based on a veector of integers ana a
        /// filed value in a WHERE clause. Useful to cierly order a collection of returned instances
        ///  compared to a set of priority criterias.
        /// </summary>
        public string PriorityIDName { get; set; }
        
        /// <summary>
        /// Name of the database table field that identifies the selected item, if different than
        /// the default 'ID'.
        /// </summary>
        public string SelectedItemName { get; set; }
        
        /// <summary>
        /// Add a parameter to be used when a full SQL where condition is specified in the query.
        /// If the paramater name already exists, its associated value is replaced by the new one.
        /// </summary>
        /// <param name="parameterName">Name of the parameter, that should be indicated in the sql with 
        /// the @ symbol.</param>
        /// <param name="value">Value of the parameter, if same name is aggregated, value is replaced.</param>
        public void AddParam(string parameterName, Object value)
        {
            // Adding an existing name replaces its value instead of throwing, so repeated
            // condition building keeps one entry per name.
            if (parameters.ContainsKey(parameterName))
                parameters[parameterName] = value;
            else
                parameters.Add(parameterName, value);
        }

        /// <summary>
        /// Removes a predifined parameter to be used in a full WHERE sql condition. If parameter
        /// name no exists no exception occurs, simpli succeds.
        /// </summary>
        /// <param name="parameterName">Name of the parameter to remove from the parameters dictionary.</param>
        public void RemoveParam(string parameterName)
        {
          if (parameters.ContainsKey(parameterName))
            parameters.Remove(parameterName);
        }

        /// <summary>
        /// Specify the orderByDatabaseVelue to order afterwards the retruned object values.
        /// </summary>
        /// <param name="priorityID">An obejct to be used to order by called instances of BaseObject.</param>
        public void AddOrderByPriorityID(Object priorityID)
        {
            if (orderByPriorityIDs == null)
                orderByPriorityIDs = new List<object> { };
            orderByPriorityIDs.Add(priorityID);
        }

        /// <summary>
        /// Specify the value of a database field to order the selected instances. It is assumed
        /// the field used to mark selected records is of integer datatype.
        /// </summary>
        /// <param name="selectedID">An integer obejct to be used as value criteria to order 
        /// by called instances of BaseObject.</param>
        public void AddSelectedItem(Object selectedID)
        {
            if (selectedIDs == null)
                selectedIDs = new List<object> { };
            selectedIDs.Add(selectedID);
        }

        /// <summary>
        /// This method sets some default values and behaviours, if some 
        /// condition depending on a previous state of the object is not met or specified,
        /// it should be treated by this method in the UIManager and CoreManager assemblies.
        /// </summary>
        public virtual void PrepareQuery()
        { }

        /// <summary>
        /// An utility function that help to create a SQL comparation sentence to be recognized by the
        /// infraestructure as a parameter to use to select various indicated database fields.
        /// </summary>
        /// <param name="name">Database field name.</param>
        /// <param name="value">Value that the field should have.</param>
        /// <param name="comparison">Comparision, eg '=', '&lt;',...</param>
        /// <returns>A comparation statemente to be written is a set of parameters for the WHERE clause
        /// of the selection SQL.</returns>
        protected string CreateConditionItem(string name, Object value, string comparison)
        {
            // Null or empty string means no filter: the parameter is dropped and null is returned
            // so callers can skip the condition.
            if ((value == null) || ((value is string) && ((string) value == "")))
            {
                RemoveParam(name);
                return null;
            } 
            else
            {
                AddParam(name, value);
                // The field name doubles as the parameter name; for name Age and comparison
                // greater-than this yields (Age > @Age).
                return string.Format("({0} {1} @{0})", name, comparison);
            }
        }
        
        /// <summary>
        /// Returns a comma-separeted WHERE condition from an ids, takig place specified 
        /// column name and values in the given integer vector.
        /// </summary>
        /// <param name="ids">Vector of integers, any must be greater than zero.</param>
        /// <param name="columnName">Name of the column to compare with the ids.</param>
        /// <returns>WHERE condition to use with BaseBUsinessProcessor.</returns>
        public static QueryParams CreateWithColumnIn(IEnumerable<int> ids, string columnName)
        {
            QueryParams param = new QueryParams();
            StringBuilder strIds = new StringBuilder();
            // Each id is prefixed with a comma and space, and the first two characters are removed
            // afterwards; ids 3, 5, 7 give 3, 5, 7 inside the parentheses.
            foreach (int id in ids)
                strIds.Append(", " + id);
            // With no ids nothing is removed and the result is an empty in list, for example ID in
            // ().
            if (strIds.Length > 0)
                strIds.Remove(0, 2);
            param.Where = string.Format("{0} in ({1})", columnName, strIds.ToString());
            return param;
        }

        #region ICloneable Members

        /// <summary>
        /// Clones an instance of QueryParams and return it.
        /// </summary>
        /// <returns>The cloned instance.</returns>
        public object Clone()
        {
            // Shallow copy: the clone shares Columns, Joins, Parameters and the lazily created
            // lists, so adding to them on one instance changes the other.
            return MemberwiseClone();
        }

        #endregion ICloneable Members
    }
}
#endregion
