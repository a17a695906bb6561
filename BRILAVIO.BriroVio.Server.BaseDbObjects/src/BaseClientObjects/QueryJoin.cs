using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects
{
    /// <summary>
    /// Implements a <c>JOIN</c> table in the query
    /// </summary>
    [Serializable]
    public class QueryJoin
    {
        /// <summary>
        /// Created once with no setter, so callers add columns to this list rather than replacing
        /// it.
        /// </summary>
        private List<string> columns = new List<string>();

        /// <summary>
        /// Gets and sets the name of the joined table
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// Gets and sets the alias of the joined table
        /// </summary>
        public string TableAlias { get; set; }
        /// <summary>
        /// Gets and sets the value that indicates that the joint is inner type
        /// </summary>
        public bool InnerType { get; set; }
        /// <summary>
        /// Gets and sets the value that indicates that the joint is full type
        /// </summary>
        public bool FullType { get; set; }
        /// <summary>
        /// Gets and sets the value that indicates that the joint is left type
        /// </summary>
        public bool LeftType { get; set; }
        /// <summary>
        /// Gets and sets the value that indicates that the joint is right type
        /// </summary>
        public bool RightType { get; set; }
        /// <summary>
        /// Gets and sets the on condition of the join
        /// </summary>
        public string OnCondition { get; set; }
        /// <summary>
        /// Gets the collection of the columns that are selected in the query from the joined table
        /// </summary>
        public List<string> Columns
        {
            get { return columns; }
        }
    }
}
