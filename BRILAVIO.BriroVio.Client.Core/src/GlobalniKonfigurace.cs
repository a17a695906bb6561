/*
 * Serializable edit record for the global configuration that carries only the database version
 * string. Both constructors pass the fixed AgendaId to the EditRecord base with the record id, and
 * the second also passes change-tracking data.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Globální konfigurace aplikace (agenda 28).
    /// </summary>
    [Serializable]
    public class GlobalniKonfigurace : EditRecord
    {
        public const int AgendaId = 28;

        private string dbVerze;

        public GlobalniKonfigurace(Guid id) : base(AgendaId, id) { }

        public GlobalniKonfigurace(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(AgendaId, id, casZmeny, idZmenil, zmenil, history) { }

        /// <summary>
        /// Raises PropertyChanged only when the value actually differs, so reassigning the same
        /// string raises no notification.
        /// </summary>
        public string DBVerze { get { return dbVerze; } set { if (dbVerze != value) { dbVerze = value; PropertyChanged("DBVerze"); } } }

        /// <summary>
        /// Hides the base CopyId and casts its result, so callers get a GlobalniKonfigurace
        /// directly; the cast throws if the base returns another type.
        /// </summary>
        public new GlobalniKonfigurace CopyId(Guid idRecord)
        {
            return (GlobalniKonfigurace)base.CopyId(idRecord);
        }
    }
}
