using System;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    /// <summary>
    /// The database transaction of one BaseDataAccess; Commit and Rollback end it, so the data access
    /// can begin another one.
    /// </summary>
    public class BaseTransaction : BaseClientTransaction
    {
        private DbTransaction dbTransaction;

        /// <summary>
        /// Raised once, when the transaction ends.
        /// </summary>
        public event EventHandler Disposed;

        public BaseTransaction(BaseDataAccess dataAccess)
        {
            dbTransaction = dataAccess.Connection.BeginTransaction();
        }

        public BaseTransaction(BaseDataAccess dataAccess, IsolationLevel iso)
        {
            dbTransaction = dataAccess.Connection.BeginTransaction(iso);
        }

        public DbTransaction DbTransaction
        {
            get { return dbTransaction; }
        }

        public override void Commit()
        {
            if (dbTransaction != null)
            {
                dbTransaction.Commit();
                Dispose();
            }
        }

        /// <summary>
        /// A transaction that has already ended is left as it is.
        /// </summary>
        public override void Rollback()
        {
            if (dbTransaction != null)
            {
                dbTransaction.Rollback();
                Dispose();
            }
        }

        public override void Dispose()
        {
            if (dbTransaction != null)
            {
                dbTransaction.Dispose();
                dbTransaction = null;
                if (Disposed != null)
                {
                    Disposed(this, EventArgs.Empty);
                }
            }
        }
    }
}
