using System;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Navigátor webu (služba běží v procesu webu): k navigátoru ze serveru zapisuje naposledy
    /// otevřené agendy uživatele (skupina Naposledy otevřené).
    /// </summary>
    public class WebNavigatorService : NavigatorService
    {
        /// <summary>
        /// Zapíše otevření agendy: poprvé s počtem 1, jinak počet zvýší; čas je vždy aktuální.
        /// </summary>
        public void SetNavigatorItems_Last(int idAgenda, Guid idUser)
        {
            BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
            DbCommand command = dataAccess.CreateCommandText(
                "INSERT INTO NavigatorNaposledy (ID_Uzivatel, ID_Agenda, Pocet, CasZmeny) VALUES (@qIdUzivatel, @iIdAgenda, 1, @dCas) " +
                "ON DUPLICATE KEY UPDATE Pocet = Pocet + 1, CasZmeny = @dCas");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
            dataAccess.CreateParameterInputInt(command, "iIdAgenda", false, idAgenda);
            dataAccess.CreateParameter(command, "dCas", BaseDbType.DateTime, ParameterDirection.Input, false, DateTime.Now);
            dataAccess.ExecuteNonQuery(command);
        }
    }
}
