using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.ImportExport
{
    public partial class ImpExpDavkaClient : EditRecordClient<ImpExpDavka>
    {
		#region - CRUDL virtual methods -

		/// <summary>
        /// Metoda volaná před smazáním z db.
        /// </summary>
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        /// <summary>
        /// Metoda volaná před vložením do db.
        /// </summary>
        protected virtual void CheckBeforeInsert(ImpExpDavka obj, Guid idUzivatel)
        { }

        /// <summary>
        /// Metoda volaná před update do db.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(ImpExpDavka obj, Guid idUzivatel, ExecRecordResponse response)
        {  return null; }

        /// <summary>
        /// Metoda volaná před insert do db.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeInsert(ImpExpDavka obj, Guid idUzivatel, ExecRecordResponse response)
        {	return null; }

        /// <summary>
        /// Zpracování po načtení objektu z databáze.
        /// </summary>
        /// <param name="typ">typ volající metody</param>
        protected virtual ImpExpDavka AfterSelect(ImpExpDavka obj, MethodType typ, System.Data.Common.DbDataReader reader)
        { return obj; }

        /// <summary>
        /// Úprava parametrů příkazu před provedením procedury v db.
        /// </summary>
        /// <param name="typ">typ volající metody</param>
        protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, ImpExpDavka obj, MethodType typ)
        { return command; }

        /// <summary>
        /// Metoda volaná po operaci v db.
        /// </summary>
        /// <param name="typ">typ volající metody</param>
        protected virtual void AfterOperation(MethodType typ)
        { }
		
		#endregion
        
		#region - GetEditRecord -

        /// <summary>
        /// Metoda pro získání objektu EditRecord, nahrazuje generickou metodu v TListRecord
        /// </summary>
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Upcasts the typed Get so generic list code can work with any agenda.
            return this.Get(id, idUzivatel, history);
        }

		#endregion
        
		#region - GetEditRecords -

        /// <summary>
        /// Metoda pro načtení objektů EditRecord, nahrazuje generickou metodu v TListRecord
        /// </summary>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        { 
            // Output keeps the order and count of GetRecords; an empty id list gives an empty
            // list.
            List<ImpExpDavka> impexpdavkaList = this.GetRecords(idRecords);
            List<EditRecord> editrecordList = new List<EditRecord>();
            foreach (ImpExpDavka item in impexpdavkaList)
            {
                editrecordList.Add((EditRecord)item);
            }
            return editrecordList;
        }

		#endregion

        /// <summary>
        /// Definice dávky v jejich pořadí; přepisuje ImpExpDavkaService.
        /// </summary>
        public virtual List<DavkaDefiniceItem> GetDefinice(ImpExpDavka davka) { throw new NotImplementedException(); }

        /// <summary>
        /// Dávky podle příznaku automatického spouštění, null = všechny; přepisuje ImpExpDavkaService.
        /// </summary>
        public virtual List<ImpExpDavka> GetAutomatRecords(bool? automat) { throw new NotImplementedException(); }
    }
}
