using System;
using BRILAVIO.BriroVio.Server.BaseDbObjects.Properties;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    /// <summary>
    ///  Exception if no transaction is open where a transaction is required
    /// </summary>
    public class TransactionRequiredException : Exception
    {
        /// <summary>
        ///  Constructor
        /// </summary>
        public TransactionRequiredException()
            : base(Resources.ErrTransactionRequired)
        {
        }

        /// <summary>
        ///  Constructor
        /// </summary>
        public TransactionRequiredException(string message) : base(message)
        {
        }

        /// <summary>
        ///  Constructor
        /// </summary>
        public TransactionRequiredException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
