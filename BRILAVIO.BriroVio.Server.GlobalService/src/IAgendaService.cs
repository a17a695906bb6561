using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Služba agendy: záznamy agendy ID_Agenda podle id (obnova, duplicity, import/export).
    /// </summary>
    public interface IAgendaService
    {
        int ID_Agenda { get; }

        EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history);

        List<EditRecord> GetEditRecords(List<Guid> idRecords);
    }
}
