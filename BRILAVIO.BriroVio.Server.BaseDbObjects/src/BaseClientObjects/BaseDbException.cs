using System;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects
{
    /// <summary>
    /// A database error as the providers report it; ErrorNum holds the code (a procedure's return
    /// value or the server's error number), 0 when there is none.
    /// </summary>
    [Serializable]
    public class BaseDbException : Exception
    {
        protected int errorNum;

        public BaseDbException() : base() { }

        public BaseDbException(string message) : base(message) { }

        public BaseDbException(string message, Exception innerException) : base(message, innerException) { }

        public int ErrorNum
        {
            get { return errorNum; }
        }
    }
}
