/*
 * Carries the outcome of saving a record: the result code and, depending on it, the troubles
 * object, a list of duplicate records, or the record's current state. The three shorter
 * constructors all chain to the four-argument one and pass null for the parts they don't take. The
 * fields are set only in that constructor and are exposed read-only, so callers must check for
 * null on every part except ExecResult.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Odpověď služby na ExecRecordRequest: výsledek a podle něj potíže, duplicity nebo aktuální
    /// stav záznamu v databázi.
    /// </summary>
    [Serializable]
    public class ExecRecordResponse
    {
        private ExecRecordResult execResult;
        private ExecRecordTroubles execTroubles;
        private List<EditRecord> duplicities;
        private EditRecord currentRecord;

        public ExecRecordResponse(ExecRecordResult execResult)
            : this(execResult, null, null, null)
        {
        }

        public ExecRecordResponse(ExecRecordResult execResult, ExecRecordTroubles execTroubles)
            : this(execResult, execTroubles, null, null)
        {
        }

        public ExecRecordResponse(ExecRecordResult execResult, List<EditRecord> duplicities)
            : this(execResult, null, duplicities, null)
        {
        }

        public ExecRecordResponse(ExecRecordResult execResult, ExecRecordTroubles execTroubles, List<EditRecord> duplicities, EditRecord currentRecord)
        {
            this.execResult = execResult;
            this.execTroubles = execTroubles;
            this.duplicities = duplicities;
            this.currentRecord = currentRecord;
        }

        public ExecRecordResult ExecResult { get { return execResult; } }
        public ExecRecordTroubles ExecTroubles { get { return execTroubles; } }
        public List<EditRecord> Duplicities { get { return duplicities; } }
        public EditRecord CurrentRecord { get { return currentRecord; } }
    }
}
