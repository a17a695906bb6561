using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Společný tvar klienta jedné agendy: členy, které přepisuje serverová služba (*Service).
    /// Klient je MarshalByRefObject, volání tedy přes remoting proxy doběhne až ke službě; místní
    /// těla se volají jen tam, kde služba člen nepřepsala.
    /// </summary>
    public class EditRecordClient<T> : MarshalByRefObject where T : EditRecord
    {
        public virtual T Get(Guid id, Guid idUzivatel, bool history)
        {
            throw new NotImplementedException();
        }

        public virtual List<T> GetRecords(List<Guid> idRecords)
        {
            throw new NotImplementedException();
        }

        public virtual void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            throw new NotImplementedException();
        }

        public virtual void DeleteById(Guid id, Guid idUzivatel)
        {
            throw new NotImplementedException();
        }

        public virtual void RestoreRecord(Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            throw new NotImplementedException();
        }
    }
}
