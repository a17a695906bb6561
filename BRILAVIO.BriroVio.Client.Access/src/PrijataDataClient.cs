/*
 * Typed edit-record client for PrijataData that exposes the inherited single and bulk loaders
 * through the common EditRecord type.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// <p class="descr">Přijatá data.</p>
    /// </summary>
    public partial class PrijataDataClient : EditRecordClient<PrijataData>
    {

        #region "Edit Methods"


        /// <summary>
        /// Passes id, user and history unchanged to the inherited Get and returns the PrijataData
        /// as its EditRecord base.
        /// </summary>
        public EditRecord GetEditRecord(System.Guid id, System.Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }
        public List<EditRecord> GetEditRecords(List<System.Guid> idRecords)
        {
            List<PrijataData> records = GetRecords(idRecords);
            List<EditRecord> res = new List<EditRecord>();
            // Copies each record into the EditRecord list in the order GetRecords returned them.
            // An empty result from GetRecords gives an empty list.
            foreach (PrijataData r in records)
            {
                res.Add(r);
            }
            return res;
        }
        #endregion "Edit Methods"

    }
}
