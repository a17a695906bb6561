/*
 * Wraps errors from MS SQL Server in an exception whose message is chosen by error number. Every
 * constructor that takes a number, either directly or from a SqlException, passes it to
 * GetErrorMessage. That method turns the number into a text from the resource strings. The other
 * constructors pass their text straight to the base exception.
 */
using System.Data.SqlClient;

namespace BRILAVIO.BriroVio.Server.MsSql {
    /// <summary>
    /// Содержит информацию о критических ошибках работы с сервером MS SQL.
    /// </summary>
    [System.Serializable]
    public class MsSqlException : BaseDbObjects.BaseClientObjects.BaseDbException {
        #region constants
        /// <summary>NULL</summary>
        public const int Err515 = 515;
        /// <summary>Удалений записи</summary>
        public const int Err547 = 547;
        /// <summary>Нарушение ограничения уникальности</summary>
        public const int Err2627 = 2627;
        /// <summary>Некорректно указанный параметр</summary>
        public const int Err8114 = 8114;
        #endregion
        #region constructors
        public MsSqlException() : base() {}

        public MsSqlException(string message) : base(message) {}

        public MsSqlException(string message, System.Exception innerException) : base(message, innerException) {}

        /// <summary>
        /// Builds the message from the code through GetErrorMessage and also keeps the code itself;
        /// for example, 2627 gives Resources.Err2627.
        /// </summary>
        public MsSqlException(int errorNum) : base(MsSqlException.GetErrorMessage(errorNum)) {
            this.errorNum = errorNum;
        }

        /// <summary>
        /// Takes the message from the SqlException's Number and keeps the SqlException as the inner
        /// exception.
        /// </summary>
        public MsSqlException(SqlException innerException) : base(MsSqlException.GetErrorMessage(innerException.Number), innerException) { }
        #endregion
        #region methods
        /// <summary>
        /// Known codes, including the negative ones, map to fixed resource strings, and 0 yields an
        /// empty message. Any other code, such as 50000, is formatted into ErrUnknownError.
        /// </summary>
        internal static string GetErrorMessage(int errorNum) {
            switch (errorNum) {
                case -100:
                    return Resources.ErrForbiddenData;
                case -2:
                    return Resources.ErrDeletedRecord;
                case -1:
                    return Resources.ErrReplacedRecord;
                case 0:
                    return "";
                case Err515:
                    return Resources.Err515;
                case Err547:
                    return Resources.Err547;
                case Err2627:
                    return Resources.Err2627;
                case Err8114:
                    return Resources.Err8114;
                default:
                    return string.Format(Resources.ErrUnknownError, errorNum);
            }
        }
        #endregion
    }
}
