/*
 * Wraps the Messenger record client so that single records and batches by id come back typed as
 * EditRecord, by forwarding to Get and GetRecords.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.BaseObjects;
namespace BRILAVIO.BriroVio.Client.Access
{
    public partial class MessengerClient : EditRecordClient<Messenger>
    {
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, Boolean history)
        {
            return Get(id, idUzivatel, history);
        }
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<Messenger> objList = GetRecords(idRecords);
            List<EditRecord> ret = new List<EditRecord>();
            // Each record keeps its position from GetRecords in the result list.
            foreach (Messenger adrB in objList)
                ret.Add(adrB);
            return ret;
        }
    }
}
