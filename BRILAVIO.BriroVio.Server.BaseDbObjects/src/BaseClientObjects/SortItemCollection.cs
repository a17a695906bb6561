using System;
using System.Collections.ObjectModel;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects
{
    /// <summary>
    /// Gives the SQL text to use for a sort item instead of the generated one.
    /// </summary>
    internal delegate string OrderSubtituteEvent(SortItem item, string sqlResult);

    /// <summary>
    /// Represents a collection of the SortItem objects for the query
    /// </summary>
    [Serializable]
    public class SortItemCollection : Collection<SortItem>
    {
        /// <summary>
        /// Internal, so only this assembly can attach a handler.
        /// </summary>
        internal event OrderSubtituteEvent OrderSubtitute;

        public SortItemCollection()
            : base()
        {
        }

        public SortItemCollection(params SortItem[] sortItems)
            : base()
        {
            foreach (SortItem item in sortItems)
            {
                this.Add(item);
            }
        }

        /// <summary>
        /// With no handler attached, the SQL text is returned unchanged.
        /// </summary>
        public string DoOrderSubtitute(SortItem item, string sqlResult)
        {
            if (OrderSubtitute == null)
            {
                return sqlResult;
            }
            return OrderSubtitute(item, sqlResult);
        }
    }
}
