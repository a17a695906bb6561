using System;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects
{
    /// <summary>
    /// Provides a wrapper class for a BaseDbObjects' database transaction
    /// </summary>
    public class BaseClientTransaction : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Commits a transaction
        /// </summary>
        public virtual void Commit()
        {
        }

        /// <summary>
        /// Rollback of a transaction
        /// </summary>
        public virtual void Rollback()
        {
        }

        /// <summary>
        /// Disposing the transaction
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
