using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Požadavek na uložení/smazání záznamu, který klient posílá službě agendy.
    /// </summary>
    [Serializable]
    public class ExecRecordRequest
    {
        private EditRecord record;
        private ExecRecordType execType;
        private Guid idUzivatel;
        private ExecRecordTroubles execTroubles;
        /// <summary>Kopie záznamu pod id zvolené duplicity, vytvořená při prvním čtení Record.</summary>
        [NonSerialized]
        private EditRecord recordToReplace;

        public ExecRecordRequest(EditRecord record, ExecRecordType execType, Guid idUzivatel)
            : this(record, execType, idUzivatel, null, false, false, null)
        {
        }

        public ExecRecordRequest(EditRecord record, ExecRecordType execType, Guid idUzivatel, ExecRecordTroubles execTroubles, bool checkDuplicity, bool checkTime)
            : this(record, execType, idUzivatel, execTroubles, checkDuplicity, checkTime, null)
        {
        }

        public ExecRecordRequest(EditRecord record, ExecRecordType execType, Guid idUzivatel, ExecRecordTroubles execTroubles, bool checkDuplicity, bool checkTime, Guid? idToReplace)
        {
            this.record = record;
            this.execType = execType;
            this.idUzivatel = idUzivatel;
            this.execTroubles = execTroubles;
            CheckDuplicity = checkDuplicity;
            CheckTime = checkTime;
            IdToReplace = idToReplace;
        }

        /// <summary>
        /// Ukládaný záznam; se zvolenou duplicitou (IdToReplace) jeho hodnoty pod id duplicity, jíž se
        /// pak provede změna (ExecType Update); každé čtení dá tutéž kopii.
        /// </summary>
        public EditRecord Record
        {
            get
            {
                if (!IdToReplace.HasValue) return record;
                if (recordToReplace == null || recordToReplace.IdRecord != IdToReplace.Value) recordToReplace = record.CopyId(IdToReplace.Value);
                return recordToReplace;
            }
        }
        public ExecRecordType ExecType { get { return IdToReplace.HasValue ? ExecRecordType.Update : execType; } }
        public Guid IdUzivatel { get { return idUzivatel; } }
        /// <summary>
        /// Potíže, které uživatel už vyřešil a s nimiž se požadavek opakuje.
        /// </summary>
        public ExecRecordTroubles ExecTroubles { get { return execTroubles; } }
        public bool CheckDuplicity { get; set; }
        public bool CheckTime { get; set; }
        /// <summary>
        /// Záznam (duplicita), který uživatel zvolil k nahrazení.
        /// </summary>
        public Guid? IdToReplace { get; set; }

        /// <summary>
        /// Id záznamu, na který se operace provede: zvolená duplicita, jinak záznam požadavku.
        /// </summary>
        public Guid IdRecordForExec
        {
            get { return IdToReplace.HasValue ? IdToReplace.Value : record.IdRecord; }
        }
    }
}
