/*
 * Defines a service tied to one agenda number: it exposes that number and a replaceable data
 * access, runs record requests and returns the response through an out parameter, and loads edit
 * records by id, singly or as a list.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Služba agendy: záznamy agendy ID_Agenda podle id (obnova, duplicity, import/export).
    /// </summary>
    public interface IAgendaService
    {
        int ID_Agenda { get; }

        BaseDataAccess DataAccess { get; set; }

        void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response);

        EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history);

        List<EditRecord> GetEditRecords(List<Guid> idRecords);
    }
}
