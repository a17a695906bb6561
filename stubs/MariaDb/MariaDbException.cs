// Stand-in provider for SQL Server on MariaDB: the database error of the provider, with the same
// codes and texts as the SQL Server provider's MsSqlException (039).
using MySqlConnector;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.MariaDb
{
    [System.Serializable]
    public class MariaDbException : BaseDbException
    {
        public const int Err515 = 515;
        public const int Err547 = 547;
        public const int Err2627 = 2627;
        public const int Err8114 = 8114;

        public MariaDbException(string message) : base(message) { }

        public MariaDbException(string message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// A code that a procedure returned in RETURN_VALUE.
        /// </summary>
        public MariaDbException(int errorNum) : base(GetErrorMessage(errorNum))
        {
            this.errorNum = errorNum;
        }

        /// <summary>
        /// A server error; the MariaDB numbers are turned into the SQL Server codes the services know,
        /// another error keeps its number and the server's text.
        /// </summary>
        public MariaDbException(MySqlException innerException) : base(ToSqlServerCode(innerException.Number) == innerException.Number ? innerException.Message : GetErrorMessage(ToSqlServerCode(innerException.Number)), innerException)
        {
            this.errorNum = ToSqlServerCode(innerException.Number);
        }

        /// <summary>
        /// The client has neither this provider nor MySqlConnector: over remoting the error goes as a DataException with its text.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.SetType(typeof(System.Data.DataException));
            new System.Data.DataException(Message).GetObjectData(info, context);
        }

        internal static int ToSqlServerCode(int number)
        {
            switch (number)
            {
                case 1062: // ER_DUP_ENTRY
                case 1586: // ER_DUP_ENTRY_WITH_KEY_NAME
                    return Err2627;
                case 1451: // ER_ROW_IS_REFERENCED_2
                case 1452: // ER_NO_REFERENCED_ROW_2
                case 1216: // ER_NO_REFERENCED_ROW
                case 1217: // ER_ROW_IS_REFERENCED
                    return Err547;
                case 1048: // ER_BAD_NULL_ERROR
                case 1364: // ER_NO_DEFAULT_FOR_FIELD
                    return Err515;
                case 1366: // ER_TRUNCATED_WRONG_VALUE_FOR_FIELD
                case 1406: // ER_DATA_TOO_LONG
                    return Err8114;
                default:
                    return number;
            }
        }

        internal static string GetErrorMessage(int errorNum)
        {
            switch (errorNum)
            {
                case -100:
                    return "Nemáte oprávnění používat tato data!";
                case -2:
                    return "Záznam {0} v tabulce {1} již neexistuje!";
                case -1:
                    return "Záznam {0} v tabulce {1} je již nahrazen záznamem {2}!";
                case 0:
                    return "";
                case Err515:
                    return "Chyba v atributech položky. Nelze insertovat/updatovat. Položka má v atributu, který není [Nullable], menovanou hodnotu";
                case Err547:
                    return "Chyba v atributech položky. Nelze insertovat/updatovat do položky N, tj. existuje relace na M s dělením v N.";
                case Err2627:
                    return "Nelze uložit v rámci jedné transakce dva záznamy s rovnakými atributy, které mají být unikátní.";
                case Err8114:
                    return "Příliš velká operace. Zmenšete počet položek, které zpracováváte.";
                default:
                    return string.Format("Neznámá chyba {0}", errorNum);
            }
        }
    }
}
